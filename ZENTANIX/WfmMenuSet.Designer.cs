namespace ZENTANIX
{
    partial class WfmMenuSet
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmMenuSet));
            this.chkRestoreFactory = new System.Windows.Forms.CheckBox();
            this.chkShortMsg = new System.Windows.Forms.CheckBox();
            this.chkProBusiness = new System.Windows.Forms.CheckBox();
            this.chkContact = new System.Windows.Forms.CheckBox();
            this.chkToneSet = new System.Windows.Forms.CheckBox();
            this.chkCallRec = new System.Windows.Forms.CheckBox();
            this.chkAnaContact = new System.Windows.Forms.CheckBox();
            this.chkBasSet = new System.Windows.Forms.CheckBox();
            this.chkGPS = new System.Windows.Forms.CheckBox();
            this.chkStatusInfo = new System.Windows.Forms.CheckBox();
            this.chkTimeSet = new System.Windows.Forms.CheckBox();
            this.chkSendMsg = new System.Windows.Forms.CheckBox();
            this.chkDelCallRec = new System.Windows.Forms.CheckBox();
            this.chkAnaDelContact = new System.Windows.Forms.CheckBox();
            this.chkAnaEditContact = new System.Windows.Forms.CheckBox();
            this.chkVersion = new System.Windows.Forms.CheckBox();
            this.chkSendBox = new System.Windows.Forms.CheckBox();
            this.chkRemoMonitor = new System.Windows.Forms.CheckBox();
            this.chkAddContact = new System.Windows.Forms.CheckBox();
            this.chkGPCallTone = new System.Windows.Forms.CheckBox();
            this.chkBattTone = new System.Windows.Forms.CheckBox();
            this.chkCallOutNumber = new System.Windows.Forms.CheckBox();
            this.chkAnaAddContact = new System.Windows.Forms.CheckBox();
            this.chkBackligth = new System.Windows.Forms.CheckBox();
            this.chkZoneSet = new System.Windows.Forms.CheckBox();
            this.chkDelMsg = new System.Windows.Forms.CheckBox();
            this.chkRemoteKill = new System.Windows.Forms.CheckBox();
            this.chkDelContact = new System.Windows.Forms.CheckBox();
            this.chkHeight = new System.Windows.Forms.CheckBox();
            this.chkStatusDate = new System.Windows.Forms.CheckBox();
            this.chkTImeFormat = new System.Windows.Forms.CheckBox();
            this.chkWriteMsg = new System.Windows.Forms.CheckBox();
            this.chkRadioCheck = new System.Windows.Forms.CheckBox();
            this.chkContactDetail = new System.Windows.Forms.CheckBox();
            this.chkPCallTone = new System.Windows.Forms.CheckBox();
            this.chkKeyBeep = new System.Windows.Forms.CheckBox();
            this.chkRecedCall = new System.Windows.Forms.CheckBox();
            this.chkAnaContactDetail = new System.Windows.Forms.CheckBox();
            this.chkKeyLock = new System.Windows.Forms.CheckBox();
            this.chkCommonUse = new System.Windows.Forms.CheckBox();
            this.chkRadioActivate = new System.Windows.Forms.CheckBox();
            this.chkZJSlot = new System.Windows.Forms.CheckBox();
            this.chkEditContact = new System.Windows.Forms.CheckBox();
            this.chkRecBox = new System.Windows.Forms.CheckBox();
            this.chkCallTip = new System.Windows.Forms.CheckBox();
            this.chkWeiDu = new System.Windows.Forms.CheckBox();
            this.chkAccelerat = new System.Windows.Forms.CheckBox();
            this.chkTime = new System.Windows.Forms.CheckBox();
            this.chkContactList = new System.Windows.Forms.CheckBox();
            this.chkMsgTOne = new System.Windows.Forms.CheckBox();
            this.chkQingJing = new System.Windows.Forms.CheckBox();
            this.chkUnRecCall = new System.Windows.Forms.CheckBox();
            this.chkAnaContactList = new System.Windows.Forms.CheckBox();
            this.chkLang = new System.Windows.Forms.CheckBox();
            this.chkPower = new System.Windows.Forms.CheckBox();
            this.chkJingDu = new System.Windows.Forms.CheckBox();
            this.chkTemp = new System.Windows.Forms.CheckBox();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.chkLocalPNo = new System.Windows.Forms.CheckBox();
            this.chkCallTime = new System.Windows.Forms.CheckBox();
            this.chkLocalGpNo = new System.Windows.Forms.CheckBox();
            this.chkParaSet = new System.Windows.Forms.CheckBox();
            this.chkLocalProp = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chkRestoreFactory
            // 
            resources.ApplyResources(this.chkRestoreFactory, "chkRestoreFactory");
            this.chkRestoreFactory.Name = "chkRestoreFactory";
            this.chkRestoreFactory.UseVisualStyleBackColor = true;
            this.chkRestoreFactory.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkShortMsg
            // 
            resources.ApplyResources(this.chkShortMsg, "chkShortMsg");
            this.chkShortMsg.Name = "chkShortMsg";
            this.chkShortMsg.UseVisualStyleBackColor = true;
            this.chkShortMsg.CheckedChanged += new System.EventHandler(this.chkShortMsg_CheckedChanged);
            // 
            // chkProBusiness
            // 
            resources.ApplyResources(this.chkProBusiness, "chkProBusiness");
            this.chkProBusiness.Name = "chkProBusiness";
            this.chkProBusiness.UseVisualStyleBackColor = true;
            this.chkProBusiness.CheckedChanged += new System.EventHandler(this.chkProBusiness_CheckedChanged);
            // 
            // chkContact
            // 
            resources.ApplyResources(this.chkContact, "chkContact");
            this.chkContact.Name = "chkContact";
            this.chkContact.UseVisualStyleBackColor = true;
            this.chkContact.CheckedChanged += new System.EventHandler(this.chkContact_CheckedChanged);
            // 
            // chkToneSet
            // 
            resources.ApplyResources(this.chkToneSet, "chkToneSet");
            this.chkToneSet.Name = "chkToneSet";
            this.chkToneSet.UseVisualStyleBackColor = true;
            this.chkToneSet.CheckedChanged += new System.EventHandler(this.chkToneSet_CheckedChanged);
            // 
            // chkCallRec
            // 
            resources.ApplyResources(this.chkCallRec, "chkCallRec");
            this.chkCallRec.Name = "chkCallRec";
            this.chkCallRec.UseVisualStyleBackColor = true;
            this.chkCallRec.CheckedChanged += new System.EventHandler(this.chkCallRec_CheckedChanged);
            // 
            // chkAnaContact
            // 
            resources.ApplyResources(this.chkAnaContact, "chkAnaContact");
            this.chkAnaContact.Name = "chkAnaContact";
            this.chkAnaContact.UseVisualStyleBackColor = true;
            this.chkAnaContact.CheckedChanged += new System.EventHandler(this.chkAnaContact_CheckedChanged);
            // 
            // chkBasSet
            // 
            resources.ApplyResources(this.chkBasSet, "chkBasSet");
            this.chkBasSet.Name = "chkBasSet";
            this.chkBasSet.UseVisualStyleBackColor = true;
            this.chkBasSet.CheckedChanged += new System.EventHandler(this.chkBasSet_CheckedChanged);
            // 
            // chkGPS
            // 
            resources.ApplyResources(this.chkGPS, "chkGPS");
            this.chkGPS.Name = "chkGPS";
            this.chkGPS.UseVisualStyleBackColor = true;
            this.chkGPS.CheckedChanged += new System.EventHandler(this.chkGPS_CheckedChanged);
            // 
            // chkStatusInfo
            // 
            resources.ApplyResources(this.chkStatusInfo, "chkStatusInfo");
            this.chkStatusInfo.Name = "chkStatusInfo";
            this.chkStatusInfo.UseVisualStyleBackColor = true;
            this.chkStatusInfo.CheckedChanged += new System.EventHandler(this.chkStatusInfo_CheckedChanged);
            // 
            // chkTimeSet
            // 
            resources.ApplyResources(this.chkTimeSet, "chkTimeSet");
            this.chkTimeSet.Name = "chkTimeSet";
            this.chkTimeSet.UseVisualStyleBackColor = true;
            this.chkTimeSet.CheckedChanged += new System.EventHandler(this.chkTimeSet_CheckedChanged);
            // 
            // chkSendMsg
            // 
            resources.ApplyResources(this.chkSendMsg, "chkSendMsg");
            this.chkSendMsg.Name = "chkSendMsg";
            this.chkSendMsg.UseVisualStyleBackColor = true;
            this.chkSendMsg.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkDelCallRec
            // 
            resources.ApplyResources(this.chkDelCallRec, "chkDelCallRec");
            this.chkDelCallRec.Name = "chkDelCallRec";
            this.chkDelCallRec.UseVisualStyleBackColor = true;
            this.chkDelCallRec.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkAnaDelContact
            // 
            resources.ApplyResources(this.chkAnaDelContact, "chkAnaDelContact");
            this.chkAnaDelContact.Name = "chkAnaDelContact";
            this.chkAnaDelContact.UseVisualStyleBackColor = true;
            this.chkAnaDelContact.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkAnaEditContact
            // 
            resources.ApplyResources(this.chkAnaEditContact, "chkAnaEditContact");
            this.chkAnaEditContact.Name = "chkAnaEditContact";
            this.chkAnaEditContact.UseVisualStyleBackColor = true;
            this.chkAnaEditContact.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkVersion
            // 
            resources.ApplyResources(this.chkVersion, "chkVersion");
            this.chkVersion.Name = "chkVersion";
            this.chkVersion.UseVisualStyleBackColor = true;
            this.chkVersion.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkSendBox
            // 
            resources.ApplyResources(this.chkSendBox, "chkSendBox");
            this.chkSendBox.Name = "chkSendBox";
            this.chkSendBox.UseVisualStyleBackColor = true;
            this.chkSendBox.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkRemoMonitor
            // 
            resources.ApplyResources(this.chkRemoMonitor, "chkRemoMonitor");
            this.chkRemoMonitor.Name = "chkRemoMonitor";
            this.chkRemoMonitor.UseVisualStyleBackColor = true;
            this.chkRemoMonitor.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkAddContact
            // 
            resources.ApplyResources(this.chkAddContact, "chkAddContact");
            this.chkAddContact.Name = "chkAddContact";
            this.chkAddContact.UseVisualStyleBackColor = true;
            this.chkAddContact.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkGPCallTone
            // 
            resources.ApplyResources(this.chkGPCallTone, "chkGPCallTone");
            this.chkGPCallTone.Name = "chkGPCallTone";
            this.chkGPCallTone.UseVisualStyleBackColor = true;
            this.chkGPCallTone.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkBattTone
            // 
            resources.ApplyResources(this.chkBattTone, "chkBattTone");
            this.chkBattTone.Name = "chkBattTone";
            this.chkBattTone.UseVisualStyleBackColor = true;
            this.chkBattTone.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkCallOutNumber
            // 
            resources.ApplyResources(this.chkCallOutNumber, "chkCallOutNumber");
            this.chkCallOutNumber.Name = "chkCallOutNumber";
            this.chkCallOutNumber.UseVisualStyleBackColor = true;
            this.chkCallOutNumber.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkAnaAddContact
            // 
            resources.ApplyResources(this.chkAnaAddContact, "chkAnaAddContact");
            this.chkAnaAddContact.Name = "chkAnaAddContact";
            this.chkAnaAddContact.UseVisualStyleBackColor = true;
            this.chkAnaAddContact.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkBackligth
            // 
            resources.ApplyResources(this.chkBackligth, "chkBackligth");
            this.chkBackligth.Name = "chkBackligth";
            this.chkBackligth.UseVisualStyleBackColor = true;
            this.chkBackligth.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkZoneSet
            // 
            resources.ApplyResources(this.chkZoneSet, "chkZoneSet");
            this.chkZoneSet.Name = "chkZoneSet";
            this.chkZoneSet.UseVisualStyleBackColor = true;
            this.chkZoneSet.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkDelMsg
            // 
            resources.ApplyResources(this.chkDelMsg, "chkDelMsg");
            this.chkDelMsg.Name = "chkDelMsg";
            this.chkDelMsg.UseVisualStyleBackColor = true;
            this.chkDelMsg.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkRemoteKill
            // 
            resources.ApplyResources(this.chkRemoteKill, "chkRemoteKill");
            this.chkRemoteKill.Name = "chkRemoteKill";
            this.chkRemoteKill.UseVisualStyleBackColor = true;
            this.chkRemoteKill.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkDelContact
            // 
            resources.ApplyResources(this.chkDelContact, "chkDelContact");
            this.chkDelContact.Name = "chkDelContact";
            this.chkDelContact.UseVisualStyleBackColor = true;
            this.chkDelContact.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkHeight
            // 
            resources.ApplyResources(this.chkHeight, "chkHeight");
            this.chkHeight.Name = "chkHeight";
            this.chkHeight.UseVisualStyleBackColor = true;
            this.chkHeight.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkStatusDate
            // 
            resources.ApplyResources(this.chkStatusDate, "chkStatusDate");
            this.chkStatusDate.Name = "chkStatusDate";
            this.chkStatusDate.UseVisualStyleBackColor = true;
            this.chkStatusDate.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkTImeFormat
            // 
            resources.ApplyResources(this.chkTImeFormat, "chkTImeFormat");
            this.chkTImeFormat.Name = "chkTImeFormat";
            this.chkTImeFormat.UseVisualStyleBackColor = true;
            this.chkTImeFormat.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkWriteMsg
            // 
            resources.ApplyResources(this.chkWriteMsg, "chkWriteMsg");
            this.chkWriteMsg.Name = "chkWriteMsg";
            this.chkWriteMsg.UseVisualStyleBackColor = true;
            this.chkWriteMsg.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkRadioCheck
            // 
            resources.ApplyResources(this.chkRadioCheck, "chkRadioCheck");
            this.chkRadioCheck.Name = "chkRadioCheck";
            this.chkRadioCheck.UseVisualStyleBackColor = true;
            this.chkRadioCheck.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkContactDetail
            // 
            resources.ApplyResources(this.chkContactDetail, "chkContactDetail");
            this.chkContactDetail.Name = "chkContactDetail";
            this.chkContactDetail.UseVisualStyleBackColor = true;
            this.chkContactDetail.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkPCallTone
            // 
            resources.ApplyResources(this.chkPCallTone, "chkPCallTone");
            this.chkPCallTone.Name = "chkPCallTone";
            this.chkPCallTone.UseVisualStyleBackColor = true;
            this.chkPCallTone.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkKeyBeep
            // 
            resources.ApplyResources(this.chkKeyBeep, "chkKeyBeep");
            this.chkKeyBeep.Name = "chkKeyBeep";
            this.chkKeyBeep.UseVisualStyleBackColor = true;
            this.chkKeyBeep.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkRecedCall
            // 
            resources.ApplyResources(this.chkRecedCall, "chkRecedCall");
            this.chkRecedCall.Name = "chkRecedCall";
            this.chkRecedCall.UseVisualStyleBackColor = true;
            this.chkRecedCall.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkAnaContactDetail
            // 
            resources.ApplyResources(this.chkAnaContactDetail, "chkAnaContactDetail");
            this.chkAnaContactDetail.Name = "chkAnaContactDetail";
            this.chkAnaContactDetail.UseVisualStyleBackColor = true;
            this.chkAnaContactDetail.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkKeyLock
            // 
            resources.ApplyResources(this.chkKeyLock, "chkKeyLock");
            this.chkKeyLock.Name = "chkKeyLock";
            this.chkKeyLock.UseVisualStyleBackColor = true;
            this.chkKeyLock.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkCommonUse
            // 
            resources.ApplyResources(this.chkCommonUse, "chkCommonUse");
            this.chkCommonUse.Name = "chkCommonUse";
            this.chkCommonUse.UseVisualStyleBackColor = true;
            this.chkCommonUse.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkRadioActivate
            // 
            resources.ApplyResources(this.chkRadioActivate, "chkRadioActivate");
            this.chkRadioActivate.Name = "chkRadioActivate";
            this.chkRadioActivate.UseVisualStyleBackColor = true;
            this.chkRadioActivate.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkZJSlot
            // 
            resources.ApplyResources(this.chkZJSlot, "chkZJSlot");
            this.chkZJSlot.Name = "chkZJSlot";
            this.chkZJSlot.UseVisualStyleBackColor = true;
            this.chkZJSlot.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkEditContact
            // 
            resources.ApplyResources(this.chkEditContact, "chkEditContact");
            this.chkEditContact.Name = "chkEditContact";
            this.chkEditContact.UseVisualStyleBackColor = true;
            this.chkEditContact.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkRecBox
            // 
            resources.ApplyResources(this.chkRecBox, "chkRecBox");
            this.chkRecBox.Name = "chkRecBox";
            this.chkRecBox.UseVisualStyleBackColor = true;
            this.chkRecBox.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkCallTip
            // 
            resources.ApplyResources(this.chkCallTip, "chkCallTip");
            this.chkCallTip.Name = "chkCallTip";
            this.chkCallTip.UseVisualStyleBackColor = true;
            this.chkCallTip.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkWeiDu
            // 
            resources.ApplyResources(this.chkWeiDu, "chkWeiDu");
            this.chkWeiDu.Name = "chkWeiDu";
            this.chkWeiDu.UseVisualStyleBackColor = true;
            this.chkWeiDu.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkAccelerat
            // 
            resources.ApplyResources(this.chkAccelerat, "chkAccelerat");
            this.chkAccelerat.Name = "chkAccelerat";
            this.chkAccelerat.UseVisualStyleBackColor = true;
            this.chkAccelerat.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkTime
            // 
            resources.ApplyResources(this.chkTime, "chkTime");
            this.chkTime.Name = "chkTime";
            this.chkTime.UseVisualStyleBackColor = true;
            this.chkTime.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkContactList
            // 
            resources.ApplyResources(this.chkContactList, "chkContactList");
            this.chkContactList.Name = "chkContactList";
            this.chkContactList.UseVisualStyleBackColor = true;
            this.chkContactList.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkMsgTOne
            // 
            resources.ApplyResources(this.chkMsgTOne, "chkMsgTOne");
            this.chkMsgTOne.Name = "chkMsgTOne";
            this.chkMsgTOne.UseVisualStyleBackColor = true;
            this.chkMsgTOne.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkQingJing
            // 
            resources.ApplyResources(this.chkQingJing, "chkQingJing");
            this.chkQingJing.Name = "chkQingJing";
            this.chkQingJing.UseVisualStyleBackColor = true;
            this.chkQingJing.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkUnRecCall
            // 
            resources.ApplyResources(this.chkUnRecCall, "chkUnRecCall");
            this.chkUnRecCall.Name = "chkUnRecCall";
            this.chkUnRecCall.UseVisualStyleBackColor = true;
            this.chkUnRecCall.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkAnaContactList
            // 
            resources.ApplyResources(this.chkAnaContactList, "chkAnaContactList");
            this.chkAnaContactList.Name = "chkAnaContactList";
            this.chkAnaContactList.UseVisualStyleBackColor = true;
            this.chkAnaContactList.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkLang
            // 
            resources.ApplyResources(this.chkLang, "chkLang");
            this.chkLang.Name = "chkLang";
            this.chkLang.UseVisualStyleBackColor = true;
            this.chkLang.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkPower
            // 
            resources.ApplyResources(this.chkPower, "chkPower");
            this.chkPower.Name = "chkPower";
            this.chkPower.UseVisualStyleBackColor = true;
            this.chkPower.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkJingDu
            // 
            resources.ApplyResources(this.chkJingDu, "chkJingDu");
            this.chkJingDu.Name = "chkJingDu";
            this.chkJingDu.UseVisualStyleBackColor = true;
            this.chkJingDu.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkTemp
            // 
            resources.ApplyResources(this.chkTemp, "chkTemp");
            this.chkTemp.Name = "chkTemp";
            this.chkTemp.UseVisualStyleBackColor = true;
            this.chkTemp.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkDate
            // 
            resources.ApplyResources(this.chkDate, "chkDate");
            this.chkDate.Name = "chkDate";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkLocalPNo
            // 
            resources.ApplyResources(this.chkLocalPNo, "chkLocalPNo");
            this.chkLocalPNo.Name = "chkLocalPNo";
            this.chkLocalPNo.UseVisualStyleBackColor = true;
            this.chkLocalPNo.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkCallTime
            // 
            resources.ApplyResources(this.chkCallTime, "chkCallTime");
            this.chkCallTime.Name = "chkCallTime";
            this.chkCallTime.UseVisualStyleBackColor = true;
            this.chkCallTime.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkLocalGpNo
            // 
            resources.ApplyResources(this.chkLocalGpNo, "chkLocalGpNo");
            this.chkLocalGpNo.Name = "chkLocalGpNo";
            this.chkLocalGpNo.UseVisualStyleBackColor = true;
            this.chkLocalGpNo.CheckedChanged += new System.EventHandler(this.chkValCheckedChanged);
            // 
            // chkParaSet
            // 
            resources.ApplyResources(this.chkParaSet, "chkParaSet");
            this.chkParaSet.Name = "chkParaSet";
            this.chkParaSet.UseVisualStyleBackColor = true;
            this.chkParaSet.CheckedChanged += new System.EventHandler(this.chkParaSet_CheckedChanged);
            // 
            // chkLocalProp
            // 
            resources.ApplyResources(this.chkLocalProp, "chkLocalProp");
            this.chkLocalProp.Name = "chkLocalProp";
            this.chkLocalProp.UseVisualStyleBackColor = true;
            this.chkLocalProp.CheckedChanged += new System.EventHandler(this.chkLocalProp_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // WfmMenuSet
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkRestoreFactory);
            this.Controls.Add(this.chkShortMsg);
            this.Controls.Add(this.chkProBusiness);
            this.Controls.Add(this.chkContact);
            this.Controls.Add(this.chkToneSet);
            this.Controls.Add(this.chkCallRec);
            this.Controls.Add(this.chkAnaContact);
            this.Controls.Add(this.chkBasSet);
            this.Controls.Add(this.chkGPS);
            this.Controls.Add(this.chkStatusInfo);
            this.Controls.Add(this.chkTimeSet);
            this.Controls.Add(this.chkSendMsg);
            this.Controls.Add(this.chkDelCallRec);
            this.Controls.Add(this.chkAnaDelContact);
            this.Controls.Add(this.chkAnaEditContact);
            this.Controls.Add(this.chkVersion);
            this.Controls.Add(this.chkSendBox);
            this.Controls.Add(this.chkRemoMonitor);
            this.Controls.Add(this.chkAddContact);
            this.Controls.Add(this.chkGPCallTone);
            this.Controls.Add(this.chkBattTone);
            this.Controls.Add(this.chkCallOutNumber);
            this.Controls.Add(this.chkAnaAddContact);
            this.Controls.Add(this.chkBackligth);
            this.Controls.Add(this.chkZoneSet);
            this.Controls.Add(this.chkDelMsg);
            this.Controls.Add(this.chkRemoteKill);
            this.Controls.Add(this.chkDelContact);
            this.Controls.Add(this.chkHeight);
            this.Controls.Add(this.chkStatusDate);
            this.Controls.Add(this.chkTImeFormat);
            this.Controls.Add(this.chkWriteMsg);
            this.Controls.Add(this.chkRadioCheck);
            this.Controls.Add(this.chkContactDetail);
            this.Controls.Add(this.chkPCallTone);
            this.Controls.Add(this.chkKeyBeep);
            this.Controls.Add(this.chkRecedCall);
            this.Controls.Add(this.chkAnaContactDetail);
            this.Controls.Add(this.chkKeyLock);
            this.Controls.Add(this.chkCommonUse);
            this.Controls.Add(this.chkRadioActivate);
            this.Controls.Add(this.chkZJSlot);
            this.Controls.Add(this.chkEditContact);
            this.Controls.Add(this.chkRecBox);
            this.Controls.Add(this.chkCallTip);
            this.Controls.Add(this.chkWeiDu);
            this.Controls.Add(this.chkAccelerat);
            this.Controls.Add(this.chkTime);
            this.Controls.Add(this.chkContactList);
            this.Controls.Add(this.chkMsgTOne);
            this.Controls.Add(this.chkQingJing);
            this.Controls.Add(this.chkUnRecCall);
            this.Controls.Add(this.chkAnaContactList);
            this.Controls.Add(this.chkLang);
            this.Controls.Add(this.chkPower);
            this.Controls.Add(this.chkJingDu);
            this.Controls.Add(this.chkTemp);
            this.Controls.Add(this.chkDate);
            this.Controls.Add(this.chkLocalPNo);
            this.Controls.Add(this.chkCallTime);
            this.Controls.Add(this.chkLocalGpNo);
            this.Controls.Add(this.chkParaSet);
            this.Controls.Add(this.chkLocalProp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "WfmMenuSet";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkLocalProp;
        private System.Windows.Forms.CheckBox chkLocalGpNo;
        private System.Windows.Forms.CheckBox chkLocalPNo;
        private System.Windows.Forms.CheckBox chkParaSet;
        private System.Windows.Forms.CheckBox chkCallTime;
        private System.Windows.Forms.CheckBox chkPower;
        private System.Windows.Forms.CheckBox chkZJSlot;
        private System.Windows.Forms.CheckBox chkZoneSet;
        private System.Windows.Forms.CheckBox chkTimeSet;
        private System.Windows.Forms.CheckBox chkDate;
        private System.Windows.Forms.CheckBox chkTime;
        private System.Windows.Forms.CheckBox chkTImeFormat;
        private System.Windows.Forms.CheckBox chkLang;
        private System.Windows.Forms.CheckBox chkKeyLock;
        private System.Windows.Forms.CheckBox chkBackligth;
        private System.Windows.Forms.CheckBox chkBasSet;
        private System.Windows.Forms.CheckBox chkVersion;
        private System.Windows.Forms.CheckBox chkQingJing;
        private System.Windows.Forms.CheckBox chkKeyBeep;
        private System.Windows.Forms.CheckBox chkBattTone;
        private System.Windows.Forms.CheckBox chkToneSet;
        private System.Windows.Forms.CheckBox chkMsgTOne;
        private System.Windows.Forms.CheckBox chkPCallTone;
        private System.Windows.Forms.CheckBox chkGPCallTone;
        private System.Windows.Forms.CheckBox chkRestoreFactory;
        private System.Windows.Forms.CheckBox chkContactList;
        private System.Windows.Forms.CheckBox chkEditContact;
        private System.Windows.Forms.CheckBox chkContactDetail;
        private System.Windows.Forms.CheckBox chkDelContact;
        private System.Windows.Forms.CheckBox chkAddContact;
        private System.Windows.Forms.CheckBox chkSendMsg;
        private System.Windows.Forms.CheckBox chkContact;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkCallTip;
        private System.Windows.Forms.CheckBox chkRadioActivate;
        private System.Windows.Forms.CheckBox chkRadioCheck;
        private System.Windows.Forms.CheckBox chkRemoteKill;
        private System.Windows.Forms.CheckBox chkRemoMonitor;
        private System.Windows.Forms.CheckBox chkProBusiness;
        private System.Windows.Forms.CheckBox chkRecBox;
        private System.Windows.Forms.CheckBox chkCommonUse;
        private System.Windows.Forms.CheckBox chkWriteMsg;
        private System.Windows.Forms.CheckBox chkDelMsg;
        private System.Windows.Forms.CheckBox chkSendBox;
        private System.Windows.Forms.CheckBox chkShortMsg;
        private System.Windows.Forms.CheckBox chkUnRecCall;
        private System.Windows.Forms.CheckBox chkRecedCall;
        private System.Windows.Forms.CheckBox chkCallOutNumber;
        private System.Windows.Forms.CheckBox chkDelCallRec;
        private System.Windows.Forms.CheckBox chkCallRec;
        private System.Windows.Forms.CheckBox chkTemp;
        private System.Windows.Forms.CheckBox chkAccelerat;
        private System.Windows.Forms.CheckBox chkStatusDate;
        private System.Windows.Forms.CheckBox chkStatusInfo;
        private System.Windows.Forms.CheckBox chkJingDu;
        private System.Windows.Forms.CheckBox chkWeiDu;
        private System.Windows.Forms.CheckBox chkHeight;
        private System.Windows.Forms.CheckBox chkGPS;
        private System.Windows.Forms.CheckBox chkAnaContactList;
        private System.Windows.Forms.CheckBox chkAnaContactDetail;
        private System.Windows.Forms.CheckBox chkAnaAddContact;
        private System.Windows.Forms.CheckBox chkAnaEditContact;
        private System.Windows.Forms.CheckBox chkAnaContact;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkAnaDelContact;
    }
}
