/*
 * Reads and writes news_center rows. Each method builds its own SQL in a StringBuilder and runs it
 * on a new MySQLHelper, so nothing is shared between calls. The three query overloads add, in
 * turn, a raw filter, a sort clause and a row limit, and map the reader into news_center objects
 * through Mapper. Add, Update, Delete and DeleteList bind their values as MySqlParameter objects
 * and report the generated id or whether any row was affected.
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
using Raltabex.Common.Extension;




namespace Raltabex.Biz
{
    /// <summary>
    /// news_center
    /// </summary>
    public class NewsCenterManager : ManagerBase<NewsCenterManager>
    {
        /// <summary>
        /// A null, empty or all-whitespace strWhere returns the whole table; any other value must
        /// be a complete SQL condition, appended verbatim after "where".
        /// </summary>
        public IList<news_center> QueryNewsCenter(string strWhere)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM news_center ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }

            IList<news_center> list = Mapper.DataReaderToList<news_center>(mySqlHelper.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// The order by keyword is always added, so filedOrder must be a non-empty sort expression
        /// such as "Create_Time desc".
        /// </summary>
        public IList<news_center> QueryNewsCenter(string strWhere, string filedOrder)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM news_center ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            IList<news_center> list = Mapper.DataReaderToList<news_center>(mySqlHelper.ExecuteReader(strSql.ToString()));
            return list;
        }


        /// <summary>
        /// A Top of zero or less leaves out the limit and returns every match. A Top of 5 appends "
        /// limit 5" after the order by clause, which is where MySQL requires it. Together with a
        /// descending date sort, this yields the newest rows first.
        /// </summary>
        public IList<news_center> QueryNewsCenter(int Top, string strWhere, string filedOrder)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            strSql.Append(" * ");
            strSql.Append(" FROM news_center ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }
            strSql.Append(" order by " + filedOrder);
            if (Top > 0)
            {
                strSql.Append(" limit " + Top.ToString());
            }
            IList<news_center> list = Mapper.DataReaderToList<news_center>(mySqlHelper.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(news_center model)
        {

            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into news_center(");
            strSql.Append("New_Type,New_Title,New_Author,New_Content,Create_Time,Last_Change_Time");
            strSql.Append(") values (");
            strSql.Append("@New_Type,@New_Title,@New_Author,@New_Content,@Create_Time,@Last_Change_Time");
            strSql.Append(") ");
            // New_Center_Id is not inserted. LAST_INSERT_ID() in the same command returns the id
            // generated for this row.
            strSql.Append(";SELECT LAST_INSERT_ID();");
            MySqlParameter[] parameters = {
					new MySqlParameter("@New_Type", model.New_Type),
					new MySqlParameter("@New_Title", model.New_Title),
					new MySqlParameter("@New_Author", model.New_Author),
					new MySqlParameter("@New_Content", model.New_Content),
					new MySqlParameter("@Create_Time", model.Create_Time),
					new MySqlParameter("@Last_Change_Time",model.Last_Change_Time)};
            object obj = mySqlHelper.GetSingle(strSql.ToString(), parameters);
            // Conversion of the GetSingle result to int, including the case where it is null, is
            // left to the TryInt extension from Raltabex.Common.Extension.
            return obj.TryInt();
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(news_center model)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            // Every column except New_Center_Id and Create_Time is rewritten, so the model must
            // carry all current values; unset fields overwrite stored data.
            strSql.Append("update news_center set ");
            strSql.Append(" New_Type = @New_Type , ");
            strSql.Append(" New_Title = @New_Title , ");
            strSql.Append(" New_Author = @New_Author , ");
            strSql.Append(" New_Content = @New_Content , ");
            strSql.Append(" Last_Change_Time = @Last_Change_Time  ");
            strSql.Append(" where New_Center_Id=@New_Center_Id ");
            // @New_Center_Id comes first here but is used last in the SQL; binding is by name, so
            // order does not matter.
            MySqlParameter[] parameters = {
					new MySqlParameter("@New_Center_Id", model.New_Center_Id),
					new MySqlParameter("@New_Type", model.New_Type),
					new MySqlParameter("@New_Title", model.New_Title),
					new MySqlParameter("@New_Author", model.New_Author),
					new MySqlParameter("@New_Content", model.New_Content),
					new MySqlParameter("@Last_Change_Time",model.Last_Change_Time)};

            int rows = mySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(int New_Center_Id)
        {

            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from news_center ");
            strSql.Append(" where New_Center_Id=@New_Center_Id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@New_Center_Id", New_Center_Id)			};

            // True only when at least one row was reported removed, so an unknown id gives false.
            int rows = mySqlHelper.ExecuteSql(strSql.ToString(), parameters);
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
        public bool DeleteList(string New_Center_Idlist)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from news_center ");
            List<MySqlParameter> idParameters = new List<MySqlParameter>();
            // Null becomes an empty string, which yields one blank entry that fails parsing.
            // Non-numeric entries are skipped. Each valid id gets a positional name, so "4,,9"
            // gives @Id0=4 and @Id1=9.
            foreach (string idText in (New_Center_Idlist ?? string.Empty).Split(','))
            {
                int id;
                if (int.TryParse(idText.Trim(), out id))
                {
                    idParameters.Add(new MySqlParameter("@Id" + idParameters.Count, id));
                }
            }
            // Stops before the query so an empty "in ()" list is never sent; input with no valid
            // id gives false.
            if (idParameters.Count == 0)
            {
                return false;
            }
            // Only the parameter names are spliced in, e.g. "in (@Id0,@Id1)", so the values travel
            // as bound parameters.
            strSql.Append(" where New_Center_Id in (" + string.Join(",", idParameters.Select(p => p.ParameterName)) + ")  ");
            int rows = mySqlHelper.ExecuteSql(strSql.ToString(), idParameters.ToArray());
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
        public news_center GetModel(int New_Center_Id)
        {

            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            // The columns are named explicitly, and they match the ones Add and Update write plus
            // the id.
            strSql.Append("select New_Center_Id, New_Type, New_Title, New_Author, New_Content, Create_Time, Last_Change_Time  ");
            strSql.Append("  from news_center ");
            strSql.Append(" where New_Center_Id=@New_Center_Id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@New_Center_Id", New_Center_Id)			};

            news_center model = Mapper.DataReaderToObject<news_center>( mySqlHelper.ExecuteReader(strSql.ToString(), parameters));
            return model;
        }

    }
}
