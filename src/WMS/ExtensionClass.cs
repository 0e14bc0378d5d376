using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace WMS
{
    /// <summary>
    /// 扩展类
    /// </summary>
    public static class ExtensionClass
    {

        /// <summary>
        /// 将DataTable转换为一个list集合
        /// </summary>
        /// <typeparam name="T">类</typeparam>
        /// <param name="dt">数据表</param>
        /// <returns></returns>
        public static List<T> ToList<T>(this DataTable dt)
        {
            var list = new List<T>();
            if (dt.Rows.Count > 0)
            {
                list.AddRange(dt.Rows.Cast<DataRow>().Select(dr =>
                {
                    // T needs a public parameterless constructor, or CreateInstance throws.
                    var obj = System.Activator.CreateInstance<T>();
                    foreach (var pi in typeof(T).GetProperties())
                    {
                        // Properties with no same-named column keep their defaults, and extra
                        // columns are ignored.
                        if (dt.Columns.Contains(pi.Name))
                        {
                            object value = dr[pi.Name];
                            // DBNull becomes an empty string for a string property, and null
                            // (the type's default) for any other.
                            value = value == System.DBNull.Value ? (pi.PropertyType == typeof(string) ? "" : null) : value;
                            pi.SetValue(obj, value, null);
                        }
                    }
                    return obj;
                }).ToList());
            }
            return list;
        }

        /// <summary>
        /// 根据行和列的名字获取值
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="columnName">数据表列的名字</param>
        /// <returns></returns>
        public static object TryGet(this DataRow dr, string columnName)
        {

            // A missing column and a DBNull value both return null.
            if (dr.Table.Columns.Contains(columnName))
            {
                return dr[columnName] == System.DBNull.Value ? null : dr[columnName];
            }
            return null;
        }

    }
}
