/*
 * Holds the fields of a single résumé as a mutable data object with no behaviour of its own. Each
 * public property reads and writes its own private backing field directly, with no validation,
 * trimming or conversion. Any value a caller assigns, including null or an empty string, is stored
 * and returned unchanged.
 */
using System;

namespace Raltabex.Model
{
	/// <summary>
	/// resume_info:实体类
	/// </summary>
	public class resume_info
	{
		/// <summary>
		/// Leaves every field at its type default: ints are 0, strings are null and DateTime fields
		/// are DateTime.MinValue, so an unset Birthday reads as year 1 rather than as null.
		/// </summary>
		public resume_info()
		{}
		#region Model
		private int _resume_id;
		private int _job_id;
		private string _job_position;
		private string _user_name;
		private string _sex;
		private DateTime _birthday;
		private string _marital_status;
		private string _university;
		private string _education;
		private string _professional;
		private DateTime _graduation_time;
		private string _telephone;
		private string _email;
		private string _contact_address;
		private string _ability_level;
		private string _personal_resume;
		private DateTime _create_time;
		public int Resume_Id
		{
			set{ _resume_id=value;}
			get{return _resume_id;}
		}
		/// <summary>
		/// Plain int with no check against Resume_Id or any other field, so 0 cannot be told apart
		/// from a value that was never set.
		/// </summary>
		public int Job_Id
		{
			set{ _job_id=value;}
			get{return _job_id;}
		}
		public string Job_Position
		{
			set{ _job_position=value;}
			get{return _job_position;}
		}
		public string User_Name
		{
			set{ _user_name=value;}
			get{return _user_name;}
		}
		public string Sex
		{
			set{ _sex=value;}
			get{return _sex;}
		}
		public DateTime Birthday
		{
			set{ _birthday=value;}
			get{return _birthday;}
		}
		public string Marital_Status
		{
			set{ _marital_status=value;}
			get{return _marital_status;}
		}
		public string University
		{
			set{ _university=value;}
			get{return _university;}
		}
		public string Education
		{
			set{ _education=value;}
			get{return _education;}
		}
		public string Professional
		{
			set{ _professional=value;}
			get{return _professional;}
		}
		public DateTime Graduation_Time
		{
			set{ _graduation_time=value;}
			get{return _graduation_time;}
		}
		public string TelePhone
		{
			set{ _telephone=value;}
			get{return _telephone;}
		}
		public string Email
		{
			set{ _email=value;}
			get{return _email;}
		}
		public string Contact_Address
		{
			set{ _contact_address=value;}
			get{return _contact_address;}
		}
		public string Ability_Level
		{
			set{ _ability_level=value;}
			get{return _ability_level;}
		}
		public string Personal_Resume
		{
			set{ _personal_resume=value;}
			get{return _personal_resume;}
		}
		/// <summary>
		/// The constructor does not fill this in, so it stays DateTime.MinValue unless a caller
		/// assigns it.
		/// </summary>
		public DateTime Create_Time
		{
			set{ _create_time=value;}
			get{return _create_time;}
		}
		#endregion Model

	}
}
