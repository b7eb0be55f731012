/*
 * Holds one menu entry as plain properties: its id, the id of its parent entry, a name, a depth
 * and a page URL, so a menu tree can be kept as flat rows.
 */
namespace Raltabex.Model
{
    /// <summary>
    /// menu_info:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    public class menu_info
    {
        public menu_info()
        { }
        #region Model
        private int _menu_id;
        private int _parent_id;
        private string _menu_name;
        /// <summary>
        /// Depth is a bare int. AppEnum.MenuType defines only One = 1, described as a first-level
        /// menu.
        /// </summary>
        private int _depth;
        private string _page_url;

        public int Menu_Id
        {
            set { _menu_id = value; }
            get { return _menu_id; }
        }
        public int Parent_Id
        {
            set { _parent_id = value; }
            get { return _parent_id; }
        }
        public string Menu_Name
        {
            set { _menu_name = value; }
            get { return _menu_name; }
        }
        public int Depth
        {
            set { _depth = value; }
            get { return _depth; }
        }
        public string Page_Url
        {
            set { _page_url = value; }
            get { return _page_url; }
        }
        #endregion Model

    }
}
