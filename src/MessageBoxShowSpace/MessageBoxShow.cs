using System.Windows.Forms;


namespace MessageBoxShowSpace
{
    /// <summary>
    /// All dialogs are modal and block until the user dismisses them.
    /// </summary>
    public class MessageBoxShow
    {
        /// <summary>
        /// 显示警告
        /// </summary>
        /// <param name="txt">文本</param>
        public static void ShowWarn(string txt)    //警告
        {
            MessageBox.Show(txt, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 显示一般介绍性信息
        /// </summary>
        /// <param name="txt">文本</param>
        public static void ShowSign(string txt)     //标志
        {
            MessageBox.Show(txt, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 提示是否
        /// </summary>
        /// <param name="txt">文本</param>
        /// <returns>Ture/False</returns>
        public static bool ShowQuestion(string txt)      //是否
        {
            // Returns true only for Yes and false for No, so callers act only on explicit
            // confirmation.
            return MessageBox.Show(txt, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
