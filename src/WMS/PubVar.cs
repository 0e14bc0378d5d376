using System.Drawing;
using System.Windows.Forms;
using WMS.Class;

namespace WMS
{
    /// <summary>
    /// 公共变量
    /// </summary>
    public class PubVar
    {

        /// <summary>
        /// 软件名称
        /// </summary>
        public static string appName = "时空仓储管理系统";
        /// <summary>
        /// 读取配置文件
        /// </summary>
        private static Ini ini = new Ini("ini/cb_habit.ini");
        /// <summary>
        /// 配置连接数据库字符串   
        /// </summary>
        public static string sqlstr = "Data Source=" + ini.ReadValue("setting", "ip") + ";Initial Catalog=" + ini.ReadValue("setting", "database") +
                                        ";Persist Security Info=True;User ID=" + ini.ReadValue("setting", "userid") +
                                        ";Password=" + EncryptionDecryption.getPwd() + ";Min Pool Size=1;";  //连接数据库字符串

        /// <summary>
        /// 系统连接数据库
        /// </summary>
        public static SqlRun.SqlExec sql = new SqlRun.SqlExec(sqlstr);

    }
}
