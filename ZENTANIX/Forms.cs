// Missing ZENTANIX forms and helpers (namespace ZENTANIX / ZENTANIX.Properties), pruned to what the
// built set (PLAN.md) uses. Callers cited as <file>:<line> of the repo.
// Forms derive from Form (callers use Form members only; sibling editors in the tree derive from WfmBase).
using System;
using System.Windows.Forms;
using ZENTANIX.Dal;
using ZENTANIX.Pol.RW;

namespace ZENTANIX.Properties
{
    // Properties/Resources.resx accessor; only the icon "fm" is used.
    internal class Resources // PrintRadio.cs:40
    {
        internal static System.Drawing.Icon fm { get { throw new NotImplementedException(); } } // PrintRadio.cs:40; MDI child icon
    }
}

namespace ZENTANIX
{
    // Language switch: set CurrentUICulture, re-apply formType's .resx to form, its controls and menu items.
    public static class ChangLanguage // WfmMenuSet.cs:22
    {
        public static void SetLang(string lang, Form form, Type formType) { throw new NotImplementedException(); } // WfmMenuSet.cs:22; "zh-CN" / "en-US"
    }

    // Persistent user settings (new Cfg() loads).
    public class Cfg // MainFrm.cs:149
    {
        public string Lang { get; set; } // MainFrm.cs:150; "" on first run
        public void Save() { throw new NotImplementedException(); } // MainFrm.cs:153
    }

    // Extra member of the in-tree WfmBase (003 source_1/ZENTANIX_OnlyRead/WfmBase.cs has only m_isAssign).
    public partial class WfmBase // WfmMenuSet.cs:9
    {
        protected ErrorProvider UIError = new ErrorProvider(); // WfmDmrEncrypt.cs:90; Clear(), SetError(ctrl, msg)
    }

    // Extra member of WfmAnalog (= renamed 003 WfmChanel): raise with new ChanChangedEventArgs(1) when cmbChType turns digital
    // (WfmChanel.cs:434-450 only toggles group boxes today; cf. WfmDigit.cs:457).
    public partial class WfmAnalog // MainFrm.cs:63
    {
        public event EventHandler<ChanChangedEventArgs> ChannelChanged; // MainFrm.cs:133; += / -= in MainFrm
    }

    // Password prompt; ShowDialog == OK then PwdResut is checked.
    public class WfmPwdInput : Form // MainFrm.cs:1291
    {
        public int PasswdLength { get; set; } // MainFrm.cs:1292; set: 6 or 10
        public bool OnlyDigit { get; set; } // MainFrm.cs:1293; set
        public string PwdResut { get; } // MainFrm.cs:1296; read (sic)
    }

    // Modal read/write-radio progress that runs the Pol.RW transfer itself; ShowDialog == OK when done.
    public class ProgressForm : Form // MainFrm.cs:62
    {
        public void SetTitle(string title) { throw new NotImplementedException(); } // MainFrm.cs:1314
        public void SetOptype(EnumOperRadio op) { throw new NotImplementedException(); } // MainFrm.cs:1316; Read / Write
        public SRadio StruRadio { get; set; } // MainFrm.cs:1327; set before Write, read after Read
        public RWRsp OperateResult { get; } // MainFrm.cs:1323; .Result == ReadMemResultType.ReadSucc
    }

    // Zone-name dialog; ShowDialog == OK means take ZoneName.
    public class AddEditZone : Form // MainFrm.cs:1527
    {
        public AddEditZone(EditType t) { throw new NotImplementedException(); } // MainFrm.cs:1527; ADD / EDIT
        public string ZoneName { get; set; } // MainFrm.cs:1531; prefilled for EDIT
    }

    // DTMF-code dialog (digits, <= 20); ShowDialog == OK means take DTMFCode.
    public class AddDtmfCode : Form // WfmDTMFCodeSeq.cs:102
    {
        public AddDtmfCode(EditType t) { throw new NotImplementedException(); } // WfmDTMFCodeSeq.cs:102
        public string DTMFCode { get; set; } // WfmDTMFCodeSeq.cs:105
    }

    // Modal dialogs opened with new X().ShowDialog(this); no members used.
    public class About : Form { } // MainFrm.cs:1249; about box
    public class SetComm : Form { } // MainFrm.cs:1511; serial-port settings
    public class WfmSetLanguage : Form { } // MainFrm.cs:1975; should call Glob.StartForm.ChangeLanguage(..)
    public class WfmReadWritePara : Form { } // MainFrm.cs:1872; raw parameter read/write (menu hidden)
    public class Form1 : Form { } // MainFrm.cs:2052; "print memory" (menu hidden)

    // Editors opened by MainFrm.OpenWfm / embedded in WfmDTMFOne tab pages; no members used.
    public class WfmRemoteCtrl : Form { } // PrintRadio.cs:539; remote kill/activate/monitor; must be a Form (MainFrm.cs:428); PrintRadio reads its resx label1-4, label8
    public class WfmDtmfSys : Form { } // PrintRadio.cs:572; DTMF system settings; PrintRadio reads its resx tpage1-4, chkSlideTone_1, label1-12
    public class WfmPttNewTemplate : Form { } // WfmDTMFOne.cs:11; PTT DTMF template (look-alike: WfmDtmfPttTemp)
}
