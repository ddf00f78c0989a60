/*
 * Base form for single-field dialogs, with a label, a text box, and OK and Cancel buttons. Its
 * texts and form name come from the resources of the runtime type, so each subclass supplies its
 * own strings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENTANIX
{
    /// <summary>
    /// 单输入框对话框(标签、输入框、确定/取消)，文字取自子类自己的X.resx
    /// </summary>
    public class InputDialog : Form
    {
        protected InputDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 添加/修改对话框：修改时标题换成EditTitle，有输入前不能确定
        /// </summary>
        protected InputDialog(EditType type, int maxLength) : this()
        {
            if (type == EditType.EDIT)
            {
                // GetType() yields the subclass, so EditTitle is taken from the subclass's
                // resources.
                this.Text = new ComponentResourceManager(GetType()).GetString("EditTitle");
            }
            txtInput.MaxLength = maxLength;
            // OK starts disabled and nothing here enables it, so the subclass must enable it once
            // the input is acceptable.
            btnOK.Enabled = false;
        }

        /// <summary>
        /// 输入框只留下str(光标放到末尾)
        /// </summary>
        protected void KeepOnly(string str)
        {
            if (str != txtInput.Text)
            {
                txtInput.Text = str;
                txtInput.SelectionStart = str.Length;
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(GetType());
            this.label1 = new Label();
            this.txtInput = new TextBox();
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
            // txtInput
            // 
            this.txtInput.Location = new Point(110, 20);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new Size(150, 21);
            this.txtInput.TabIndex = 0;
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
            // InputDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetType().Name;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label label1;
        protected TextBox txtInput;
        protected Button btnOK;
        private Button btnCancel;
    }
}
