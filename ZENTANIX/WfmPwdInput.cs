/*
 * Password dialog built on InputDialog: the text box shows asterisks, and on each text change the
 * handler rebuilds the text, dropping every non-digit while OnlyDigit is set, and hands the result
 * to the inherited KeepOnly; PwdResut returns whatever the box holds.
 */
using System;

namespace ZENTANIX
{
    /// <summary>
    /// 密码输入对话框
    /// </summary>
    public class WfmPwdInput : InputDialog
    {
        public WfmPwdInput()
        {
            txtInput.PasswordChar = '*';
            txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);
            PasswdLength = 6;
            OnlyDigit = true;
        }

        /// <summary>
        /// 调用者给出的密码长度；不限制输入，工程密码(ENGINEER_PWD)比调用者给的10位长
        /// </summary>
        public int PasswdLength { get; set; }

        /// <summary>
        /// 只允许输入数字
        /// </summary>
        public bool OnlyDigit { get; set; }

        public string PwdResut
        {
            get { return txtInput.Text; }
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            string str = "";
            foreach (char c in txtInput.Text)
            {
                // With OnlyDigit false every character passes; with it true, typing "12a3" gives
                // "123".
                if (!OnlyDigit || char.IsDigit(c))
                {
                    str += c;
                }
            }
            KeepOnly(str);
        }
    }
}
