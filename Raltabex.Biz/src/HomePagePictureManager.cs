/*
 * Reads, adds and deletes rows of the home_page_picture table and maps each result reader to
 * home_page_picture objects with Mapper. Each method builds its SQL in a StringBuilder and runs it
 * on a new MySQLHelper, so calls share no connection. The only thing they share is the single
 * instance handed out by ManagerBase. Delete calls GetModel first to learn the stored picture
 * path, so it can remove the image file under the given web root along with the row. Add returns
 * the generated key, read back in the same batch as the insert.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Raltabex.Model;
using Raltabex.Dac;
using MySql.Data.MySqlClient;
using Raltabex.Common;
using Raltabex.Common.Extension;

namespace Raltabex.Biz
{
    /// <summary>
    /// Passing itself as the type argument to ManagerBase gives the class a shared Instance, and
    /// its implicit public parameterless constructor meets the new() constraint.
    /// </summary>
    public class HomePagePictureManager:ManagerBase<HomePagePictureManager>
    {
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<home_page_picture> QueryHomePagePicture(string strWhere)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM home_page_picture ");
            // A null, empty or whitespace-only filter adds no where clause, so every row is
            // returned. Any other text is appended as written, so callers pass only the condition,
            // without the word where.
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }

            // The reader from ExecuteReader goes straight to Mapper, which builds one
            // home_page_picture for each row.
            IList<home_page_picture> list = Mapper.DataReaderToList<home_page_picture>(help.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<home_page_picture> QueryHomePagePicture(string strWhere, string filedOrder)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM home_page_picture ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }
            // The order clause is always appended, so filedOrder must name at least one column;
            // with an empty value the statement ends in a bare order by.
            strSql.Append(" order by " + filedOrder);

            IList<home_page_picture> list = Mapper.DataReaderToList<home_page_picture>(help.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public home_page_picture GetModel(int home_Page_Id)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            // Only these seven columns are selected, so these are the only values the mapper
            // receives.
            strSql.Append("select Home_Page_Id, Sort_Id, Picture_Path, Picture_Des, Page_Content, Create_Time, Last_Change_Time  ");
            strSql.Append("  from home_page_picture ");
            strSql.Append(" where Home_Page_Id=@Home_Page_Id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Home_Page_Id", home_Page_Id)			};

            // Delete checks this result for null before it reads the picture path.
            home_page_picture model = Mapper.DataReaderToObject<home_page_picture>(help.ExecuteReader(strSql.ToString(), parameters));
            return model;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int home_Page_Id, string webPath)
        {
            // The row is loaded before it is deleted because the picture path is stored only in
            // the row, and it can no longer be looked up once the row is gone.
            home_page_picture model = GetModel(home_Page_Id);
            if (model != null && File.Exists(string.Format (@"{0}\{1}",webPath,model.Picture_Path)))
            {
                File.Delete(string.Format(@"{0}\{1}", webPath, model.Picture_Path));
            }


            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from home_page_picture ");
            strSql.Append(" where Home_Page_Id=@Home_Page_Id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Home_Page_Id", home_Page_Id)			};

            int rowsAffected = help.ExecuteSql(strSql.ToString(), parameters);
            // Returns true only when at least one row was removed; an id with no matching row
            // gives false.
            if (rowsAffected > 0)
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
        public int Add(home_page_picture model)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into home_page_picture(");
            strSql.Append("Sort_Id,Picture_Path,Picture_Des,Page_Content,Create_Time,Last_Change_Time");
            strSql.Append(") values (");
            strSql.Append("@Sort_Id,@Picture_Path,@Picture_Des,@Page_Content,@Create_Time,@Last_Change_Time");
            strSql.Append(") ");
            strSql.Append(";SELECT LAST_INSERT_ID();");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Sort_Id", model.Sort_Id),
					new MySqlParameter("@Picture_Path", model.Picture_Path),
					new MySqlParameter("@Picture_Des", model.Picture_Des),
					new MySqlParameter("@Page_Content", model.Page_Content),
					new MySqlParameter("@Create_Time", model.Create_Time),
					new MySqlParameter("@Last_Change_Time", model.Last_Change_Time)};

            object obj = help.GetSingle(strSql.ToString(), parameters);
            // A null scalar is reported as 0, so callers should treat 0 as meaning no key came
            // back.
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }
    }
}
