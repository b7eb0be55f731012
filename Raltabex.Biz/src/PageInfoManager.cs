/*
 * Reads and updates page_info rows, one row per named page, by running parameterized MySQL through
 * a new MySQLHelper for each call and mapping the readers with Mapper. Both GetModel and Update
 * find the row by Page_Name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raltabex.Model;
using Raltabex.Dac;
using MySql.Data.MySqlClient;
using Raltabex.Common;

namespace Raltabex.Biz
{
    public class PageInfoManager:ManagerBase<PageInfoManager>
    {
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<page_info> QueryPageInfo(string strWhere, params MySqlParameter[] parameters)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM page_info ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }

            IList<page_info> list = Mapper.DataReaderToList<page_info>(help.ExecuteReader(strSql.ToString(), parameters));
            return list;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public page_info GetModel(string pageName)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            // Only these five columns are read, and a name with no matching row gives whatever
            // Mapper returns for an empty reader.
            strSql.Append("select Page_Id, Page_Name, Page_Title, Page_Url, Page_Content  ");
            strSql.Append("  from page_info ");
            strSql.Append(" where Page_Name=@Page_Name");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Page_Name", pageName)			};

            page_info model = Mapper.DataReaderToObject<page_info>(help.ExecuteReader(strSql.ToString(), parameters));
            return model;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(page_info model)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update page_info set ");
            // Only Page_Content is written; the name, title and URL keep their stored values.
            strSql.Append(" Page_Content = @Page_Content  ");
            strSql.Append(" where Page_Name=@Page_Name ");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Page_Name", model.Page_Name),
					new MySqlParameter("@Page_Content", model.Page_Content)};

            int rowsAffected = help.ExecuteSql(strSql.ToString(), parameters);
            // Returns false when no row has model.Page_Name, for example when the name was
            // misspelled.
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
