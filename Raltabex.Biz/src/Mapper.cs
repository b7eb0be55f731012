/*
 * Builds entities from IDataReader rows by matching each column name, ignoring case, to a public
 * writable instance property of the entity type. Both public methods dispose the reader they are
 * given, and with it the connection when it came from MySQLHelper.ExecuteReader, so callers must
 * not use the reader afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace Raltabex.Common
{
    /// <summary>
    /// 按列名把读取器的行映射为实体,用完关闭读取器
    /// </summary>
    public static class Mapper
    {
        public static List<T> DataReaderToList<T>(IDataReader reader) where T : new()
        {
            List<T> list = new List<T>();
            using (reader)
            {
                while (reader.Read())
                {
                    list.Add(ReadRow<T>(reader));
                }
            }
            return list;
        }

        /// <summary>
        /// 第一行,没有时返回null
        /// </summary>
        public static T DataReaderToObject<T>(IDataReader reader) where T : class, new()
        {
            using (reader)
            {
                // Reads at most one row; any further rows are left unread when the reader is
                // disposed.
                return reader.Read() ? ReadRow<T>(reader) : null;
            }
        }

        private static T ReadRow<T>(IDataReader reader) where T : new()
        {
            T model = new T();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                // A column with no matching property, or holding DBNull, is skipped and the
                // property keeps its default. A value that cannot convert to the property type
                // makes Convert.ChangeType throw, e.g. the text "abc" for an int property.
                PropertyInfo prop = typeof(T).GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                object value = reader.GetValue(i);
                if (prop != null && prop.CanWrite && value != DBNull.Value)
                {
                    prop.SetValue(model, Convert.ChangeType(value, prop.PropertyType), null);
                }
            }
            return model;
        }
    }
}
