/*
 * Reads and writes job_info rows. Each method builds its own SQL text in a StringBuilder and runs
 * it on a new MySQLHelper, so calls share no state and need no particular order. Queries splice
 * caller-supplied filter and sort text into the statement and map the reader into job_info objects
 * through Mapper. Writes bind every value as a MySqlParameter and turn the affected-row count or
 * the generated id into their result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using MySql.Data.MySqlClient;
using Raltabex.Dac;
using Raltabex.Model;
using Raltabex.Common;



namespace Raltabex.Biz
{
	/// <summary>
	/// job_info
	/// </summary>
	public class JobInfoManager : ManagerBase<JobInfoManager>
	{

        /// <summary>
        /// A null, empty or all-whitespace strWhere returns the whole table. Any other value is
        /// appended verbatim after "where", so it must be a complete SQL condition such as
        /// "Job_Number &gt; 0".
        /// </summary>
        public IList<job_info> QueryJobInfo(string strWhere)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM job_info ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }
            IList<job_info> list = Mapper.DataReaderToList<job_info>(mySqlHelper.ExecuteReader(strSql.ToString()));
            return list;
        }
        /// <summary>
        /// Filters like the one-argument overload, but the order by keyword is always added, so
        /// filedOrder must be a non-empty sort expression such as "Publish_Time desc".
        /// </summary>
        public IList<job_info> QueryJobInfo(string strWhere, string filedOrder)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM job_info ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            IList<job_info> list = Mapper.DataReaderToList<job_info>(mySqlHelper.ExecuteReader(strSql.ToString()));
            return list;
        }
        
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int Job_Id)
		{
			
			// The id is bound as a parameter. The result is true only when ExecuteSql reports at
			// least one removed row, so an id that does not exist gives false.
			MySQLHelper mySqlHelper = new MySQLHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from job_info ");
			strSql.Append(" where Job_Id=@Job_Id");
			MySqlParameter[] parameters = {
					new MySqlParameter("@Job_Id", Job_Id)			};

			int rows=mySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string Job_Idlist )
		{
			MySQLHelper mySqlHelper = new MySQLHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from job_info ");
			List<MySqlParameter> idParameters = new List<MySqlParameter>();
			// Null becomes an empty string, whose single blank entry fails parsing. Entries that
			// do not parse as int after trimming are skipped without error. Each kept id gets a
			// parameter named by its position, so "3, x,7" gives @Id0=3 and @Id1=7.
			foreach (string idText in (Job_Idlist ?? string.Empty).Split(','))
			{
				int id;
				if (int.TryParse(idText.Trim(), out id))
				{
					idParameters.Add(new MySqlParameter("@Id" + idParameters.Count, id));
				}
			}
			// Returning here means an empty "in ()" list is never sent; null, blank or all-invalid
			// input gives false.
			if (idParameters.Count == 0)
			{
				return false;
			}
			// Only parameter names go into the text, e.g. "in (@Id0,@Id1)", so the id values reach
			// the server as bound parameters.
			strSql.Append(" where Job_Id in (" + string.Join(",", idParameters.Select(p => p.ParameterName)) + ")  ");
			int rows=mySqlHelper.ExecuteSql(strSql.ToString(), idParameters.ToArray());
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(job_info model)
		{

			MySQLHelper mySqlHelper = new MySQLHelper();
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into job_info(");
			strSql.Append("Job_Position,Job_Address,Job_Treatment,Publish_Time,Effective_Duration,Job_Requirement,Create_Time,Last_Change_Time,Job_Number");
			strSql.Append(") values (");
			strSql.Append("@Job_Position,@Job_Address,@Job_Treatment,@Publish_Time,@Effective_Duration,@Job_Requirement,@Create_Time,@Last_Change_Time,@Job_Number");
			strSql.Append(") ");
			// Job_Id is not in the column list. LAST_INSERT_ID() in the same command yields the id
			// generated for this insert, which GetSingle reads back.
			strSql.Append(";SELECT LAST_INSERT_ID();");
			MySqlParameter[] parameters = {
					new MySqlParameter("@Job_Position", model.Job_Position),
					new MySqlParameter("@Job_Address", model.Job_Address),
					new MySqlParameter("@Job_Treatment", model.Job_Treatment),
					new MySqlParameter("@Publish_Time", model.Publish_Time),
					new MySqlParameter("@Effective_Duration",model.Effective_Duration),
					new MySqlParameter("@Job_Requirement", model.Job_Requirement),
					new MySqlParameter("@Create_Time", model.Create_Time),
					new MySqlParameter("@Last_Change_Time", model.Last_Change_Time),
					new MySqlParameter("@Job_Number", model.Job_Number)};
			object obj = mySqlHelper.GetSingle(strSql.ToString(),parameters);
			// A null result gives 0. Otherwise Convert.ToInt32 accepts whatever boxed numeric type
			// comes back and throws if the id exceeds int range.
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
		/// 更新一条数据
		/// </summary>
		public bool Update(job_info model)
		{
			MySQLHelper mySqlHelper = new MySQLHelper();
			StringBuilder strSql=new StringBuilder();
			// Every column except Job_Id and Create_Time is overwritten, so the model must carry
			// all current values; fields left at their defaults replace stored data.
			strSql.Append("update job_info set ");
			strSql.Append(" Job_Position = @Job_Position , ");
			strSql.Append(" Job_Address = @Job_Address , ");
			strSql.Append(" Job_Treatment = @Job_Treatment , ");
			strSql.Append(" Publish_Time = @Publish_Time , ");
			strSql.Append(" Effective_Duration = @Effective_Duration , ");
			strSql.Append(" Job_Requirement = @Job_Requirement , ");
			strSql.Append(" Last_Change_Time = @Last_Change_Time,  ");
            strSql.Append(" Job_Number=@Job_Number");
			strSql.Append(" where Job_Id=@Job_Id ");
			// @Job_Id is listed first here but used last in the SQL; parameters bind by name, so
			// array order does not matter.
			MySqlParameter[] parameters = {
					new MySqlParameter("@Job_Id", model.Job_Id),
					new MySqlParameter("@Job_Position", model.Job_Position),
					new MySqlParameter("@Job_Address", model.Job_Address),
					new MySqlParameter("@Job_Treatment", model.Job_Treatment),
					new MySqlParameter("@Publish_Time", model.Publish_Time),
					new MySqlParameter("@Effective_Duration", model.Effective_Duration),
					new MySqlParameter("@Job_Requirement", model.Job_Requirement),
					new MySqlParameter("@Last_Change_Time", model.Last_Change_Time),
					new MySqlParameter("@Job_Number",model.Job_Number)};

			int rows=mySqlHelper.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public job_info GetModel(int Job_Id)
        {

            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Job_Id, Job_Position, Job_Address, Job_Treatment, Publish_Time, Effective_Duration, Job_Requirement, Create_Time, Last_Change_Time, Job_Number  ");
            strSql.Append("  from job_info ");
            strSql.Append(" where Job_Id=@Job_Id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Job_Id", Job_Id)			};

            job_info model = Mapper.DataReaderToObject<job_info>(mySqlHelper.ExecuteReader(strSql.ToString(), parameters));
            return model;
        }


        /// <summary>
        /// 是否存在一个职位
        /// </summary>
        /// <param name="jobPosition">职位名</param>
        public bool ExistsJobPosition(string jobPosition)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            // Any non-null GetSingle result counts as a match. The test is plain equality on
            // Job_Position, so case handling follows the column's collation.
            strSql.Append("select 1 from job_info");
            strSql.Append(" where ");
            strSql.Append(" Job_Position = @Job_Position  ");            
            MySqlParameter[] parameters = {
					new MySqlParameter("@Job_Position", jobPosition)			};
            object obj = mySqlHelper.GetSingle(strSql.ToString(), parameters);
            if (obj==null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

	}
}
