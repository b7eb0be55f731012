/*
 * Holds one user account's login and audit fields as a mutable data object, where every property
 * passes straight through to its private field with no validation.
 */
using System;

namespace Raltabex.Model
{
	/// <summary>
	/// user_info:实体类
	/// </summary>
	public class user_info
	{
		public user_info()
		{}
		#region Model
		private int _user_id;
		private string _login_name;
		private string _password;
		private string _user_name;
		private DateTime _register_time;
		private DateTime _last_login_time;
		private string _last_login_ip;
		public int User_Id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public string Login_Name
		{
			set{ _login_name=value;}
			get{return _login_name;}
		}
		/// <summary>
		/// Stored and returned exactly as assigned, since the setter applies no hashing or other
		/// transformation.
		/// </summary>
		public string Password
		{
			set{ _password=value;}
			get{return _password;}
		}
		public string User_Name
		{
			set{ _user_name=value;}
			get{return _user_name;}
		}
		public DateTime Register_Time
		{
			set{ _register_time=value;}
			get{return _register_time;}
		}
		/// <summary>
		/// Starts as DateTime.MinValue and changes only when a caller sets it.
		/// </summary>
		public DateTime Last_Login_Time
		{
			set{ _last_login_time=value;}
			get{return _last_login_time;}
		}
		public string Last_Login_IP
		{
			set{ _last_login_ip=value;}
			get{return _last_login_ip;}
		}
		#endregion Model

	}
}
