/*
 * Converts strings to and from Base64 over UTF-8, and reads the database password from an ini
 * file, storing a plain one encoded.
 */
using System;
using System.Text;
using WMS.Class;

namespace WMS
{
    /// <summary>
    /// 加解密
    /// </summary>
    public class EncryptionDecryption
    {
        /// <summary>
        /// 字符串加密
        /// </summary>
        /// <param name="str">明文</param>
        public static string encode(string str)
        {
            var bytes = new UTF8Encoding().GetBytes(str);
            return Convert.ToBase64String(bytes);

        }

        /// <summary>
        /// 获取明文
        /// </summary>
        /// <returns>解密后文本</returns>
        public static string getPwd()
        {
            Ini ini = new Ini("ini/cb_habit.ini");
            string is_jm = ini.ReadValue("setting", "is_jm");
            string pwd = ini.ReadValue("setting", "pwd");
            // A flag other than 是 means pwd is plain text: it is re-saved encoded with the flag
            // set, so later calls decode it.
            if (is_jm == "是")
            {
                return decode(pwd);
            }
            else
            {
                ini.Writue("setting", "is_jm", "是");
                ini.Writue("setting", "pwd", encode(pwd));
                return pwd;
            }
        }

        /// <summary>
        /// 单字符串解密
        /// </summary>
        /// <param name="str">密文</param>
        /// <returns>解密后</returns>
        public static string decode(string str)
        {
            // Non-Base64 input makes this throw FormatException.
            var bytes = Convert.FromBase64String(str);
            return new UTF8Encoding().GetString(bytes);
        }
    }
}
