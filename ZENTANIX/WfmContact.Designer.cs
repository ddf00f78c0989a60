using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZENTANIX
{
    partial class WfmContact
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmContact));
            this.txtContactName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCallID = new System.Windows.Forms.TextBox();
            this.lblContactType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtContactName
            // 
            resources.ApplyResources(this.txtContactName, "txtContactName");
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Click += new System.EventHandler(this.DocRequiredOccured);
            this.txtContactName.TextChanged += new System.EventHandler(this.TxtCtrlTextChanged);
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
            // txtCallID
            // 
            resources.ApplyResources(this.txtCallID, "txtCallID");
            this.txtCallID.Name = "txtCallID";
            this.txtCallID.Click += new System.EventHandler(this.DocRequiredOccured);
            this.txtCallID.TextChanged += new System.EventHandler(this.TxtCtrlTextChanged);
            // 
            // lblContactType
            // 
            resources.ApplyResources(this.lblContactType, "lblContactType");
            this.lblContactType.Name = "lblContactType";
            // 
            // WfmContact
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblContactType);
            this.Controls.Add(this.txtCallID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtContactName);
            this.Controls.Add(this.label1);
            this.Name = "WfmContact";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox txtContactName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCallID;
        private System.Windows.Forms.Label lblContactType;
    }
}
