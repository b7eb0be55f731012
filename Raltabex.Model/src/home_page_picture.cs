/*
 * Holds one home-page picture record as plain get/set properties over private fields: a sort
 * number, an image path, a description, page content, and creation and last-change times. No
 * property checks or converts its value.
 */
using System;

namespace Raltabex.Model
{
    /// <summary>
    /// 图片
    /// </summary>
    public class home_page_picture
    {
        public home_page_picture()
        { }
        #region Model
        private int _home_page_id;
        private int _sort_id;
        /// <summary>
        /// Path and text fields stay null until set, and nothing trims or validates them.
        /// </summary>
        private string _picture_path;
        private string _picture_des;
        private string _page_content;
        /// <summary>
        /// DateTime fields read as DateTime.MinValue until set, since the constructor assigns
        /// nothing.
        /// </summary>
        private DateTime _create_time;
        private DateTime _last_change_time;

        public int Home_Page_Id
        {
            set { _home_page_id = value; }
            get { return _home_page_id; }
        }
        public int Sort_Id
        {
            set { _sort_id = value; }
            get { return _sort_id; }
        }
        public string Picture_Path
        {
            set { _picture_path = value; }
            get { return _picture_path; }
        }
        public string Picture_Des
        {
            set { _picture_des = value; }
            get { return _picture_des; }
        }
        public string Page_Content
        {
            set { _page_content = value; }
            get { return _page_content; }
        }
        public DateTime Create_Time
        {
            set { _create_time = value; }
            get { return _create_time; }
        }
        public DateTime Last_Change_Time
        {
            set { _last_change_time = value; }
            get { return _last_change_time; }
        }
        #endregion Model

    }
}
