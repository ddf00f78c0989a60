/*
 * Edits the DMR encryption settings of the current radio: an on/off flag, an encryption way picked
 * from a list, and two numeric keys. WfmDmrEncrypt_ViewElementChanged copies the radio's values
 * into the controls. Each control change ends in StoreViews, which reads all four controls back
 * and assigns the radio to MainFrm.CurrRadio. The m_isAssign flag is set in the constructor and
 * cleared only after the first load on Shown, so events raised while the form is built and first
 * filled write nothing back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using JCommon;
using ZENTANIX.Dal;
using System.Windows.Forms.Components;

namespace ZENTANIX
{
    public partial class WfmDmrEncrypt : WfmBase
    {
        public WfmDmrEncrypt()
        {
            // Set before InitializeComponent, because the control events wired there can fire
            // while the form is still being built.
            m_isAssign = true;
            InitializeComponent();
            Glob.Comb.ConstructCombox(cmbEncryptWay, "DmrEncryptWay", false);
            txtDecryptKey.SetDigitControl();
            txtEryptKey.SetDigitControl();
            // After this, the form reloads whenever the view manager reports a new element, which
            // the handler casts to SRadio.
            ViewMng.GetInstance().ViewElementChanged += WfmDmrEncrypt_ViewElementChanged;
            Shown += new EventHandler(WfmDmrEncrypt_Shown);
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
        }

        /// <summary>
        /// Reapplies the localized texts for the chosen language and passes the way list to
        /// Glob.UpdateCombobox with its "DmrEncryptWay" item set.
        /// </summary>
        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDmrEncrypt));
            ComboBox[] cmbx = new ComboBox[] { cmbEncryptWay };
            Glob.UpdateCombobox(cmbx, new string[] { "DmrEncryptWay" });
        }
        void WfmDmrEncrypt_Shown(object sender, EventArgs e)
        {
            // Runs the checkbox handler first so the three inputs get their enabled state;
            // StoreViews does nothing yet because m_isAssign is still true.
            chkIsEncrypt_CheckedChanged(chkIsEncrypt, EventArgs.Empty);
            WfmDmrEncrypt_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            m_isAssign = false;
        }

        void WfmDmrEncrypt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio element = (SRadio)e.Element;
            try
            {
                // Must come before the way is selected: if setting Checked changes it, the
                // checkbox handler resets the way to index 0, and the next line then puts the
                // stored way back.
                chkIsEncrypt.Checked = element.DMR.GetEncrypt(EmEncrypEnable.IsEncrypt) == 1;

                Glob.Comb.SetSelectedItem(cmbEncryptWay, ComboxUtil.ComboFieldType.Value, element.DMR.GetEncrypt(EmEncrypEnable.EncryptWay).ToString());
                // A key of 0 is shown as an empty box. StoreViews turns an empty box back into 0,
                // because a failed TryParse yields 0.
                txtDecryptKey.Text = element.DMR.DecryptKey != 0 ? element.DMR.DecryptKey.ToString() : "";
                txtEryptKey.Text = element.DMR.EncryptKey != 0 ? element.DMR.EncryptKey.ToString() : "";
                Glob.CheckComboxNullSelection(cmbEncryptWay);
            }
            catch (Exception ex)
            {
                // Controls not yet set before the failure keep their previous values.
                Glob.Print(ex.Message);
            }
        }

        private void chkIsEncrypt_CheckedChanged(object sender, EventArgs e)
        {
            cmbEncryptWay.Enabled = txtDecryptKey.Enabled = txtEryptKey.Enabled = chkIsEncrypt.Checked;
            if (chkIsEncrypt.Checked)
            {
                // Changing the index raises SelectedIndexChanged, which runs StoreViews once more.
                cmbEncryptWay.SelectedIndex = 0;
            }

            StoreViews();
        }
        /// <summary>
        /// Writes all four values every time, whichever control changed. A failed parse stores 0:
        /// for example "" or "70000" gives a key of 0, and an unparsable way value gives way 0.
        /// </summary>
        private void StoreViews()
        {
            // Skipped during the initial load and while the view manager reports IsOnChanging, so
            // values loaded into the controls are not written straight back.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                UInt16 par = 0;
                Byte par2 = 0;

                SRadio radio = MainFrm.CurrRadio;
                UInt16.TryParse(txtEryptKey.Text, out par);
                radio.DMR.EncryptKey = par;
                UInt16.TryParse(txtDecryptKey.Text, out par);
                radio.DMR.DecryptKey = par;
                radio.DMR.SetEncrypt(EmEncrypEnable.IsEncrypt, chkIsEncrypt.Checked ? (Byte)1 : (Byte)0);
                Byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncryptWay), out par2);
                radio.DMR.SetEncrypt(EmEncrypEnable.EncryptWay, par2);
         
                MainFrm.CurrRadio = radio;
            }
        }

        /// <summary>
        /// Shared by both key boxes, and it normalizes both on each call. Text is trimmed and
        /// reparsed: "  123 " becomes "123", "abc" becomes "0", and "70000" becomes "0" with an
        /// error marked on that box. Writing Text raises this handler again, and that nested call
        /// sees already normalized text.
        /// </summary>
        private void txtEryptKey_TextChanged(object sender, EventArgs e)
        {
            int par = 0;
            txtEryptKey.Text = txtEryptKey.Text.Trim();
            txtDecryptKey.Text = txtDecryptKey.Text.Trim();
            // Clears the marks on both boxes before they are checked again.
            UIError.Clear();
            if (!string.IsNullOrEmpty(txtEryptKey.Text))
            {
                int.TryParse(txtEryptKey.Text, out par);
                // 65535 is the largest value the UInt16 fields filled by StoreViews can hold.
                if (par > 65535)
                {
                    par = 0;
                    UIError.SetError(txtEryptKey, Glob.GetString("UI_DMREncryptKey"));
                }
                txtEryptKey.Text = par.ToString();
            }
            if (!string.IsNullOrEmpty(txtDecryptKey.Text))
            {
                int.TryParse(txtDecryptKey.Text, out par);
                if (par > 65535)
                {
                    par = 0;
                    UIError.SetError(txtDecryptKey, Glob.GetString("UI_DMREncryptKey"));
                }
                txtDecryptKey.Text = par.ToString();
            }
            StoreViews();
        }

        private void cmbEncryptWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// Maps a click to a help topic. The else branch is reached only by txtEryptKey, the one
        /// other control wired to this handler.
        /// </summary>
        private void DocRequireOccured(object sender, MouseEventArgs e)
        {
            string helpItem = "";
            if (sender == chkIsEncrypt)
            {
                helpItem = "LOCKPSWD";
            }
            else if (sender == cmbEncryptWay)
            {
                helpItem = "PSWDTYPE";
            }
            else if (sender == txtDecryptKey)
            {
                helpItem = "UNLOCKPSWD";
            }
            else
            {
                helpItem = "LOCKPSWD1";
            }
            Glob.ShowHelp(helpItem);
        }
        /// <summary>
        /// Removes the handlers from the long-lived view and language publishers so they no longer
        /// call into this form or keep it alive, then calls MainFrm.ReleaseObj with the form's
        /// name.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= WfmDmrEncrypt_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
