/*
 * Holds one site column or page record as an int id plus string properties for name, title, URL
 * and content, with no checks or derived values. The strings stay null until set.
 */
namespace Raltabex.Model
{
	/// <summary>
    /// 网站栏目表
	/// </summary>
	public class page_info
	{
		public page_info()
		{}
		#region Model
		private int _page_id;
		private string _page_name;
		private string _page_title;
		private string _page_url;
		private string _page_content;
		public int Page_Id
		{
			set{ _page_id=value;}
			get{return _page_id;}
		}
		public string Page_Name
		{
			set{ _page_name=value;}
			get{return _page_name;}
		}
		public string Page_Title
		{
			set{ _page_title=value;}
			get{return _page_title;}
		}
		public string Page_Url
		{
			set{ _page_url=value;}
			get{return _page_url;}
		}
		public string Page_Content
		{
			set{ _page_content=value;}
			get{return _page_content;}
		}
		#endregion Model

	}
}
