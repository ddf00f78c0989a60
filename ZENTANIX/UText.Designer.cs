namespace ZENTANIX {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UText {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UText() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENTANIX.UText", typeof(UText).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string CA_ACALL {
            get {
                return ResourceManager.GetString("CA_ACALL", resourceCulture);
            }
        }
        internal static string CA_DoublePlex {
            get {
                return ResourceManager.GetString("CA_DoublePlex", resourceCulture);
            }
        }
        internal static string CA_GCALL {
            get {
                return ResourceManager.GetString("CA_GCALL", resourceCulture);
            }
        }
        internal static string CA_SCALL {
            get {
                return ResourceManager.GetString("CA_SCALL", resourceCulture);
            }
        }
        internal static string GR_AccessWay {
            get {
                return ResourceManager.GetString("GR_AccessWay", resourceCulture);
            }
        }
        internal static string GR_AlarmACK {
            get {
                return ResourceManager.GetString("GR_AlarmACK", resourceCulture);
            }
        }
        internal static string GR_AnalogCH {
            get {
                return ResourceManager.GetString("GR_AnalogCH", resourceCulture);
            }
        }
        internal static string GR_BandWidth {
            get {
                return ResourceManager.GetString("GR_BandWidth", resourceCulture);
            }
        }
        internal static string GR_Call {
            get {
                return ResourceManager.GetString("GR_Call", resourceCulture);
            }
        }
        internal static string GR_CallMsg {
            get {
                return ResourceManager.GetString("GR_CallMsg", resourceCulture);
            }
        }
        internal static string GR_CallType {
            get {
                return ResourceManager.GetString("GR_CallType", resourceCulture);
            }
        }
        internal static string GR_CCode {
            get {
                return ResourceManager.GetString("GR_CCode", resourceCulture);
            }
        }
        internal static string GR_CHName {
            get {
                return ResourceManager.GetString("GR_CHName", resourceCulture);
            }
        }
        internal static string GR_CHType {
            get {
                return ResourceManager.GetString("GR_CHType", resourceCulture);
            }
        }
        internal static string GR_Contact {
            get {
                return ResourceManager.GetString("GR_Contact", resourceCulture);
            }
        }
        internal static string GR_DigitCH {
            get {
                return ResourceManager.GetString("GR_DigitCH", resourceCulture);
            }
        }
        internal static string GR_GroupList {
            get {
                return ResourceManager.GetString("GR_GroupList", resourceCulture);
            }
        }
        internal static string GR_ID {
            get {
                return ResourceManager.GetString("GR_ID", resourceCulture);
            }
        }
        internal static string GR_IsAlarm {
            get {
                return ResourceManager.GetString("GR_IsAlarm", resourceCulture);
            }
        }
        internal static string GR_Mode {
            get {
                return ResourceManager.GetString("GR_Mode", resourceCulture);
            }
        }
        internal static string GR_PCallType {
            get {
                return ResourceManager.GetString("GR_PCallType", resourceCulture);
            }
        }
        internal static string GR_Power {
            get {
                return ResourceManager.GetString("GR_Power", resourceCulture);
            }
        }
        internal static string GR_RXCDCSS {
            get {
                return ResourceManager.GetString("GR_RXCDCSS", resourceCulture);
            }
        }
        internal static string GR_RXCTCSS {
            get {
                return ResourceManager.GetString("GR_RXCTCSS", resourceCulture);
            }
        }
        internal static string GR_RXFreq {
            get {
                return ResourceManager.GetString("GR_RXFreq", resourceCulture);
            }
        }
        internal static string GR_SQL {
            get {
                return ResourceManager.GetString("GR_SQL", resourceCulture);
            }
        }
        internal static string GR_TXCDCSS {
            get {
                return ResourceManager.GetString("GR_TXCDCSS", resourceCulture);
            }
        }
        internal static string GR_TXCTCSS {
            get {
                return ResourceManager.GetString("GR_TXCTCSS", resourceCulture);
            }
        }
        internal static string GR_TxFreq {
            get {
                return ResourceManager.GetString("GR_TxFreq", resourceCulture);
            }
        }
        internal static string GR_TxSQL {
            get {
                return ResourceManager.GetString("GR_TxSQL", resourceCulture);
            }
        }
        internal static string GR_TxtMsg {
            get {
                return ResourceManager.GetString("GR_TxtMsg", resourceCulture);
            }
        }
        internal static string GR_UrgCall {
            get {
                return ResourceManager.GetString("GR_UrgCall", resourceCulture);
            }
        }
        internal static string GR_UrgSys {
            get {
                return ResourceManager.GetString("GR_UrgSys", resourceCulture);
            }
        }
        internal static string GR_ZJSlot {
            get {
                return ResourceManager.GetString("GR_ZJSlot", resourceCulture);
            }
        }
        internal static string MaxChannelOfScanList {
            get {
                return ResourceManager.GetString("MaxChannelOfScanList", resourceCulture);
            }
        }
        internal static string nd_publicMenu {
            get {
                return ResourceManager.GetString("nd_publicMenu", resourceCulture);
            }
        }
        internal static string nd0 {
            get {
                return ResourceManager.GetString("nd0", resourceCulture);
            }
        }
        internal static string nd1_AlarmSys {
            get {
                return ResourceManager.GetString("nd1_AlarmSys", resourceCulture);
            }
        }
        internal static string nd1_BtnKey {
            get {
                return ResourceManager.GetString("nd1_BtnKey", resourceCulture);
            }
        }
        internal static string nd1_ContactList {
            get {
                return ResourceManager.GetString("nd1_ContactList", resourceCulture);
            }
        }
        internal static string nd1_DefMsg {
            get {
                return ResourceManager.GetString("nd1_DefMsg", resourceCulture);
            }
        }
        internal static string nd1_Device {
            get {
                return ResourceManager.GetString("nd1_Device", resourceCulture);
            }
        }
        internal static string nd1_DMR {
            get {
                return ResourceManager.GetString("nd1_DMR", resourceCulture);
            }
        }
        internal static string nd1_DmrBSSet {
            get {
                return ResourceManager.GetString("nd1_DmrBSSet", resourceCulture);
            }
        }
        internal static string nd1_DMREncrypt {
            get {
                return ResourceManager.GetString("nd1_DMREncrypt", resourceCulture);
            }
        }
        internal static string nd1_DTMFMenu {
            get {
                return ResourceManager.GetString("nd1_DTMFMenu", resourceCulture);
            }
        }
        internal static string nd1_GroupList {
            get {
                return ResourceManager.GetString("nd1_GroupList", resourceCulture);
            }
        }
        internal static string nd1_MenuBasSet {
            get {
                return ResourceManager.GetString("nd1_MenuBasSet", resourceCulture);
            }
        }
        internal static string nd1_ScanRoot {
            get {
                return ResourceManager.GetString("nd1_ScanRoot", resourceCulture);
            }
        }
        internal static string nd1_Zone {
            get {
                return ResourceManager.GetString("nd1_Zone", resourceCulture);
            }
        }
        internal static string nd2_AlertTone {
            get {
                return ResourceManager.GetString("nd2_AlertTone", resourceCulture);
            }
        }
        internal static string nd2_BaseInfo {
            get {
                return ResourceManager.GetString("nd2_BaseInfo", resourceCulture);
            }
        }
        internal static string nd2_BaseSet {
            get {
                return ResourceManager.GetString("nd2_BaseSet", resourceCulture);
            }
        }
        internal static string nd2_BtnKeySet {
            get {
                return ResourceManager.GetString("nd2_BtnKeySet", resourceCulture);
            }
        }
        internal static string nd2_DigContact {
            get {
                return ResourceManager.GetString("nd2_DigContact", resourceCulture);
            }
        }
        internal static string nd2_DigGroupList {
            get {
                return ResourceManager.GetString("nd2_DigGroupList", resourceCulture);
            }
        }
        internal static string nd2_DTMFCodesSeq {
            get {
                return ResourceManager.GetString("nd2_DTMFCodesSeq", resourceCulture);
            }
        }
        internal static string nd2_DTMFListRT {
            get {
                return ResourceManager.GetString("nd2_DTMFListRT", resourceCulture);
            }
        }
        internal static string nd2_DTMFSys {
            get {
                return ResourceManager.GetString("nd2_DTMFSys", resourceCulture);
            }
        }
        internal static string nd2_EncryptSet {
            get {
                return ResourceManager.GetString("nd2_EncryptSet", resourceCulture);
            }
        }
        internal static string nd2_menuSet {
            get {
                return ResourceManager.GetString("nd2_menuSet", resourceCulture);
            }
        }
        internal static string nd2_PTTCode {
            get {
                return ResourceManager.GetString("nd2_PTTCode", resourceCulture);
            }
        }
        internal static string nd2_RemoteCtrl {
            get {
                return ResourceManager.GetString("nd2_RemoteCtrl", resourceCulture);
            }
        }
        internal static string UI_ACall {
            get {
                return ResourceManager.GetString("UI_ACall", resourceCulture);
            }
        }
        internal static string UI_Add {
            get {
                return ResourceManager.GetString("UI_Add", resourceCulture);
            }
        }
        internal static string UI_AddGrouplist {
            get {
                return ResourceManager.GetString("UI_AddGrouplist", resourceCulture);
            }
        }
        internal static string UI_AddPTTCode {
            get {
                return ResourceManager.GetString("UI_AddPTTCode", resourceCulture);
            }
        }
        internal static string UI_AddZone {
            get {
                return ResourceManager.GetString("UI_AddZone", resourceCulture);
            }
        }
        internal static string UI_Delete {
            get {
                return ResourceManager.GetString("UI_Delete", resourceCulture);
            }
        }
        internal static string UI_DMREncryptKey {
            get {
                return ResourceManager.GetString("UI_DMREncryptKey", resourceCulture);
            }
        }
        internal static string UI_DoublePlex {
            get {
                return ResourceManager.GetString("UI_DoublePlex", resourceCulture);
            }
        }
        internal static string UI_DTMFCode {
            get {
                return ResourceManager.GetString("UI_DTMFCode", resourceCulture);
            }
        }
        internal static string UI_GCall {
            get {
                return ResourceManager.GetString("UI_GCall", resourceCulture);
            }
        }
        internal static string UI_GroupList {
            get {
                return ResourceManager.GetString("UI_GroupList", resourceCulture);
            }
        }
        internal static string UI_NoAddrCall {
            get {
                return ResourceManager.GetString("UI_NoAddrCall", resourceCulture);
            }
        }
        internal static string UI_PCall {
            get {
                return ResourceManager.GetString("UI_PCall", resourceCulture);
            }
        }
        internal static string UI_PTTCode {
            get {
                return ResourceManager.GetString("UI_PTTCode", resourceCulture);
            }
        }
        internal static string UI_ReadCPS {
            get {
                return ResourceManager.GetString("UI_ReadCPS", resourceCulture);
            }
        }
        internal static string UI_ReadFail {
            get {
                return ResourceManager.GetString("UI_ReadFail", resourceCulture);
            }
        }
        internal static string UI_ReadSucc {
            get {
                return ResourceManager.GetString("UI_ReadSucc", resourceCulture);
            }
        }
        internal static string UI_Rename {
            get {
                return ResourceManager.GetString("UI_Rename", resourceCulture);
            }
        }
        internal static string UI_ScanName {
            get {
                return ResourceManager.GetString("UI_ScanName", resourceCulture);
            }
        }
        internal static string UI_UrgSystem {
            get {
                return ResourceManager.GetString("UI_UrgSystem", resourceCulture);
            }
        }
        internal static string UM_EncryptKey {
            get {
                return ResourceManager.GetString("UM_EncryptKey", resourceCulture);
            }
        }
        internal static string UM_ID {
            get {
                return ResourceManager.GetString("UM_ID", resourceCulture);
            }
        }
        internal static string UM_MaxPreMsg {
            get {
                return ResourceManager.GetString("UM_MaxPreMsg", resourceCulture);
            }
        }
        internal static string UM_TextMsg {
            get {
                return ResourceManager.GetString("UM_TextMsg", resourceCulture);
            }
        }
        internal static string WM_Code {
            get {
                return ResourceManager.GetString("WM_Code", resourceCulture);
            }
        }
        internal static string WM_CommunicateTimeout {
            get {
                return ResourceManager.GetString("WM_CommunicateTimeout", resourceCulture);
            }
        }
        internal static string WM_Contact {
            get {
                return ResourceManager.GetString("WM_Contact", resourceCulture);
            }
        }
        internal static string WM_DoubClickSelTabRow {
            get {
                return ResourceManager.GetString("WM_DoubClickSelTabRow", resourceCulture);
            }
        }
        internal static string WM_GrpList {
            get {
                return ResourceManager.GetString("WM_GrpList", resourceCulture);
            }
        }
        internal static string WM_MaxChannelNum {
            get {
                return ResourceManager.GetString("WM_MaxChannelNum", resourceCulture);
            }
        }
        internal static string WM_MaxContact {
            get {
                return ResourceManager.GetString("WM_MaxContact", resourceCulture);
            }
        }
        internal static string WM_MaxGrpList {
            get {
                return ResourceManager.GetString("WM_MaxGrpList", resourceCulture);
            }
        }
        internal static string WM_MaxPttCode {
            get {
                return ResourceManager.GetString("WM_MaxPttCode", resourceCulture);
            }
        }
        internal static string WM_MaxScanlist {
            get {
                return ResourceManager.GetString("WM_MaxScanlist", resourceCulture);
            }
        }
        internal static string WM_MaxUrgAlarm {
            get {
                return ResourceManager.GetString("WM_MaxUrgAlarm", resourceCulture);
            }
        }
        internal static string WM_PublicMenu {
            get {
                return ResourceManager.GetString("WM_PublicMenu", resourceCulture);
            }
        }
        internal static string WM_ReadPwdError {
            get {
                return ResourceManager.GetString("WM_ReadPwdError", resourceCulture);
            }
        }
        internal static string WM_RemoveMemberOfChannel {
            get {
                return ResourceManager.GetString("WM_RemoveMemberOfChannel", resourceCulture);
            }
        }
        internal static string WM_RemoveMemberOfGroupCall {
            get {
                return ResourceManager.GetString("WM_RemoveMemberOfGroupCall", resourceCulture);
            }
        }
        internal static string WM_SaveTuneSucc {
            get {
                return ResourceManager.GetString("WM_SaveTuneSucc", resourceCulture);
            }
        }
        internal static string WM_ScanList {
            get {
                return ResourceManager.GetString("WM_ScanList", resourceCulture);
            }
        }
        internal static string WM_SelectMemberOfGroupCall {
            get {
                return ResourceManager.GetString("WM_SelectMemberOfGroupCall", resourceCulture);
            }
        }
        internal static string WM_Toneset {
            get {
                return ResourceManager.GetString("WM_Toneset", resourceCulture);
            }
        }
        internal static string WM_WriteCPS {
            get {
                return ResourceManager.GetString("WM_WriteCPS", resourceCulture);
            }
        }
        internal static string WM_WriteFail {
            get {
                return ResourceManager.GetString("WM_WriteFail", resourceCulture);
            }
        }
        internal static string WM_WritePwdError {
            get {
                return ResourceManager.GetString("WM_WritePwdError", resourceCulture);
            }
        }
        internal static string WM_WriteSucc {
            get {
                return ResourceManager.GetString("WM_WriteSucc", resourceCulture);
            }
        }
    }
}
