/*
 * Input dialog for a zone name, built with a limit of 16; OK stays disabled while the name is
 * blank or only spaces.
 */
using System;

namespace ZENTANIX
{
    /// <summary>
    /// 添加区域/修改区域名称对话框，区域名称不能为空
    /// </summary>
    public class AddEditZone : InputDialog
    {
        /// <summary>
        /// 区域名称最多字符数(SZone.ZoneName)
        /// </summary>
        private const int ZONE_NAME_LEN = 16;

        public AddEditZone(EditType type) : base(type, ZONE_NAME_LEN)
        {
            txtInput.TextChanged += new EventHandler(this.txtInput_TextChanged);
        }

        public string ZoneName
        {
            // Returns the trimmed text, so leading and trailing spaces never reach the zone.
            get { return txtInput.Text.Trim(); }
            set { txtInput.Text = value; }
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = txtInput.Text.Trim().Length > 0;
        }
    }
}
