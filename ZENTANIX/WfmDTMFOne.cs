/*
 * Hosts three sub-forms (system, code sequence and PTT settings) in the tabs of one tab control,
 * turning each into a borderless, non-top-level child docked to fill its page. The PTT page is
 * bound to the first PttDTMF entry of MainFrm.CurrRadio, and the form follows language changes
 * until it is disposed.
 */
using System.Windows.Forms;
using JCommon;
using System.ComponentModel;

namespace ZENTANIX
{
    public class WfmDTMFOne : Form
    {
        private WfmDtmfSys dtmfSys;
        private WfmDTMFCodeSeq  dtmfCode;
        private WfmDtmfPttTemp pttTemp;

        public WfmDTMFOne()
        {

            InitializeComponent();
            // Runs after InitializeComponent, so this fixed 888x518 size overrides any size the
            // resources applied.
            this.Size = new System.Drawing.Size(888, 518);


            dtmfSys = new WfmDtmfSys();
            dtmfCode = new WfmDTMFCodeSeq ();
            pttTemp = new WfmDtmfPttTemp();

            // Must come before the Controls.Add calls below, because WinForms refuses to add a
            // form to a control collection while its TopLevel is still true.
            SetsControlStyle(dtmfSys);
            SetsControlStyle(dtmfCode);
            SetsControlStyle(pttTemp);
            
            pageDTMFCode.Controls.Add(dtmfCode);
            pageSys.Controls.Add(dtmfSys);
            pagePttCode.Controls.Add(pttTemp);
            pttTemp.SetMnt(new TreeNode() { Name = "nd2_PttTemp_1" });
            pttTemp.SetPttTemp(MainFrm.CurrRadio.PttDTMF[0]);
            
            // Embedded forms stay hidden after being added to a page until Visible is set, so all
            // three are switched on here in one chained assignment.
            this.pttTemp.Visible = 
            this.dtmfSys.Visible =  
            this.dtmfCode.Visible = true;

            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDTMFOne));
        }

        private void SetsControlStyle(Form frm)
        {
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.TopLevel = false;
            frm.Dock = DockStyle.Fill;
        }

        #region dispose
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing from the shared Glob.m_LangMnt event first keeps it from holding this
            // form and calling into it after disposal.
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region component designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmDTMFOne));
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.pageSys = new System.Windows.Forms.TabPage();
            this.pageDTMFCode = new System.Windows.Forms.TabPage();
            this.pagePttCode = new System.Windows.Forms.TabPage();
            this.tabCtrl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCtrl
            // 
            resources.ApplyResources(this.tabCtrl, "tabCtrl");
            this.tabCtrl.Controls.Add(this.pageSys);
            this.tabCtrl.Controls.Add(this.pageDTMFCode);
            this.tabCtrl.Controls.Add(this.pagePttCode);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            // 
            // pageSys
            // 
            resources.ApplyResources(this.pageSys, "pageSys");
            this.pageSys.Name = "pageSys";
            this.pageSys.UseVisualStyleBackColor = true;
            // 
            // pageDTMFCode
            // 
            resources.ApplyResources(this.pageDTMFCode, "pageDTMFCode");
            this.pageDTMFCode.Name = "pageDTMFCode";
            this.pageDTMFCode.UseVisualStyleBackColor = true;
            // 
            // pagePttCode
            // 
            resources.ApplyResources(this.pagePttCode, "pagePttCode");
            this.pagePttCode.Name = "pagePttCode";
            this.pagePttCode.UseVisualStyleBackColor = true;
            // 
            // WfmDTMFOne
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabCtrl);
            this.Name = "WfmDTMFOne";
            this.tabCtrl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region private
        private System.Windows.Forms.TabControl tabCtrl;
        private System.Windows.Forms.TabPage pageSys;
        private System.Windows.Forms.TabPage pageDTMFCode;
        private System.Windows.Forms.TabPage pagePttCode;

        private IContainer components;
        #endregion
    }


}
