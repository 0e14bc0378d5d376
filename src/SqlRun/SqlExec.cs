using System.Data.SqlClient;

namespace SqlRun
{
    /// <summary>
    /// 数据库连接
    /// </summary>
    public class SqlExec
    {
        /// <summary>
        /// 连接对象
        /// </summary>
        private SqlConnection conn;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="connectionString">连接数据库字符串</param>
        public SqlExec(string connectionString)
        {
            conn = new SqlConnection(connectionString);
        }
    }
}
