/*
 * Port selection dialog that fills the combo box with the machine's serial port names and
 * preselects CPS.PortName. On OK it passes the trimmed text to CPS.PushPort, so typed names that
 * are not in the list are accepted too.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using ZENTANIX.Pol.CpsCore;

namespace ZENTANIX
{
    /// <summary>
    /// 串口设置：列出本机串口，也可输入端口名（"主机:端口" 连电台替身），确定后交给 CPS.PushPort
    /// </summary>
    public class SetComm : Form
    {
        private Label lblPort;
        private ComboBox cmbPort;
        private Button btnOK;
        private Button btnCancel;

        public SetComm()
        {
            InitializeComponent();
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            // The ?? fallback keeps the combo text empty when no port has been set yet.
            cmbPort.Text = CPS.PortName ?? "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only entry leaves the port unchanged, but the dialog still
            // closes with OK.
            if (cmbPort.Text.Trim().Length > 0)
            {
                CPS.PushPort(cmbPort.Text.Trim());
            }
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetComm));
            lblPort = new Label();
            cmbPort = new ComboBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblPort.Location = new System.Drawing.Point(12, 18);
            lblPort.Size = new System.Drawing.Size(80, 20);
            lblPort.Name = "lblPort";
            resources.ApplyResources(lblPort, "lblPort");
            cmbPort.Location = new System.Drawing.Point(96, 15);
            cmbPort.Size = new System.Drawing.Size(180, 21);
            cmbPort.Name = "cmbPort";
            cmbPort.TabIndex = 0;
            btnOK.Location = new System.Drawing.Point(96, 52);
            btnOK.Size = new System.Drawing.Size(85, 25);
            btnOK.Name = "btnOK";
            btnOK.TabIndex = 1;
            resources.ApplyResources(btnOK, "btnOK");
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new System.Drawing.Point(191, 52);
            btnCancel.Size = new System.Drawing.Size(85, 25);
            btnCancel.Name = "btnCancel";
            btnCancel.TabIndex = 2;
            btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(btnCancel, "btnCancel");
            ClientSize = new System.Drawing.Size(292, 92);
            Controls.Add(lblPort);
            Controls.Add(cmbPort);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SetComm";
            resources.ApplyResources(this, "$this");
            ResumeLayout(false);
        }
    }
}
