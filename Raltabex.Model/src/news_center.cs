/*
 * Holds one news item as plain properties: id, type, title, author, content, and creation and
 * last-change times.
 */
using System;

namespace Raltabex.Model
{
	/// <summary>
	/// news_center:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class news_center
	{
       public news_center()
		{}
		#region Model
		private int _new_center_id;
		/// <summary>
		/// Stores an AppEnum.NewType value as a bare int (1 company news, 2 external report, 3
		/// health knowledge). AppEnum.GetNewType(New_Type) turns it into display text, and any
		/// other number gives "UNKNOWN".
		/// </summary>
		private int _new_type;
		private string _new_title;
		private string _new_author;
		private string _new_content;
		private DateTime _create_time;
		private DateTime _last_change_time;
		public int New_Center_Id
		{
			set{ _new_center_id=value;}
			get{return _new_center_id;}
		}
		public int New_Type
		{
			set{ _new_type=value;}
			get{return _new_type;}
		}
		public string New_Title
		{
			set{ _new_title=value;}
			get{return _new_title;}
		}
		public string New_Author
		{
			set{ _new_author=value;}
			get{return _new_author;}
		}
		public string New_Content
		{
			set{ _new_content=value;}
			get{return _new_content;}
		}
		public DateTime Create_Time
		{
			set{ _create_time=value;}
			get{return _create_time;}
		}
		public DateTime Last_Change_Time
		{
			set{ _last_change_time=value;}
			get{return _last_change_time;}
		}
		#endregion Model
	}
}
