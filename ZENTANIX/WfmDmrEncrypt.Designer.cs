namespace ZENTANIX
{
    partial class WfmDmrEncrypt
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmDmrEncrypt));
            this.chkIsEncrypt = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtEryptKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDecryptKey = new System.Windows.Forms.TextBox();
            this.cmbEncryptWay = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // chkIsEncrypt
            // 
            resources.ApplyResources(this.chkIsEncrypt, "chkIsEncrypt");
            this.chkIsEncrypt.Name = "chkIsEncrypt";
            this.chkIsEncrypt.UseVisualStyleBackColor = true;
            this.chkIsEncrypt.CheckedChanged += new System.EventHandler(this.chkIsEncrypt_CheckedChanged);
            this.chkIsEncrypt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtEryptKey
            // 
            resources.ApplyResources(this.txtEryptKey, "txtEryptKey");
            this.txtEryptKey.Name = "txtEryptKey";
            this.txtEryptKey.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            this.txtEryptKey.TextChanged += new System.EventHandler(this.txtEryptKey_TextChanged);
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
            // txtDecryptKey
            // 
            resources.ApplyResources(this.txtDecryptKey, "txtDecryptKey");
            this.txtDecryptKey.Name = "txtDecryptKey";
            this.txtDecryptKey.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            this.txtDecryptKey.TextChanged += new System.EventHandler(this.txtEryptKey_TextChanged);
            // 
            // cmbEncryptWay
            // 
            resources.ApplyResources(this.cmbEncryptWay, "cmbEncryptWay");
            this.cmbEncryptWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncryptWay.FormattingEnabled = true;
            this.cmbEncryptWay.Name = "cmbEncryptWay";
            this.cmbEncryptWay.SelectedIndexChanged += new System.EventHandler(this.cmbEncryptWay_SelectedIndexChanged);
            this.cmbEncryptWay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequireOccured);
            // 
            // WfmDmrEncrypt
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbEncryptWay);
            this.Controls.Add(this.txtDecryptKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEryptKey);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.chkIsEncrypt);
            this.Name = "WfmDmrEncrypt";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkIsEncrypt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtEryptKey;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDecryptKey;
        private System.Windows.Forms.ComboBox cmbEncryptWay;
    }
}
