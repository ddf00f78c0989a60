/*
 * Shows and edits the current radio's DMR encryption settings: an enable flag, an encryption type
 * and 16-bit encrypt and decrypt keys. The form loads values from the radio given by ViewMng and
 * by its own Shown handler, and any user edit writes all four values back through StoreViews into
 * MainFrm.CurrRadio. The m_isAssign flag stays true from construction until Shown has loaded the
 * controls, so events raised while the form fills itself are not written back to the radio.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;
using JCommon;

namespace ZENTANIX
{
    public partial class WfmDmrEncrypt : WfmBase
    {
        public WfmDmrEncrypt()
        {
            // Set before InitializeComponent so that change events fired during setup and the
            // first load are ignored by StoreViews.
            m_isAssign = true;
            InitializeComponent();
            Glob.Comb.ConstructCombox(cmbEncryptWay, "DmrEncryptWay", false);

            CtrlHandlers.SetDigitControl(txtDecryptKey);
            CtrlHandlers.SetDigitControl(txtEryptKey);

            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmDmrEncrypt_ViewElementChanged);
            this.Shown += new EventHandler(WfmDmrEncrypt_Shown);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // After the language switch the combo box items are rebuilt from "DmrEncryptWay" so
            // their text matches the new language.
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDmrEncrypt));
            ComboBox[] cts = { cmbEncryptWay };
            Glob.UpdateCombobox(cts, new string[] { "DmrEncryptWay" });
        }

        void WfmDmrEncrypt_Shown(object sender, EventArgs e)
        {
            // The load still runs with m_isAssign true, so StoreViews skips it; the check-box
            // handler is then called directly to set the enabled state and store once.
            this.WfmDmrEncrypt_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            m_isAssign = false;
            chkRmtKillDec_CheckedChanged(this.chkIsEncrypt, EventArgs.Empty);
        }

        void WfmDmrEncrypt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio m_Radio = (SRadio)e.Element;
            try
            {
                // A key of 0 is shown as an empty box, so the user cannot tell a stored 0 apart
                // from no key.
                chkIsEncrypt.Checked = m_Radio.DMR.GetEncrypt(EmEncrypEnable.IsEncrypt) == 1;
                Glob.Comb.SetSelectedItem(cmbEncryptWay, ComboxUtil.ComboFieldType.Value, m_Radio.DMR.GetEncrypt(EmEncrypEnable.Type).ToString());
                txtDecryptKey.Text = (m_Radio.DMR.DecryptKey) != 0 ? (m_Radio.DMR.DecryptKey).ToString() : "";
                txtEryptKey.Text = (m_Radio.DMR.EncryptKey) != 0 ? (m_Radio.DMR.EncryptKey).ToString() : "";
                // Runs last, after the selection has been set from the radio's type value.
                Glob.CheckComboxNullSelection(cmbEncryptWay);
            }
            catch (Exception ex)
            {
                Glob.Print(ex.Message);
            }
        }

        private void chkRmtKillDec_CheckedChanged(object sender, EventArgs e)
        {
            // The type and both keys can be edited only while encryption is on.
            this.cmbEncryptWay.Enabled = this.txtDecryptKey.Enabled = this.txtEryptKey.Enabled = chkIsEncrypt.Checked;
            // Turning encryption on with no type selected picks the first item, so a type value is
            // always stored with the flag.
            if (chkIsEncrypt.Checked && cmbEncryptWay.SelectedIndex < 0)
            {
                cmbEncryptWay.SelectedIndex = 0;
            }
            this.StoreViews();
        }

        private void StoreViews()
        {
            // Writes nothing while the form is loading itself (m_isAssign) or while ViewMng is
            // switching the displayed element.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                ushort key = 0;
                byte encrypt = 0;
                SRadio m_SRadio = MainFrm.CurrRadio;
                // On a failed parse TryParse sets key to 0, so empty or out-of-range text is
                // stored as 0; for example "70000" does not fit a ushort and becomes 0.
                ushort.TryParse(this.txtEryptKey.Text, out key);
                m_SRadio.DMR.EncryptKey = key;
                ushort.TryParse(txtDecryptKey.Text, out key);
                m_SRadio.DMR.DecryptKey = key;
                m_SRadio.DMR.SetEncrypt(EmEncrypEnable.IsEncrypt, (byte)(chkIsEncrypt.Checked ? 1 : 0));
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncryptWay), out encrypt);
                m_SRadio.DMR.SetEncrypt(EmEncrypEnable.Type, encrypt);
                MainFrm.CurrRadio = m_SRadio;
            }
        }

        /// <summary>
        /// Handles TextChanged for both key boxes, so each edit checks and normalizes both of them.
        /// </summary>
        private void txtEryptKey_TextChanged(object sender, EventArgs e)
        {
            int data = 0;
            this.txtEryptKey.Text = this.txtEryptKey.Text.Trim();
            this.txtDecryptKey.Text = this.txtDecryptKey.Text.Trim();
            UIError.Clear();

            if (!string.IsNullOrEmpty(this.txtEryptKey.Text))
            {
                int.TryParse(this.txtEryptKey.Text, out data);
                // Values above the ushort range are replaced by 0 and marked with an error; for
                // example "70000" becomes "0". Writing Text back also removes leading zeros, so
                // "007" becomes "7".
                if (data > 65535)
                {
                    data = 0;
                    UIError.SetError(txtEryptKey, Glob.GetString("UI_DMREncryptKey"));
                }
                this.txtEryptKey.Text = data.ToString();
            }

            if (!string.IsNullOrEmpty(this.txtDecryptKey.Text))
            {
                int.TryParse(this.txtDecryptKey.Text, out data);
                if (data > 65535)
                {
                    data = 0;
                    UIError.SetError(txtDecryptKey, Glob.GetString("UI_DMREncryptKey"));
                }
                this.txtDecryptKey.Text = data.ToString();
            } 
            StoreViews();
        }

        private void cmbEncryptWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// Picks the help topic for the control that was clicked. The last branch also covers
        /// txtEryptKey, the only other control wired to this handler.
        /// </summary>
        private void DocRequireOccured(object sender, MouseEventArgs e)
        {
            string key = "";

            if (sender == this.chkIsEncrypt)
            {
                key = "LOCKPSWD";
            }
            else if (sender == this.cmbEncryptWay)
            {
                key = "PSWDTYPE";
            }
            else if (sender == this.txtDecryptKey)
            {
                key = "UNLOCKPSWD";
            }
            else
            {
                key = "LOCKPSWD1";
            }
            Glob.ShowHelp(key);
        }
    }
}
