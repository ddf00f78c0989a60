namespace ZENTANIX
{
    partial class WfmZoneSummary
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmZoneSummary));
            this.pl1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtZoneName = new System.Windows.Forms.TextBox();
            this.lblSelectZone = new System.Windows.Forms.Label();
            this.cmbZones = new System.Windows.Forms.ComboBox();
            this.btnEditChannel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pl1
            // 
            resources.ApplyResources(this.pl1, "pl1");
            this.pl1.Name = "pl1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtZoneName
            // 
            resources.ApplyResources(this.txtZoneName, "txtZoneName");
            this.txtZoneName.Name = "txtZoneName";
            this.txtZoneName.ReadOnly = true;
            // 
            // lblSelectZone
            // 
            resources.ApplyResources(this.lblSelectZone, "lblSelectZone");
            this.lblSelectZone.Name = "lblSelectZone";
            // 
            // cmbZones
            // 
            this.cmbZones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZones.FormattingEnabled = true;
            resources.ApplyResources(this.cmbZones, "cmbZones");
            this.cmbZones.Name = "cmbZones";
            // 
            // btnEditChannel
            // 
            resources.ApplyResources(this.btnEditChannel, "btnEditChannel");
            this.btnEditChannel.Name = "btnEditChannel";
            this.btnEditChannel.UseVisualStyleBackColor = true;
            this.btnEditChannel.Click += new System.EventHandler(this.btnEditChannel_Click);
            // 
            // WfmZoneSummary
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnEditChannel);
            this.Controls.Add(this.cmbZones);
            this.Controls.Add(this.lblSelectZone);
            this.Controls.Add(this.txtZoneName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pl1);
            this.Name = "WfmZoneSummary";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtZoneName;
        private System.Windows.Forms.Label lblSelectZone;
        private System.Windows.Forms.ComboBox cmbZones;
        private System.Windows.Forms.Button btnEditChannel;
    }
}
