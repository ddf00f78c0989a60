/*
 * Edits a single contact in a form. SetContact loads the contact's ID, name and call type into the
 * controls and clamps the ID to the range its call type allows. Text edits and loss of focus then
 * write the values back through StoreViews. StoreViews stores the contact into MainFrm.CurrRadio
 * via Glob.StoreContact, updates a bound TreeNode and notifies a call handler. The shared flag
 * m_isAssign blocks these saves while the code itself is filling the controls.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using System.Text;
using System.Data;

using JCommon;
using ZENTANIX.Dal;
using ZENTANIX.Pol;

namespace ZENTANIX
{
    /// <summary>
    /// 通讯组Form
    /// </summary>
    public partial class WfmContact : WfmBase
    {
        /// <summary>
        /// 当前数据
        /// </summary>
        private SContact m_Contact;

        /// <summary>
        /// 弹出窗口
        /// </summary>
        private object m_Mn = null;

        /// <summary>
        /// 本Form只能离开当前设备视图时关闭
        /// </summary>
        public WfmContact()
        {
            // Set before InitializeComponent, so any TextChanged raised while resources are
            // applied reaches StoreViews and is ignored.
            m_isAssign = true;
            InitializeComponent();           
            CtrlHandlers.SetDigitControl(this.txtCallID);
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmContact_ViewElementChanged);
            this.Shown += new EventHandler(WfmContact_Shown);
            this.Text = Glob.GetString("WM_Contact");
            this.txtCallID.LostFocus += new EventHandler(txtCallID_LostFocus);
            // Re-applies localized text to this form's controls when the language element changes.
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }        

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmContact));
        }


        //当发生视图切换时，保存当前数据
        public void CloseCurrentData()
        {
            // Pending edits are stored against the old contact before it is reset. Afterwards
            // m_isAssign stays true, so no further saves happen until SetContact loads a new
            // contact.
            StoreViews();
            m_Mn = null;
            m_Contact = default(SContact);
            m_isAssign = true;
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearData()
        {
            // Same reset as CloseCurrentData but discards unsaved edits instead of storing them.
            m_Mn = null;
            m_Contact = default(SContact);
            m_isAssign = true;
        }

        /// <summary>
        /// 设置是弹出窗口
        /// </summary>
        public void SetDigMnt(object mn)
        {
            // StoreViews only uses this object when it is a TreeNode.
            m_Mn = mn;
        }

        /// <summary>
        /// 设置通讯组
        /// </summary>
        public void SetContact(SContact contact)
        {
            // The text assignments below raise TextChanged, whose StoreViews calls are suppressed
            // until the flag is cleared. One explicit StoreViews then saves the loaded and
            // possibly clamped values.
            m_isAssign = true;
            m_Contact = contact;
            txtCallID.Text = m_Contact.GetContactID().ToString();
            txtContactName.Text = m_Contact.ContactName;
            lblContactType.Text = Glob.ConvertContactType(m_Contact.CallType);
            LimitCallID((EmContactProp)m_Contact.CallType);
            m_isAssign = false;
            StoreViews();
        }

        /// <summary>
        /// 限制DMR 群呼从1-16776415
        /// 限制PC、呼叫组 1-16776415
        /// 限制全呼 16777215
        /// </summary>
        /// <param name="callType"></param>
        private void LimitCallID(EmContactProp callType)
        {
            int enumID = 0;
            // Empty, non-numeric or out-of-int text fails to parse and leaves 0, which becomes 1
            // for non-all types.
            int.TryParse(txtCallID.Text, out enumID);
            if (callType == EmContactProp.em_all)
            {
                // Both branches force 16777215, so an all-call ID always ends at that value and
                // the box is locked.
                if (enumID < 16777215u)
                {
                    txtCallID.Text = 16777215u.ToString();
                }
                else if (enumID > 16777215u)
                {
                    txtCallID.Text = 16777215u.ToString();
                }
                txtCallID.Enabled = false;
            }
            else
            {
                // Example: "0" becomes "1" and "20000000" becomes "16776415". In-range values are
                // left unchanged.
                if (enumID < 1u)
                {
                    txtCallID.Text = 1u.ToString();
                }
                else if (enumID > 16776415u)
                {
                    txtCallID.Text = 16776415u.ToString();
                }
                txtCallID.Enabled = true;
            }
        }


        private void WfmContact_Shown(object sender, EventArgs e)
        {
            WfmContact_ViewElementChanged(this, 
                new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            // Saves start only once the form is shown, so values set earlier are not stored.
            m_isAssign = false;
        }

        void txtCallID_LostFocus(object sender, EventArgs e)
        {
            // Clamping rewrites the text, which raises TextChanged and so stores the corrected ID.
            LimitCallID((EmContactProp)m_Contact.CallType);
        }
        void WfmContact_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
        }
            

        private void StoreViews()
        {
            // Skipped while controls are being filled or while ViewMng reports a view change in
            // progress.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio oldRadio = MainFrm.CurrRadio;

                m_Contact.ContactName = txtContactName.Text;
                uint iCall = 0;
                uint.TryParse(txtCallID.Text, out iCall);
                m_Contact.SetContactID(iCall);

                // The radio returned by StoreContact replaces the current radio.
                MainFrm.CurrRadio = Glob.StoreContact(oldRadio, m_Contact);
                if (m_Mn is TreeNode)
                {
                    TreeNode nd = (m_Mn as TreeNode);
                    nd.Tag = m_Contact;
                    this.Text = nd.Text = m_Contact.ContactName;
                }
                // Call types 4 and above notify m_DigCallMnt; lower ones notify m_AnaCallMnt.
                if (m_Contact.CallType >= 4)
                {
                    Glob.m_DigCallMnt.DoChange(null);
                }
                else
                {
                    Glob.m_AnaCallMnt.DoChange(null);
                }
            }
        }



        /// <summary>
        /// 文本改变
        /// </summary>
        private void TxtCtrlTextChanged(object sender, System.EventArgs e)
        {
            if (sender == txtContactName)
            {
                string text = txtContactName.Text;
                // UTF-16 uses 2 bytes per character, so 10 bytes is 5 characters. Trimming
                // reassigns Text and re-enters this handler. Pasting 8 characters (16 bytes) is
                // cut one character at a time down to 5.
                int byteCount = System.Text.Encoding.Unicode.GetByteCount(text);
                if (byteCount < 10)
                {
                    txtContactName.MaxLength++;
                }
                else if (byteCount == 10)
                {
                    byte[] bytes = Encoding.Unicode.GetBytes(text);
                    // The last byte is the high byte of the final character. It is non-zero for
                    // characters from U+0100 up, so 5 such characters are cut to 4, while 5 ASCII
                    // characters stay.
                    if (bytes[bytes.Length - 1] != 0)
                    {
                        txtContactName.Text = text.Substring(0, text.Length - 1);
                    }
                }
                else
                {
                    txtContactName.Text = text.Substring(0, text.Length - 1);
                }
            }
            StoreViews();
        }
        /// <summary>
        /// 出现帮助文件
        /// </summary>      
        private void DocRequiredOccured(object sender, EventArgs e)
        {
            // Any sender other than the two boxes passes an empty key.
            string help = "";
            if (sender == txtCallID)
            {
                help = "CALLID";
            }
            else if (sender == txtContactName)
            {
                help = "CALLNAME";
            }
            Glob.ShowHelp(help);
        }
    }
}
