using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENTANIX
{
    /// <summary>
    /// 添加区域/修改区域名称对话框，区域名称不能为空
    /// </summary>
    public class AddEditZone : Form
    {
        /// <summary>
        /// 区域名称最多字符数(SZone.ZoneName)
        /// </summary>
        private const int ZONE_NAME_LEN = 16;

        public AddEditZone(EditType type)
        {
            InitializeComponent();
            if (type == EditType.EDIT)
            {
                this.Text = new ComponentResourceManager(typeof(AddEditZone)).GetString("EditTitle");
            }
            btnOK.Enabled = false;
        }

        public string ZoneName
        {
            get { return txtName.Text.Trim(); }
            set { txtName.Text = value; }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = txtName.Text.Trim().Length > 0;
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddEditZone));
            this.label1 = new Label();
            this.txtName = new TextBox();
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
            // txtName
            // 
            this.txtName.Location = new Point(110, 20);
            this.txtName.MaxLength = ZONE_NAME_LEN;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(150, 21);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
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
            // AddEditZone
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditZone";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        private TextBox txtName;
        private Button btnOK;
        private Button btnCancel;
    }
}
