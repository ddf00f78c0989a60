/*
 * Language choice dialog. The radio buttons start from MainFrm.UICulture. Only closing with OK
 * passes "en-US" or "zh-CN" to Glob.StartForm.ChangeLanguage; any other close changes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENTANIX
{
    /// <summary>
    /// 界面语言选择对话框
    /// </summary>
    public class WfmSetLanguage : Form
    {
        public WfmSetLanguage()
        {
            InitializeComponent();
            rbEnglish.Checked = MainFrm.UICulture == "en-US";
            // Any culture other than en-US shows Chinese as selected.
            rbChinese.Checked = !rbEnglish.Checked;
            FormClosed += new FormClosedEventHandler(WfmSetLanguage_FormClosed);
        }

        private void WfmSetLanguage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Checked when the form closes, so both the OK button and Enter through AcceptButton
            // apply the choice.
            if (DialogResult == DialogResult.OK)
            {
                Glob.StartForm.ChangeLanguage(rbEnglish.Checked ? "en-US" : "zh-CN");
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WfmSetLanguage));
            this.rbChinese = new RadioButton();
            this.rbEnglish = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // rbChinese
            // 
            resources.ApplyResources(this.rbChinese, "rbChinese");
            this.rbChinese.AutoSize = true;
            this.rbChinese.Location = new Point(40, 20);
            this.rbChinese.Name = "rbChinese";
            this.rbChinese.TabIndex = 0;
            // 
            // rbEnglish
            // 
            resources.ApplyResources(this.rbEnglish, "rbEnglish");
            this.rbEnglish.AutoSize = true;
            this.rbEnglish.Location = new Point(150, 20);
            this.rbEnglish.Name = "rbEnglish";
            this.rbEnglish.TabIndex = 1;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(104, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(185, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            // 
            // WfmSetLanguage
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 100);
            this.Controls.Add(this.rbChinese);
            this.Controls.Add(this.rbEnglish);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WfmSetLanguage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private RadioButton rbChinese;
        private RadioButton rbEnglish;
        private Button btnOK;
        private Button btnCancel;
    }
}
