using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENTANIX
{
    /// <summary>
    /// 密码输入对话框
    /// </summary>
    public class WfmPwdInput : Form
    {
        public WfmPwdInput()
        {
            InitializeComponent();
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
            get { return txtPwd.Text; }
        }

        private void txtPwd_TextChanged(object sender, EventArgs e)
        {
            string str = "";
            foreach (char c in txtPwd.Text)
            {
                if (!OnlyDigit || char.IsDigit(c))
                {
                    str += c;
                }
            }
            if (str != txtPwd.Text)
            {
                txtPwd.Text = str;
                txtPwd.SelectionStart = str.Length;
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WfmPwdInput));
            this.label1 = new Label();
            this.txtPwd = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new Point(110, 20);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new Size(150, 21);
            this.txtPwd.TabIndex = 0;
            this.txtPwd.TextChanged += new EventHandler(this.txtPwd_TextChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(104, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(185, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            // 
            // WfmPwdInput
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WfmPwdInput";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtPwd;
        private Button btnOK;
        private Button btnCancel;
    }
}
