/*
 * Shows the DMR settings of the currently selected radio in a form and writes user edits back to
 * it. The load handler copies values from the SRadio into numeric, combo and check box controls
 * whenever the view element changes, and once when the form is shown. StoreViews copies the
 * controls back into MainFrm.CurrRadio, but only when m_isAssign is false and ViewMng is not
 * mid-change. That flag is set in the constructor and cleared after the first load, so values set
 * programmatically are not echoed back. Mouse events on controls open help topics, and Dispose
 * detaches both event subscriptions.
 */
namespace ZENTANIX
{
using System;
using System.Windows.Forms;
using System.Windows.Forms.Components.ComboxUtil;
using ZENTANIX.Dal;
using JCommon;

/// <summary>
/// DMR设置窗体
/// </summary>
public partial class WfmDMRSet: WfmBase
{
    #region INIT
    /// <summary>
    /// m_isAssign is set before InitializeComponent so that any change events raised while the
    /// designer sets initial values reach StoreViews and return without writing.
    /// </summary>
    public WfmDMRSet()
        : base()
    {
        //决定了是否响应参数改变和同步数据请求的变量
        base.m_isAssign = true;
        this.InitializeComponent();

        // Switching the current radio raises this event and refreshes all controls; the matching
        // unsubscribe is in Dispose.
        JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.WfmDMRSet_ViewElementChanged);
        this.Shown += new EventHandler(this.WfmDMRSet_Shown);

        // The combo item lists are built here, before any SetSelectedItem lookup by value; both
        // wait-time combos use the same list builder.
        Glob.ConstructPGcallKeepTime(cmbPGcallKeepTime);
        Glob.ConstructDMRActivateWaitTime(cmbActiveWaitTime);
        Glob.ConstructDMRActivateWaitTime(cmbOASCUWaitTime);
        Glob.ConstructCallKeepTime(cmbCallKeepTime);
        Glob.ConstructTOTTime(cmbTOTTime);
        Glob.Comb.ConstructCombox(this.cmbRMMonitorTime, "RemoteMntTime", false);
        Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(this.m_LangMnt_ViewElementChanged);

        //隐藏不需要用的控件
        label2.Visible = label3.Visible = cmbOASCUWaitTime.Visible = nupdOASCURsendTimes.Visible = false;
        // Hidden controls are still filled by the load handler and read by StoreViews, so they
        // carry the radio's stored values through each save.
        label7.Visible = label8.Visible = this.cmbRMMonitorTime.Visible = chkRmtMonitorDec.Visible = this.cmbPGcallKeepTime.Visible = false;
        chkAlertDec.Visible = false;
    }
     #endregion

    private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
    {
        // Relabels the form for the new language, then rebuilds the RemoteMntTime combo, whose
        // item list is built from its "RemoteMntTime" key.
        ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDMRSet));

        ComboBox[] vArray ={cmbRMMonitorTime };
        Glob.UpdateCombobox(vArray, new string[] { "RemoteMntTime" });
    }

    private void WfmDMRSet_Shown(object sender, EventArgs e)
    {
        // The initial load runs with m_isAssign still true; clearing it first would let change
        // events during the load store half-loaded values.
        this.WfmDMRSet_ViewElementChanged(this, new JCommon.ViewElementChangedEventArgs(MainFrm.CurrRadio));

        base.m_isAssign = false;
    }

    private void WfmDMRSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
    {
        SRadio val = (SRadio)e.Element;

        // Any exception, such as a NumericUpDown rejecting a value outside its Minimum/Maximum, is
        // only printed, and the controls after it keep their previous values.
        try
        {
            nupdActivResendTimes.Value = val.DMR.JiHuoResendTime;
            nupdFormeSendNum.Value = val.DMR.FrontSend;
            nupdOASCURsendTimes.Value = val.DMR.OACResendTime;

            Glob.Comb.SetSelectedItem(cmbCallKeepTime, ComboFieldType.BY_VALUE, val.DMR.CallKeepTime.ToString());
            Glob.Comb.SetSelectedItem(cmbOASCUWaitTime,
                ComboFieldType.BY_VALUE, val.DMR.OACWaitTime.ToString());
            Glob.Comb.SetSelectedItem(cmbRMMonitorTime, ComboFieldType.BY_VALUE, val.DMR.RemoteListen.ToString());
            // cmbPGcallKeepTime is bound to DMR.ToTTime, while cmbTOTTime is bound to
            // BasicSetSpl.TotTime.
            Glob.Comb.SetSelectedItem(cmbPGcallKeepTime, ComboFieldType.BY_VALUE, val.DMR.ToTTime.ToString());
            Glob.Comb.SetSelectedItem(cmbActiveWaitTime, ComboFieldType.BY_VALUE, val.DMR.JiHuoWaitTime.ToString());
            Glob.Comb.SetSelectedItem(cmbTOTTime, ComboFieldType.BY_VALUE, val.BasicSetSpl.TotTime.ToString());

            
            // Each check box maps to one EmRemoteDecType flag read through GetRemoteDec.
            chkActivateDec.Checked = val.DMR.GetRemoteDec(EmRemoteDecType.ACTIVEDEC);
            chkAlertDec.Checked = val.DMR.GetRemoteDec(EmRemoteDecType.ALERTDEC);
            chkCheckDec.Checked = val.DMR.GetRemoteDec(EmRemoteDecType.CHECKDEC);
            chkRmtKillDec.Checked = val.DMR.GetRemoteDec(EmRemoteDecType.REMOTEKILLDEC);
            chkRmtMonitorDec.Checked = val.DMR.GetRemoteDec(EmRemoteDecType.REMOTEMONITORDEC);
            chkTX.Checked = val.DMR.GetRemoteDec(EmRemoteDecType.LOCKTX);
            chkRX.Checked = val.DMR.GetRemoteDec(EmRemoteDecType.LOCKRX);
        }
        catch (Exception ex)
        {
            Glob.Print(ex.Message);
        }
    }

    /// <summary>
    /// vB is reused for every combo; byte.TryParse sets it to 0 on failure, so an empty or
    /// out-of-range selection such as "300" is stored as 0.
    /// </summary>
    private void StoreViews()
    {
        byte vB = 0;
        // Skips writing during construction and the first load (m_isAssign) and while ViewMng is
        // switching elements.
        if ((!m_isAssign) && (!JCommon.ViewMng.GetInstance().IsOnChanging))
        {
            SRadio radio = MainFrm.CurrRadio;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbCallKeepTime), out vB);
            radio.DMR.CallKeepTime = vB;
            // The explicit cast truncates the decimal, e.g. 3.7 becomes 3.
            radio.DMR.FrontSend = (byte)nupdFormeSendNum.Value;
            radio.DMR.JiHuoResendTime = (byte)nupdActivResendTimes.Value;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbActiveWaitTime),out  vB);
            radio.DMR.JiHuoWaitTime = vB;
            radio.DMR.OACResendTime = (byte)nupdOASCURsendTimes.Value;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbOASCUWaitTime), out vB);
            radio.DMR.OACWaitTime = vB;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbRMMonitorTime), out vB);
            radio.DMR.RemoteListen = vB;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPGcallKeepTime), out vB);
            radio.DMR.ToTTime = vB;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbTOTTime), out vB);
            radio.BasicSetSpl.TotTime = vB;


            radio.DMR.SetRemoteDec(EmRemoteDecType.ALERTDEC, chkAlertDec.Checked);
            radio.DMR.SetRemoteDec(EmRemoteDecType.CHECKDEC, chkCheckDec.Checked);
            radio.DMR.SetRemoteDec(EmRemoteDecType.ACTIVEDEC, chkActivateDec.Checked);
            radio.DMR.SetRemoteDec(EmRemoteDecType.REMOTEKILLDEC, chkRmtKillDec.Checked);
            radio.DMR.SetRemoteDec(EmRemoteDecType.REMOTEMONITORDEC, chkRmtMonitorDec.Checked);
            radio.DMR.SetRemoteDec(EmRemoteDecType.LOCKRX, chkRX.Checked);
            radio.DMR.SetRemoteDec(EmRemoteDecType.LOCKTX, chkTX.Checked);
            // The edited radio is assigned back through the property so the change goes through
            // CurrRadio's setter.
            MainFrm.CurrRadio = radio;
        }
    }

    #region Event
    private void NupdCtrlValueChanged(object sender, EventArgs e)
    {
        StoreViews();
    }

    private void ChkCtrlCheckedChanged(object sender, EventArgs e)
    {
        StoreViews();
    }


    /// <summary>
    /// Maps the control under the mouse to a help topic ID; a sender not listed here passes the
    /// unset ID to ShowHelp.
    /// </summary>
    private void DocRequireOccured(object sender, MouseEventArgs e)
    {
        string strTopID = "";
        if (sender == cmbActiveWaitTime)
        {
            strTopID = "ACTIVATEWAITE";
        }
        else if (sender == cmbCallKeepTime)
        {
            strTopID = "CALLKEEPTIME";
        }
        else if (sender == cmbOASCUWaitTime)
        {
            strTopID = "OACSUWAITTIME";
        }
        else if (sender == cmbRMMonitorTime)
        {
            strTopID = "REMOTELISTEN";
        }
        else if (sender == cmbPGcallKeepTime)
        {
            strTopID = "PGCALLKeepTime";
        }
        else if (sender == chkActivateDec)
        {
            strTopID = "INTERPHONEACTIVATE";
        }
        else if (sender == chkAlertDec)
        {
            strTopID = "INTERPHONEACTIVATE2";
        }
        else if (sender == chkCheckDec)
        {
            strTopID = "INTERPHONE";
        }
        else if (sender == chkRmtKillDec)
        {
            strTopID = "YAODIEDMR";
        }
        else if (sender == chkRmtMonitorDec)
        {
            strTopID = "REMOTELISTENCODE";
        }
        else if (sender == this.nupdActivResendTimes)
        {
            strTopID = "ACTIVATERESEND";
        }
        else if (sender == this.nupdFormeSendNum)
        {
            strTopID = "PIONEER";
        }
        else if (sender == this.nupdOASCURsendTimes)
        {
            strTopID = "OACSURESEND";
        }
        else if (this.chkTX == sender)
        {
            strTopID = "DisableTX";
        }
        else if (this.chkRX == sender)
        {
            strTopID = "DisableRX";
        }

        Glob.ShowHelp(strTopID);
    }
    #endregion

    private void label3_Click(object sender, EventArgs e)
    {

    }

    private void label2_Click(object sender, EventArgs e)
    {

    }

    private void WfmDMRSet_Load(object sender, EventArgs e)
    {
    }
    #region IDisposable Members
    /// <summary>
    /// Removing with a new delegate works because delegate equality compares target and method;
    /// without it the singletons would keep calling this disposed form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        JCommon.ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.WfmDMRSet_ViewElementChanged);
        Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(this.m_LangMnt_ViewElementChanged);
        // Tells MainFrm, by this form's Name, to release its reference before the components are
        // disposed.
        MainFrm.ReleaseObj(this.Name);
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
}//end class
}//end namespace
