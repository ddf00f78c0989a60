/*
 * A WinForms form that shows and edits the identity data of the current radio: serial, model and
 * machine code, MCU version and date, factory ID and frequency range.
 * WfmBasInfo_ViewElementChanged fills the controls from an SRadio; the constructor calls it once
 * with MainFrm.CurrRadio, and it runs again on each view manager change. InputTextChanged writes
 * control edits back into the radio's Device, reassigns MainFrm.CurrRadio and sets the frequency
 * type. The m_isAssign flag blocks that write-back while the form fills its own controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;

namespace ZENTANIX
{
    public class WfmBasInfo : WfmBase
    {
        public WfmBasInfo()
        {
            // Starts true so the TextChanged events raised by InitializeComponent and the first
            // fill do not write back to the radio. The first fill sets it to false when it
            // finishes.
            m_isAssign = true;
            InitializeComponent();
            // The combo is populated before the first fill, so the SetSelectedItem call there has
            // items to match.
            Glob.Comb.ConstructCombox(this.cmbFreqRange, "FreqRange", false);
            JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmBasInfo_ViewElementChanged);
            // Calling the handler directly fills the form at construction instead of waiting for
            // the next view change.
            WfmBasInfo_ViewElementChanged(this, new JCommon.ViewElementChangedEventArgs(MainFrm.CurrRadio));
            this.StartPosition = FormStartPosition.CenterParent;
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            CtrlHandlers.SetLetterOrDigitControl(new Control[]{ this.txtModel, this.txtSeriesNum, this.txtMachineCode});
            this.Shown += new EventHandler(WfmBasInfo_Shown);
        }

        void WfmBasInfo_Shown(object sender, EventArgs e)
        {
            // On a new load the combo selection is cleared. The designer also wires
            // SelectedIndexChanged straight to InputTextChanged, so that call still fires. Raising
            // m_isAssign is what keeps an empty range from being written into the radio.
            if (MainFrm.LoadNew)
            {
                cmbFreqRange.SelectedIndexChanged -= new EventHandler(cmbFreqRange_SelectedIndexChanged);
                m_isAssign = true;
                cmbFreqRange.SelectedIndex = -1;
                m_isAssign = false;
                cmbFreqRange.SelectedIndexChanged += new EventHandler(cmbFreqRange_SelectedIndexChanged);                
            }
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmBasInfo));
        }

        void WfmBasInfo_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // The element is cast without a check, so any element that is not an SRadio throws
            // InvalidCastException.
            SRadio r = (SRadio)e.Element;
            SDevice d = r.Device;
            // Byte fields are decoded as ASCII, and any zero bytes show up as '\0' characters in
            // the text.
            this.txtSeriesNum.Text = Encoding.ASCII.GetString(d.SeriesNum );
            txtModel.Text = Encoding.ASCII.GetString(d.ModelNum);
            this.txtMachineCode.Text = Encoding.ASCII.GetString(d.MachineCode);
            this.txtFreqRange.Text = d.FreqRange;
            this.txtSoftVer.Text = d.McuVer;
            this.txtVerDate.Text = d.McuVerDate;
            this.txtFactoryID.Text = Encoding.ASCII.GetString(r.BasicSetSpl.FactoryID, 0, r.BasicSetSpl.FactoryID.Length);
            // Combo items carry an "MHz" suffix, so the stored range is matched with the suffix
            // appended. If nothing matches, the index stays -1 and the first item is selected
            // instead.
            Glob.Comb.SetSelectedItem(this.cmbFreqRange, ComboxUtil.ComboFieldType.Text, d.FreqRange + "MHz");
            if (-1 == this.cmbFreqRange.SelectedIndex)
            {
                this.cmbFreqRange.SelectedIndex = 0;
            }

            cmbFreqRange.SelectedIndexChanged += new EventHandler(cmbFreqRange_SelectedIndexChanged);
            // Cleared only after the combo selection is set, so the fill's own selection change is
            // not written back.
            m_isAssign = false;

            if (MainFrm.LoadNew)
            {
                cmbFreqRange.SelectedIndexChanged -= new EventHandler(cmbFreqRange_SelectedIndexChanged);
                m_isAssign = true;
                cmbFreqRange.Text = String.Empty;
                m_isAssign = false;
                cmbFreqRange.SelectedIndexChanged += new EventHandler(cmbFreqRange_SelectedIndexChanged);
            }
        }

        private void InputTextChanged(object sender, EventArgs e)
        {
            // Skips the write-back during the form's own fills and while the view manager reports
            // a change in progress.
            if (m_isAssign == false && JCommon.ViewMng.GetInstance().IsOnChanging == false)
            {
                SRadio r = MainFrm.CurrRadio;
                // Each text is ASCII-encoded and passed to Glob.ConvertBytesArray with the field's
                // length: 6 bytes for serial and model, 8 for machine code.
                r.Device.SeriesNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(this.txtSeriesNum.Text), 6);
                r.Device.ModelNum = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(txtModel.Text), 6);
                r.Device.MachineCode = Glob.ConvertBytesArray(Encoding.ASCII.GetBytes(this.txtMachineCode.Text), 8);
                r.Device.McuVer = this.txtSoftVer.Text;
                r.Device.McuVerDate = this.txtVerDate.Text;
                // Strips the "MHz" suffix added for display, so Device.FreqRange keeps the bare
                // range text.
                r.Device.FreqRange = Glob.Comb.GetSelectedText(this.cmbFreqRange).Replace("MHz","");

                MainFrm.CurrRadio = r;
                
                //设置频段类型
                Glob.SetFreqType(Glob.Comb.GetSelectedValue(this.cmbFreqRange));
            }
        }

        /// <summary>
        /// Maps the clicked control to a help topic key. Of the controls wired to this handler,
        /// only txtFactoryID reaches the final else.
        /// </summary>
        private void DocRequiredTrigged(object sender, MouseEventArgs e)
        {
            string docItem = "";
            if (sender == txtFreqRange || sender == cmbFreqRange)
                docItem = "freqScope";
            else if (sender == this.txtMachineCode)
                docItem = "Hardware";
            else if (sender == this.txtModel)
                docItem = "machineType";
            else if (sender == this.txtSeriesNum)
                docItem = "seqNo";
            else if (sender == this.txtSoftVer)
                docItem = "softVer";
            else if (sender == this.txtVerDate)
                docItem = "VERDATE";
            else
                docItem = "factoryID";

            Glob.ShowHelp(docItem);
        }

        /// <summary>
        /// Sends combo selection changes through the same write-back path as the text boxes.
        /// </summary>
        private void cmbFreqRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.InputTextChanged(sender, e);            
        }

        private void cmbFreqRange_MouseClick(object sender, MouseEventArgs e)
        {
            this.DocRequiredTrigged(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribes so the disposed form no longer receives radio changes, then calls
            // MainFrm.ReleaseObj with the form's name.
            JCommon.ViewMng.GetInstance().ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmBasInfo_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器生成的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmBasInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSeriesNum = new System.Windows.Forms.TextBox();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.txtMachineCode = new System.Windows.Forms.TextBox();
            this.txtFreqRange = new System.Windows.Forms.TextBox();
            this.txtSoftVer = new System.Windows.Forms.TextBox();
            this.txtVerDate = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFactoryID = new System.Windows.Forms.TextBox();
            this.cmbFreqRange = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtSeriesNum
            // 
            resources.ApplyResources(this.txtSeriesNum, "txtSeriesNum");
            this.txtSeriesNum.Name = "txtSeriesNum";
            this.txtSeriesNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtSeriesNum.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtModel
            // 
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            this.txtModel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtModel.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtMachineCode
            // 
            resources.ApplyResources(this.txtMachineCode, "txtMachineCode");
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtMachineCode.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtFreqRange
            // 
            resources.ApplyResources(this.txtFreqRange, "txtFreqRange");
            this.txtFreqRange.Name = "txtFreqRange";
            this.txtFreqRange.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtFreqRange.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtSoftVer
            // 
            resources.ApplyResources(this.txtSoftVer, "txtSoftVer");
            this.txtSoftVer.Name = "txtSoftVer";
            this.txtSoftVer.ReadOnly = true;
            this.txtSoftVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtSoftVer.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtVerDate
            // 
            resources.ApplyResources(this.txtVerDate, "txtVerDate");
            this.txtVerDate.Name = "txtVerDate";
            this.txtVerDate.ReadOnly = true;
            this.txtVerDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtVerDate.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtFactoryID
            // 
            resources.ApplyResources(this.txtFactoryID, "txtFactoryID");
            this.txtFactoryID.Name = "txtFactoryID";
            this.txtFactoryID.ReadOnly = true;
            this.txtFactoryID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtFactoryID.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // cmbFreqRange
            // 
            this.cmbFreqRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreqRange.FormattingEnabled = true;
            resources.ApplyResources(this.cmbFreqRange, "cmbFreqRange");
            this.cmbFreqRange.Name = "cmbFreqRange";
            this.cmbFreqRange.SelectedIndexChanged += new System.EventHandler(this.InputTextChanged);
            this.cmbFreqRange.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbFreqRange_MouseClick);
            // 
            // WfmBasInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbFreqRange);
            this.Controls.Add(this.txtVerDate);
            this.Controls.Add(this.txtSoftVer);
            this.Controls.Add(this.txtFreqRange);
            this.Controls.Add(this.txtMachineCode);
            this.Controls.Add(this.txtFactoryID);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.txtSeriesNum);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "WfmBasInfo";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSeriesNum;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.TextBox txtMachineCode;
        private System.Windows.Forms.TextBox txtFreqRange;
        private System.Windows.Forms.TextBox txtSoftVer;
        private System.Windows.Forms.TextBox txtVerDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFactoryID;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmbFreqRange;
    }
}
