namespace ZENTANIX
{
    partial class WfmBasInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
       

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmBasInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSeriesNum = new System.Windows.Forms.TextBox();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.txtCPSVer = new System.Windows.Forms.TextBox();
            this.txtSoftVer = new System.Windows.Forms.TextBox();
            this.txtHardVer = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtFactoryID = new System.Windows.Forms.TextBox();
            this.cmbFreqRange = new System.Windows.Forms.ComboBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.panelCtrl = new System.Windows.Forms.Panel();
            this.panelCtrl.SuspendLayout();
            this.SuspendLayout();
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
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtSeriesNum
            // 
            resources.ApplyResources(this.txtSeriesNum, "txtSeriesNum");
            this.txtSeriesNum.Name = "txtSeriesNum";
            this.txtSeriesNum.ReadOnly = true;
            this.txtSeriesNum.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtSeriesNum.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtModel
            // 
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            this.txtModel.ReadOnly = true;
            this.txtModel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtModel.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtCPSVer
            // 
            resources.ApplyResources(this.txtCPSVer, "txtCPSVer");
            this.txtCPSVer.Name = "txtCPSVer";
            this.txtCPSVer.ReadOnly = true;
            this.txtCPSVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtCPSVer.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtSoftVer
            // 
            resources.ApplyResources(this.txtSoftVer, "txtSoftVer");
            this.txtSoftVer.Name = "txtSoftVer";
            this.txtSoftVer.ReadOnly = true;
            this.txtSoftVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtSoftVer.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // txtHardVer
            // 
            resources.ApplyResources(this.txtHardVer, "txtHardVer");
            this.txtHardVer.Name = "txtHardVer";
            this.txtHardVer.ReadOnly = true;
            this.txtHardVer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtHardVer.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtFactoryID
            // 
            resources.ApplyResources(this.txtFactoryID, "txtFactoryID");
            this.txtFactoryID.Name = "txtFactoryID";
            this.txtFactoryID.ReadOnly = true;
            this.txtFactoryID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredTrigged);
            this.txtFactoryID.TextChanged += new System.EventHandler(this.InputTextChanged);
            // 
            // cmbFreqRange
            // 
            resources.ApplyResources(this.cmbFreqRange, "cmbFreqRange");
            this.cmbFreqRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFreqRange.FormattingEnabled = true;
            this.cmbFreqRange.Name = "cmbFreqRange";
            this.cmbFreqRange.SelectedIndexChanged += new System.EventHandler(this.InputTextChanged);
            this.cmbFreqRange.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbFreqRange_MouseClick);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            resources.ApplyResources(this.btnWrite, "btnWrite");
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // panelCtrl
            // 
            resources.ApplyResources(this.panelCtrl, "panelCtrl");
            this.panelCtrl.Controls.Add(this.txtFactoryID);
            this.panelCtrl.Controls.Add(this.label1);
            this.panelCtrl.Controls.Add(this.label3);
            this.panelCtrl.Controls.Add(this.cmbFreqRange);
            this.panelCtrl.Controls.Add(this.label7);
            this.panelCtrl.Controls.Add(this.txtHardVer);
            this.panelCtrl.Controls.Add(this.label4);
            this.panelCtrl.Controls.Add(this.txtSoftVer);
            this.panelCtrl.Controls.Add(this.label5);
            this.panelCtrl.Controls.Add(this.txtCPSVer);
            this.panelCtrl.Controls.Add(this.label6);
            this.panelCtrl.Controls.Add(this.label8);
            this.panelCtrl.Controls.Add(this.txtModel);
            this.panelCtrl.Controls.Add(this.txtSeriesNum);
            this.panelCtrl.Name = "panelCtrl";
            // 
            // WfmBasInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCtrl);
            this.Controls.Add(this.btnWrite);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.label2);
            this.Name = "WfmBasInfo";
            this.ShowIcon = false;
            this.panelCtrl.ResumeLayout(false);
            this.panelCtrl.PerformLayout();
            this.ResumeLayout(false);

        }
      
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSeriesNum;
        private System.Windows.Forms.TextBox txtModel;
        private System.Windows.Forms.TextBox txtCPSVer;
        private System.Windows.Forms.TextBox txtSoftVer;
        private System.Windows.Forms.TextBox txtHardVer;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFactoryID;
        private System.Windows.Forms.ComboBox cmbFreqRange;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelCtrl;

        #endregion
    }
}
