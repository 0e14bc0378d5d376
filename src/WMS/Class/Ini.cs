/*
 * Reads and writes key=value settings in an INI-style text file stored as UTF-8 lines. Each call
 * loads the whole file with Read and locates the key with Find, so nothing is cached between
 * calls. Writue then writes every line back. Find scans the lines once and returns two things: the
 * key's line and the insertion point after the section's last non-blank line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WMS.Class
{
    /// <summary>
    /// ini配置文件读写（UTF-8）
    /// </summary>
    public class Ini
    {
        /// <summary>
        /// 文件路径
        /// </summary>
        private string path;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">文件路径，相对路径从程序所在目录算起</param>
        public Ini(string path)
        {
            // Path.Combine returns path unchanged when it is already absolute, so only relative
            // paths are anchored at the program folder.
            this.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }

        /// <summary>
        /// 读取值
        /// </summary>
        /// <param name="section">节</param>
        /// <param name="key">键</param>
        /// <returns>值，没有文件、节或键时为""</returns>
        public string ReadValue(string section, string key)
        {
            var lines = Read();
            int end;
            int i = Find(lines, section, key, out end);
            // Everything after the first '=' is the value, so "a=b=c" under key a reads as "b=c",
            // with surrounding spaces trimmed.
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// 写入值，没有键或节时添加，其他行不变
        /// </summary>
        /// <param name="section">节</param>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public void Writue(string section, string key, string value)
        {
            var lines = Read();
            int end;
            int i = Find(lines, section, key, out end);
            if (i >= 0)
            {
                // The whole line is rebuilt, so any spacing around the key or '=' is not kept.
                lines[i] = key + "=" + value;
            }
            else
            {
                if (end < 0)
                {
                    // A missing section is appended at the end of the file, and the key goes right
                    // after it.
                    lines.Add("[" + section + "]");
                    end = lines.Count;
                }
                lines.Insert(end, key + "=" + value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }

        /// <summary>
        /// 读取全部行
        /// </summary>
        private List<string> Read()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// 查找键所在行
        /// </summary>
        /// <param name="lines">全部行</param>
        /// <param name="section">节</param>
        /// <param name="key">键</param>
        /// <param name="end">节内最后一行之后的行号，没有该节时为-1</param>
        /// <returns>键所在行号，没有时为-1</returns>
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Section names match case-sensitively after trimming. A repeated header turns
                    // matching on again, so keys in later copies are found and end moves to the
                    // last copy.
                    inSection = line.Substring(1, line.Length - 2).Trim() == section;
                    if (inSection)
                    {
                        end = i + 1;
                    }
                }
                else if (inSection && line.Length > 0)
                {
                    end = i + 1;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && line.Substring(0, eq).Trim() == key)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
