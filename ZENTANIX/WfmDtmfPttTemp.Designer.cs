namespace ZENTANIX
{
    partial class WfmDtmfPttTemp
    {

        private System.ComponentModel.IContainer components = null;

        #region Generated Methods
        /// <summary>
        /// Khởi tạo các thành phần
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZENTANIX.WfmDtmfPttTemp));
            this.cmbDuoSysIndex = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPttID = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbPttMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbConnectID = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDisconnectID = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmbDuoSysIndex
            // 
            resources.ApplyResources(this.cmbDuoSysIndex, "cmbDuoSysIndex");
            this.cmbDuoSysIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDuoSysIndex.FormattingEnabled = true;
            this.cmbDuoSysIndex.Name = "cmbDuoSysIndex";
            this.cmbDuoSysIndex.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbDuoSysIndex.Click += new System.EventHandler(this.DocRequiredOccured);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbPttID
            // 
            resources.ApplyResources(this.cmbPttID, "cmbPttID");
            this.cmbPttID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPttID.FormattingEnabled = true;
            this.cmbPttID.Name = "cmbPttID";
            this.cmbPttID.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbPttID.Click += new System.EventHandler(this.DocRequiredOccured);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbPttMode
            // 
            resources.ApplyResources(this.cmbPttMode, "cmbPttMode");
            this.cmbPttMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPttMode.FormattingEnabled = true;
            this.cmbPttMode.Name = "cmbPttMode";
            this.cmbPttMode.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbPttMode.Click += new System.EventHandler(this.DocRequiredOccured);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cmbConnectID
            // 
            resources.ApplyResources(this.cmbConnectID, "cmbConnectID");
            this.cmbConnectID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConnectID.FormattingEnabled = true;
            this.cmbConnectID.Name = "cmbConnectID";
            this.cmbConnectID.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbConnectID.Click += new System.EventHandler(this.DocRequiredOccured);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbDisconnectID
            // 
            resources.ApplyResources(this.cmbDisconnectID, "cmbDisconnectID");
            this.cmbDisconnectID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDisconnectID.FormattingEnabled = true;
            this.cmbDisconnectID.Name = "cmbDisconnectID";
            this.cmbDisconnectID.SelectedIndexChanged += new System.EventHandler(this.CmbCtrlSelectedIndexChanged);
            this.cmbDisconnectID.Click += new System.EventHandler(this.DocRequiredOccured);
            // 
            // WfmDtmfPttTemp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbDisconnectID);
            this.Controls.Add(this.cmbConnectID);
            this.Controls.Add(this.cmbPttMode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPttID);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbDuoSysIndex);
            this.Controls.Add(this.label19);
            this.Name = "WfmDtmfPttTemp";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ComboBox cmbDuoSysIndex;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPttID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbPttMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbConnectID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDisconnectID;
    }
}
