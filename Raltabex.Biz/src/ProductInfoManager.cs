/*
 * Reads, adds and deletes product_info rows; each row names a full-size picture file and a smaller
 * picture file stored under the site root. Each method builds its SQL in a StringBuilder, runs it
 * on a new MySQLHelper and maps the reader to product_info objects through Mapper. Delete first
 * loads the row with GetModel so that both picture files can be removed before the row itself. Add
 * returns the generated Product_Id, read back in the same batch as the insert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raltabex.Model;
using Raltabex.Dac;
using MySql.Data.MySqlClient;
using Raltabex.Common;
using Raltabex.Common.Extension;
using System.IO;

namespace Raltabex.Biz
{
    public class ProductInfoManager:ManagerBase<ProductInfoManager>
    {
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<product_info> QueryProductInfo(string strWhere)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM product_info ");
            // A null or blank filter returns every product. Any other text is appended after where
            // as written, so it must be a bare SQL condition.
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }

            // Mapper turns each row of the reader into one product_info.
            IList<product_info> list = Mapper.DataReaderToList<product_info>(help.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public IList<product_info> QueryProductInfo(string strWhere, string filedOrder)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * ");
            strSql.Append(" FROM product_info ");
            if (strWhere != null && strWhere.Trim().Length > 0)
            {
                strSql.Append(" where " + strWhere);
            }
            // This clause is added whatever the filter, so filedOrder must contain a column name,
            // for example Sort_Id or Sort_Id desc.
            strSql.Append(" order by " + filedOrder);

            IList<product_info> list = Mapper.DataReaderToList<product_info>(help.ExecuteReader(strSql.ToString()));
            return list;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public product_info GetModel(int product_Id)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            // Both picture columns are selected because Delete needs both paths to remove the
            // files.
            strSql.Append("select Product_Id, Sort_Id, Product_Type, Product_Type_Desc, Picture_Path, Picture_Min_Path, Picture_Desc, Create_Time, Last_Change_Time  ");
            strSql.Append("  from product_info ");
            strSql.Append(" where Product_Id=@Product_Id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Product_Id", product_Id)			};

            // Delete checks this result for null before it reads either path.
            product_info model = Mapper.DataReaderToObject<product_info>(help.ExecuteReader(strSql.ToString(), parameters));
            return model;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int product_Id, string webPath)
        {
            // The row is read before the delete statement runs, because the picture paths exist
            // only in the row.
            product_info model = GetModel(product_Id);
            // The path is the web root and the stored relative path joined with a backslash; for
            // example, C:\site and img\p1.jpg give C:\site\img\p1.jpg. If the model is null or the
            // file is absent, the step is skipped.
            if (model != null && File.Exists(string.Format(@"{0}\{1}", webPath, model.Picture_Path)))
            {
                File.Delete(string.Format(@"{0}\{1}", webPath, model.Picture_Path));
            }
            // The small picture is checked separately, so removing it does not depend on whether
            // the full-size file was present. The row delete below runs in every case.
            if (model != null && File.Exists(string.Format(@"{0}\{1}", webPath, model.Picture_Min_Path)))
            {
                File.Delete(string.Format(@"{0}\{1}", webPath, model.Picture_Min_Path));
            }

            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from product_info ");
            strSql.Append(" where Product_Id=@Product_Id");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Product_Id", product_Id)			};

            int rowsAffected = help.ExecuteSql(strSql.ToString(), parameters);
            // Returns true only if a row with this Product_Id was removed; the files may already
            // be gone even when this returns false.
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
        public int Add(product_info model)
        {
            MySQLHelper help = new MySQLHelper();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into product_info(");
            strSql.Append("Sort_Id,Product_Type,Product_Type_Desc,Picture_Path,Picture_Min_Path,Picture_Desc,Create_Time,Last_Change_Time");
            strSql.Append(") values (");
            strSql.Append("@Sort_Id,@Product_Type,@Product_Type_Desc,@Picture_Path,@Picture_Min_Path,@Picture_Desc,@Create_Time,@Last_Change_Time");
            strSql.Append(") ");
            // LAST_INSERT_ID, run in the same batch, returns the auto-increment key of the product
            // just inserted.
            strSql.Append(";SELECT LAST_INSERT_ID();");
            MySqlParameter[] parameters = {
					new MySqlParameter("@Sort_Id", model.Sort_Id),
					new MySqlParameter("@Product_Type", model.Product_Type),
					new MySqlParameter("@Product_Type_Desc", model.Product_Type_Desc),
					new MySqlParameter("@Picture_Path", model.Picture_Path),
					new MySqlParameter("@Picture_Min_Path", model.Picture_Min_Path),
					new MySqlParameter("@Picture_Desc", model.Picture_Desc),
					new MySqlParameter("@Create_Time", model.Create_Time),
					new MySqlParameter("@Last_Change_Time", model.Last_Change_Time)};

            object obj = help.GetSingle(strSql.ToString(), parameters);
            // A null scalar becomes 0, so 0 means no key was returned.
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
