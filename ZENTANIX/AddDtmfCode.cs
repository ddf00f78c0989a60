/*
 * Input dialog that keeps only DTMF characters in its text box, upper-cased and cut to 20, and
 * enables OK only when something remains.
 */
using System;

namespace ZENTANIX
{
    /// <summary>
    /// 添加/修改DTMF码对话框：0-9 A-D * #，最多20个字符
    /// </summary>
    public class AddDtmfCode : InputDialog
    {
        private const string DTMF_CHARS = "0123456789ABCD*#";
        private const int DTMF_CODE_LEN = 20;

        public AddDtmfCode(EditType type) : base(type, DTMF_CODE_LEN)
        {
            txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);
        }

        public string DTMFCode
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        /// <summary>
        /// Rebuilds the text on every change and passes it to KeepOnly: "1a*Z9" becomes "1A*9", and
        /// any characters past the 20th kept one are dropped.
        /// </summary>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            string str = "";
            foreach (char c in txtInput.Text.ToUpper())
            {
                if (DTMF_CHARS.IndexOf(c) != -1 && str.Length < DTMF_CODE_LEN)
                {
                    str += c;
                }
            }
            KeepOnly(str);
            btnOK.Enabled = str.Length > 0;
        }
    }
}
