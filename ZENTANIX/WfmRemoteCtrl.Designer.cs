namespace ZENTANIX
{
    partial class WfmRemoteCtrl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmRemoteCtrl));
            this.label8 = new System.Windows.Forms.Label();
            this.cmbRemoteClose = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbRemoteActivate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbRMCheck = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbStunTX = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbStunRX = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // cmbRemoteClose
            // 
            resources.ApplyResources(this.cmbRemoteClose, "cmbRemoteClose");
            this.cmbRemoteClose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemoteClose.FormattingEnabled = true;
            this.cmbRemoteClose.Name = "cmbRemoteClose";
            this.cmbRemoteClose.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbRemoteActivate
            // 
            resources.ApplyResources(this.cmbRemoteActivate, "cmbRemoteActivate");
            this.cmbRemoteActivate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRemoteActivate.FormattingEnabled = true;
            this.cmbRemoteActivate.Name = "cmbRemoteActivate";
            this.cmbRemoteActivate.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbRMCheck
            // 
            resources.ApplyResources(this.cmbRMCheck, "cmbRMCheck");
            this.cmbRMCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRMCheck.FormattingEnabled = true;
            this.cmbRMCheck.Name = "cmbRMCheck";
            this.cmbRMCheck.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbStunTX
            // 
            resources.ApplyResources(this.cmbStunTX, "cmbStunTX");
            this.cmbStunTX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStunTX.FormattingEnabled = true;
            this.cmbStunTX.Name = "cmbStunTX";
            this.cmbStunTX.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbStunRX
            // 
            resources.ApplyResources(this.cmbStunRX, "cmbStunRX");
            this.cmbStunRX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStunRX.FormattingEnabled = true;
            this.cmbStunRX.Name = "cmbStunRX";
            this.cmbStunRX.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            // 
            // WfmRemoteCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbRemoteClose);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbRemoteActivate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbRMCheck);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbStunTX);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbStunRX);
            this.Controls.Add(this.label4);
            this.Name = "WfmRemoteCtrl";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbRemoteClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbRemoteActivate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbRMCheck;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbStunTX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbStunRX;
    }
}
