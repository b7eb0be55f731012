/*
 * Reads menu_info rows into menu_info objects through Mapper, optionally narrowed by a raw SQL
 * condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;
using Raltabex.Dac;
using Raltabex.Model;
using Raltabex.Common;




namespace Raltabex.Biz
{
    /// <summary>
    /// menu_info
    /// </summary>
    public class MenuInfoManager : ManagerBase<MenuInfoManager>
    {
        /// <summary>
        /// Because strWhere defaults to null, a call with no argument returns every row; a
        /// non-blank value is appended verbatim after "where".
        /// </summary>
        public IList<menu_info> QueryMenuInfo(string strWhere = null)
        {
            MySQLHelper mySqlHelper = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM menu_info ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }
            IList<menu_info> list = Mapper.DataReaderToList<menu_info>(mySqlHelper.ExecuteReader(strSql.ToString()));
            return list;
        }
    }
}
