/*
 * Stores and lists job applications in resume_info. One list variant left-joins job_info to add
 * the Job_Position of the job applied for. Each call builds its SQL in a StringBuilder, runs it on
 * a new MySQLHelper, and maps the results with Mapper. Add stamps Create_Time from the server
 * clock and returns the generated key. Delete removes a row by Resume_Id and touches no files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raltabex.Model;
using Raltabex.Dac;
using Raltabex.Common;
using MySql.Data.MySqlClient;

namespace Raltabex.Biz
{
    public class ResumeInfoManager:ManagerBase<ResumeInfoManager>
    {
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<resume_info> QueryResumeInfo(string strWhere)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM resume_info ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                // A blank or null filter lists every resume. Other text is appended after where
                // exactly as given.
                strSql.Append(" where " + strWhere);
            }

            IList<resume_info> list = Mapper.DataReaderToList<resume_info>(help.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<resume_info> QueryResumeInfo(string strWhere,string filedOrder)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            // Job_Position comes from job_info. Because of the left join, a resume whose Job_Id
            // matches no job still appears, with Job_Position null.
            strSql.Append("select ri.*,ji.Job_Position ");
            strSql.Append(" FROM resume_info ri ");
            strSql.Append(" left join job_info ji on ji.Job_Id=ri.Job_Id");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                // The filter and order text run against the aliased join, so a column that exists
                // in both tables, such as Job_Id, must be written as ri.Job_Id or ji.Job_Id.
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);

            IList<resume_info> list = Mapper.DataReaderToList<resume_info>(help.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(resume_info model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into resume_info(");
            strSql.Append("Job_Id,User_Name,Sex,Birthday,Marital_Status,University,Education,Professional,Graduation_Time,TelePhone,Email,Contact_Address,Ability_Level,Personal_Resume,Create_Time");
            strSql.Append(") values (");
            strSql.Append("@Job_Id,@User_Name,@Sex,@Birthday,@Marital_Status,@University,@Education,@Professional,@Graduation_Time,@TelePhone,@Email,@Contact_Address,@Ability_Level,@Personal_Resume,@Create_Time");
            strSql.Append(") ");
            strSql.Append(";SELECT LAST_INSERT_ID();");
            // Create_Time comes from DateTime.Now at the moment of the call, not from the model,
            // so any value set in model.Create_Time is ignored.
            MySqlParameter[] parameters = {
					new MySqlParameter("Job_Id", model.Job_Id),
					new MySqlParameter("@User_Name", model.User_Name),
					new MySqlParameter("@Sex", model.Sex),
					new MySqlParameter("@Birthday", model.Birthday),
					new MySqlParameter("@Marital_Status", model.Marital_Status),
					new MySqlParameter("@University", model.University),
					new MySqlParameter("@Education", model.Education),
					new MySqlParameter("@Professional", model.Professional),
					new MySqlParameter("@Graduation_Time", model.Graduation_Time),
					new MySqlParameter("@TelePhone", model.TelePhone),
					new MySqlParameter("@Email", model.Email),
					new MySqlParameter("@Contact_Address", model.Contact_Address),
					new MySqlParameter("@Ability_Level", model.Ability_Level),
					new MySqlParameter("@Personal_Resume", model.Personal_Resume),
					new MySqlParameter("@Create_Time", DateTime.Now)};

            MySQLHelper help = new MySQLHelper();
            object obj = help.GetSingle(strSql.ToString(), parameters);
            // A null result from GetSingle is returned as 0 instead of a key.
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(int Resume_Id)
        {

            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from resume_info ");
            strSql.Append(" where Resume_Id=@Resume_Id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Resume_Id", Resume_Id)			};

            int rowsAffected = help.ExecuteSql(strSql.ToString(), parameters);
            // Returns true only when a row with this Resume_Id existed and was removed.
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
