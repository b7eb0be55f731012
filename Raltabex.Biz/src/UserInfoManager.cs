/*
 * Handles user_info accounts: listing them with a filter the caller writes, checking a login name
 * and password pair, creating users, changing a password, and recording the last login time and
 * IP. Each method builds its SQL in a StringBuilder and runs it on a new MySQLHelper. Every value
 * except the list filter is passed as a MySqlParameter. The two update methods find users by
 * Login_Name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raltabex.Common;
using Raltabex.Model;
using Raltabex.Dac;
using MySql.Data.MySqlClient;

namespace Raltabex.Biz
{
    public class UserInfoManager:ManagerBase<UserInfoManager>
    {
        /// <summary>
        /// 查询用户信息
        /// </summary>
        /// <param name="strWhere">查询Where条件，如:User_Name ='****',仅仅列出AND 后边的语句</param>
        /// <returns></returns>
        public IList<user_info> QueryUserInfo(string strWhere)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM user_info ");
            // The filter goes after the word where, not after an AND, so it must be a complete
            // condition; null or blank text lists every user.
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }

            IList<user_info> list = Mapper.DataReaderToList<user_info>(help.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// 是否存在该用户
        /// </summary>
        public bool UserIsExists(string loginName, string password)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            // The query returns a row only when both the login name and the password match, so
            // GetSingle yields null when either one differs.
            strSql.Append("select 1 ");
            strSql.Append(" FROM user_info ");
            strSql.Append(" where Login_Name=@Login_Name");
            strSql.Append(" and Password=@Password");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Login_Name", loginName),
                    new MySqlParameter("@Password",password)};

            object obj = help.GetSingle(strSql.ToString(), parameters);
            if (obj == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 增加一条用户信息
        /// </summary>
        public int Add(user_info model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into user_info(");
            // Password is not among the inserted columns; UpdatePassword sets it later, matching
            // by Login_Name.
            strSql.Append("Login_Name,User_Name,Register_Time,Last_Login_Time,Last_Login_IP)");
            strSql.Append(" values (");
            strSql.Append("@Login_Name,@User_Name,@Register_Time,@Last_Login_Time,@Last_Login_IP)");
            strSql.Append(";SELECT LAST_INSERT_ID();");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Login_Name", model.Login_Name),
					new MySqlParameter("@User_Name", model.User_Name),
					new MySqlParameter("@Register_Time",model.Register_Time),
					new MySqlParameter("@Last_Login_Time",model.Last_Login_Time),
					new MySqlParameter("@Last_Login_IP",model.Last_Login_IP)
                    };
            MySQLHelper help = new MySQLHelper();
            object obj = help.GetSingle(strSql.ToString(), parameters);
            // If no scalar comes back, the method returns 0 instead of a key.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        /// <summary>
        /// 更新一条用户登录密码
        /// </summary>
        public bool UpdatePassword(user_info model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update user_info ");
            strSql.Append(" set Password=@Password");
            // Every row with this Login_Name receives the new password, so the method returns
            // false only when no row matched.
            strSql.Append(" where Login_Name=@Login_Name");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Password", model.Password),
					new MySqlParameter("@Login_Name", model.Login_Name)};

            MySQLHelper help = new MySQLHelper();
            int rowsAffected = help.ExecuteSql(strSql.ToString(), parameters);
            return rowsAffected>0;
        }

        /// <summary>
        /// 通过Login_Name更新登录时间和IP
        /// </summary>
        public bool UpdateLoginInfo(string loginName, string ip)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update user_info set ");
            strSql.Append("Last_Login_Time=@Last_Login_Time,");
            strSql.Append("Last_Login_IP=@Last_Login_IP");
            strSql.Append(" where Login_Name=@Login_Name");

            // The login time is the server's DateTime.Now at the moment of the call, and only the
            // IP comes from the caller.
            MySqlParameter[] parameters = {
					new MySqlParameter("@Login_Name", loginName),
                    new MySqlParameter("@Last_Login_Time",DateTime.Now),
                    new MySqlParameter("@Last_Login_IP",ip)};

            MySQLHelper help = new MySQLHelper();
            int rowsAffected = help.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when no user has this login name, so callers can tell that the login
            // was not recorded.
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
