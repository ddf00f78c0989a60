using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENTANIX
{
    /// <summary>
    /// 添加/修改DTMF码对话框：0-9 A-D * #，最多20个字符
    /// </summary>
    public class AddDtmfCode : Form
    {
        private const string DTMF_CHARS = "0123456789ABCD*#";
        private const int DTMF_CODE_LEN = 20;

        public AddDtmfCode(EditType type)
        {
            InitializeComponent();
            if (type == EditType.EDIT)
            {
                this.Text = new ComponentResourceManager(typeof(AddDtmfCode)).GetString("EditTitle");
            }
            btnOK.Enabled = false;
        }

        public string DTMFCode
        {
            get { return txtCode.Text; }
            set { txtCode.Text = value; }
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            string str = "";
            foreach (char c in txtCode.Text.ToUpper())
            {
                if (DTMF_CHARS.IndexOf(c) != -1 && str.Length < DTMF_CODE_LEN)
                {
                    str += c;
                }
            }
            if (str != txtCode.Text)
            {
                txtCode.Text = str;
                txtCode.SelectionStart = str.Length;
            }
            btnOK.Enabled = str.Length > 0;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddDtmfCode));
            this.label1 = new Label();
            this.txtCode = new TextBox();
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
            // txtCode
            // 
            this.txtCode.Location = new Point(110, 20);
            this.txtCode.MaxLength = DTMF_CODE_LEN;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(150, 21);
            this.txtCode.TabIndex = 0;
            this.txtCode.TextChanged += new EventHandler(this.txtCode_TextChanged);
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
            // AddDtmfCode
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDtmfCode";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtCode;
        private Button btnOK;
        private Button btnCancel;
    }
}
