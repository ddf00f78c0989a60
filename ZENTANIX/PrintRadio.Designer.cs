namespace ZENTANIX
{
    partial class PrintRadio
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintRadio));
            this.chkChannel = new System.Windows.Forms.CheckBox();
            this.chkGeneralSet = new System.Windows.Forms.CheckBox();
            this.chkBtnSet = new System.Windows.Forms.CheckBox();
            this.chkProduct = new System.Windows.Forms.CheckBox();
            this.chkUrgAlarm = new System.Windows.Forms.CheckBox();
            this.chkScanlist = new System.Windows.Forms.CheckBox();
            this.chkEnhancedEncrypt = new System.Windows.Forms.CheckBox();
            this.chkDmrMsg = new System.Windows.Forms.CheckBox();
            this.chkRemoteCtrl = new System.Windows.Forms.CheckBox();
            this.chkDTMF = new System.Windows.Forms.CheckBox();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.previewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintTest = new System.Windows.Forms.Button();
            this.btnUnSelectAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // chkChannel
            resources.ApplyResources(this.chkChannel, "chkChannel");
            this.chkChannel.Checked = true;
            this.chkChannel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkChannel.Name = "chkChannel";
            this.chkChannel.UseVisualStyleBackColor = true;
            // chkGeneralSet
            resources.ApplyResources(this.chkGeneralSet, "chkGeneralSet");
            this.chkGeneralSet.Checked = true;
            this.chkGeneralSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGeneralSet.Name = "chkGeneralSet";
            this.chkGeneralSet.UseVisualStyleBackColor = true;
            // chkBtnSet
            resources.ApplyResources(this.chkBtnSet, "chkBtnSet");
            this.chkBtnSet.Checked = true;
            this.chkBtnSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtnSet.Name = "chkBtnSet";
            this.chkBtnSet.UseVisualStyleBackColor = true;
            // chkProduct
            resources.ApplyResources(this.chkProduct, "chkProduct");
            this.chkProduct.Checked = true;
            this.chkProduct.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkProduct.Name = "chkProduct";
            this.chkProduct.UseVisualStyleBackColor = true;
            // chkUrgAlarm
            resources.ApplyResources(this.chkUrgAlarm, "chkUrgAlarm");
            this.chkUrgAlarm.Name = "chkUrgAlarm";
            this.chkUrgAlarm.UseVisualStyleBackColor = true;
            // chkScanlist
            resources.ApplyResources(this.chkScanlist, "chkScanlist");
            this.chkScanlist.Checked = true;
            this.chkScanlist.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkScanlist.Name = "chkScanlist";
            this.chkScanlist.UseVisualStyleBackColor = true;
            // chkEnhancedEncrypt
            resources.ApplyResources(this.chkEnhancedEncrypt, "chkEnhancedEncrypt");
            this.chkEnhancedEncrypt.Checked = true;
            this.chkEnhancedEncrypt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnhancedEncrypt.Name = "chkEnhancedEncrypt";
            this.chkEnhancedEncrypt.UseVisualStyleBackColor = true;
            // chkDmrMsg
            resources.ApplyResources(this.chkDmrMsg, "chkDmrMsg");
            this.chkDmrMsg.Checked = true;
            this.chkDmrMsg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDmrMsg.Name = "chkDmrMsg";
            this.chkDmrMsg.UseVisualStyleBackColor = true;
            // chkRemoteCtrl
            resources.ApplyResources(this.chkRemoteCtrl, "chkRemoteCtrl");
            this.chkRemoteCtrl.Checked = true;
            this.chkRemoteCtrl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRemoteCtrl.Name = "chkRemoteCtrl";
            this.chkRemoteCtrl.UseVisualStyleBackColor = true;
            // chkDTMF
            resources.ApplyResources(this.chkDTMF, "chkDTMF");
            this.chkDTMF.Checked = true;
            this.chkDTMF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDTMF.Name = "chkDTMF";
            this.chkDTMF.UseVisualStyleBackColor = true;
            // btnPrintPreview
            resources.ApplyResources(this.btnPrintPreview, "btnPrintPreview");
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // btnCancel
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // printDialog1
            this.printDialog1.UseEXDialog = true;
            // printDoc
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // previewDialog
            resources.ApplyResources(this.previewDialog, "previewDialog");
            this.previewDialog.Name = "printPreviewDialog1";
            // btnPrint
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // btnPrintTest
            resources.ApplyResources(this.btnPrintTest, "btnPrintTest");
            this.btnPrintTest.Name = "btnPrintTest";
            this.btnPrintTest.UseVisualStyleBackColor = true;
            this.btnPrintTest.Click += new System.EventHandler(this.btnPrintTest_Click);
            // btnUnSelectAll
            resources.ApplyResources(this.btnUnSelectAll, "btnUnSelectAll");
            this.btnUnSelectAll.Name = "btnUnSelectAll";
            this.btnUnSelectAll.UseVisualStyleBackColor = true;
            this.btnUnSelectAll.Click += new System.EventHandler(this.btnUnSelectAll_Click);
            // btnSelectAll
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // PrintRadio
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPrintTest);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnUnSelectAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Controls.Add(this.chkBtnSet);
            this.Controls.Add(this.chkGeneralSet);
            this.Controls.Add(this.chkProduct);
            this.Controls.Add(this.chkDTMF);
            this.Controls.Add(this.chkRemoteCtrl);
            this.Controls.Add(this.chkDmrMsg);
            this.Controls.Add(this.chkEnhancedEncrypt);
            this.Controls.Add(this.chkScanlist);
            this.Controls.Add(this.chkUrgAlarm);
            this.Controls.Add(this.chkChannel);
            this.Name = "PrintRadio";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkChannel;
        private System.Windows.Forms.CheckBox chkGeneralSet;
        private System.Windows.Forms.CheckBox chkBtnSet;
        private System.Windows.Forms.CheckBox chkProduct;
        private System.Windows.Forms.CheckBox chkUrgAlarm;
        private System.Windows.Forms.CheckBox chkScanlist;
        private System.Windows.Forms.CheckBox chkEnhancedEncrypt;
        private System.Windows.Forms.CheckBox chkDmrMsg;
        private System.Windows.Forms.CheckBox chkRemoteCtrl;
        private System.Windows.Forms.CheckBox chkDTMF;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Windows.Forms.PrintPreviewDialog previewDialog;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintTest;
        private System.Windows.Forms.Button btnUnSelectAll;
        private System.Windows.Forms.Button btnSelectAll;
    }
}
