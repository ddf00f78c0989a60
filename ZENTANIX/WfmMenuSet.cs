/*
 * Edits a radio's menu-visibility settings through checkboxes, each of which maps to one flag in
 * the current radio's public, digital or analog settings. On show and whenever ViewMng reports a
 * view change, the whole set is read from MainFrm.CurrRadio into the boxes. Each leaf checkbox
 * writes the whole set back through StoreViews. The inherited m_isAssign flag separates these two
 * directions. While it is true, box changes neither store nor cascade, so loading values cannot
 * echo back into the radio. Group checkboxes copy their state onto their children, and each child
 * change then triggers a store.
 */
using System;
using System.Windows.Forms;
using ZENTANIX.Dal;
using JCommon;
using ZENTANIX.Pol;

namespace ZENTANIX
{
    public partial class WfmMenuSet : WfmBase
    {
        public WfmMenuSet()
        {
            // Raised before InitializeComponent so that any CheckedChanged events fired while the
            // designer code builds and configures the checkboxes are ignored by StoreViews and by
            // the group handlers. It stays true until the first load in the Shown handler has
            // finished.
            this.m_isAssign = true;
            InitializeComponent();
            // Subscriptions to the shared ViewMng and Glob.m_LangMnt sources are removed in
            // Dispose. The removal uses new delegates built from the same target and method, which
            // match these by delegate equality.
            ViewMng.GetInstance().ViewElementChanged+=new EventHandler<ViewElementChangedEventArgs>(WfmMenuSet_ViewElementChanged);
            this.Shown += new EventHandler(WfmMenuSet_Shown);
            Glob.m_LangMnt.ViewElementChanged += new System.EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }

        /// <summary>
        /// Relabels the form for a language change by passing the element's string form, the form
        /// itself and its type to ChangLanguage.SetLang.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmMenuSet));
        }

        /// <summary>
        /// Performs the first load once the form is visible. The event args are built only to match
        /// the handler's signature, because the handler reads MainFrm.CurrRadio itself. Clearing
        /// m_isAssign afterwards is what first lets user clicks reach StoreViews.
        /// </summary>
        void WfmMenuSet_Shown(object sender, EventArgs e)
        {
            this.WfmMenuSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            this.m_isAssign = false;
        }

        /// <summary>
        /// Copies every flag from the current radio into its checkbox. Each group box is then set
        /// to the AND of its children, so it shows checked only when every child is checked. For
        /// example, CallTime on, PowerLevel on and ZJCommTime off leave chkParaSet unchecked.
        /// </summary>
        void WfmMenuSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio radio = MainFrm.CurrRadio;
            // The previous flag value is kept and restored at the end rather than simply cleared.
            // When this runs from the Shown handler, m_isAssign is still true and the Shown
            // handler clears it itself. When it runs from a ViewMng change after the form is
            // shown, the flag goes back to false.
            bool wasAssign = this.m_isAssign;
            // Every Checked assignment below can fire CheckedChanged. With the flag set,
            // chkValCheckedChanged does no storing and the group handlers return at once. Without
            // it, setting a group box here would overwrite its children, and a half-loaded form
            // would be written back to the radio.
            this.m_isAssign = true;
            this.chkLocalGpNo.Checked = radio.PublicSet.GetLocProp(EmMenuLocalProp.GroupNo);
            this.chkLocalPNo.Checked = radio.PublicSet.GetLocProp(EmMenuLocalProp.PersonNo);
            this.chkLocalProp.Checked = this.chkLocalPNo.Checked && this.chkLocalGpNo.Checked;

            this.chkCallTime.Checked = radio.PublicSet.GetParaSet(EmMenuParaSet.CallTime);
            this.chkPower.Checked = radio.PublicSet.GetParaSet(EmMenuParaSet.PowerLevel);
            this.chkZJSlot.Checked = radio.PublicSet.GetParaSet(EmMenuParaSet.ZJCommTime);
            this.chkParaSet.Checked = this.chkCallTime.Checked && this.chkPower.Checked && this.chkZJSlot.Checked;
            // ZoneSet is a single byte, not a bit in a group. Only the value 1 shows as checked,
            // so any other byte value loads as unchecked.
            this.chkZoneSet.Checked = radio.PublicSet.ZoneSet == 1;

            this.chkDate.Checked = radio.PublicSet.GetTimeSet(EmMenuTimeSet.TDate);
            this.chkTImeFormat.Checked = radio.PublicSet.GetTimeSet(EmMenuTimeSet._24TimeAnd12Time);
            this.chkTime.Checked = radio.PublicSet.GetTimeSet(EmMenuTimeSet.Time);
            this.chkTimeSet.Checked = this.chkDate.Checked && this.chkTime.Checked && this.chkTImeFormat.Checked;

            this.chkLang.Checked = radio.PublicSet.GetBasicSet(EmMenuBasSet.Language);
            this.chkKeyLock.Checked = radio.PublicSet.GetBasicSet(EmMenuBasSet.KeyLock);
            this.chkBackligth.Checked = radio.PublicSet.GetBasicSet(EmMenuBasSet.Backlight);
            this.chkVersion.Checked = radio.PublicSet.GetBasicSet(EmMenuBasSet.Version);
            this.chkBasSet.Checked = this.chkLang.Checked && this.chkKeyLock.Checked && this.chkBackligth.Checked && this.chkVersion.Checked;

            this.chkQingJing.Checked = radio.PublicSet.GetToneSet(EmMenuToneSet.ClearQuiet);
            this.chkKeyBeep.Checked = radio.PublicSet.GetToneSet(EmMenuToneSet.KeyBeep);
            this.chkBattTone.Checked = radio.PublicSet.GetToneSet(EmMenuToneSet.BattLowAngle);
            this.chkGPCallTone.Checked = radio.PublicSet.GetToneSet(EmMenuToneSet.GPCallAngle);
            this.chkPCallTone.Checked = radio.PublicSet.GetToneSet(EmMenuToneSet.PCallAngle);
            this.chkMsgTOne.Checked = radio.PublicSet.GetToneSet(EmMenuToneSet.MsgAngle);
            this.chkToneSet.Checked = this.chkQingJing.Checked && this.chkKeyBeep.Checked && this.chkBattTone.Checked 
                && this.chkMsgTOne.Checked && this.chkPCallTone.Checked && chkGPCallTone.Checked;

            // RestoreFactory is handled like ZoneSet: only a byte equal to 1 shows as checked.
            this.chkRestoreFactory.Checked = radio.PublicSet.RestoreFactory == 1;

            this.chkCallOutNumber.Checked = radio.DigitalSet.GetCallRecSet(EmMenuDigCallRec.CallOutNumb);
            this.chkDelCallRec.Checked = radio.DigitalSet.GetCallRecSet(EmMenuDigCallRec.DelCallRec);
            this.chkUnRecCall.Checked = radio.DigitalSet.GetCallRecSet(EmMenuDigCallRec.UnRecCall);
            this.chkCallRec.Checked = this.chkUnRecCall.Checked && this.chkCallOutNumber.Checked && this.chkDelCallRec.Checked;

            this.chkCallTip.Checked = radio.DigitalSet.GetEnhanBisinessSet(EmMenuDigEnhaBusines.CallNewInform);
            this.chkRadioActivate.Checked = radio.DigitalSet.GetEnhanBisinessSet(EmMenuDigEnhaBusines.RadioActivat);
            this.chkRemoteKill.Checked = radio.DigitalSet.GetEnhanBisinessSet(EmMenuDigEnhaBusines.RemoteKill);
            this.chkRadioCheck.Checked = radio.DigitalSet.GetEnhanBisinessSet(EmMenuDigEnhaBusines.RadioCheck);
            this.chkRemoMonitor.Checked= radio.DigitalSet.GetEnhanBisinessSet(EmMenuDigEnhaBusines.RemoteMonitor);
            this.chkProBusiness.Checked = this.chkCallTip.Checked && this.chkRadioCheck.Checked && 
                 this.chkRadioActivate.Checked && this.chkRemoMonitor.Checked && this.chkRemoteKill.Checked;

            this.chkRecBox.Checked = radio.DigitalSet.GetMsgSet(EmMenuDigMsgSet.ReceiveBox);
            this.chkWriteMsg.Checked = radio.DigitalSet.GetMsgSet(EmMenuDigMsgSet.WriteMsg);
            this.chkSendBox.Checked = radio.DigitalSet.GetMsgSet(EmMenuDigMsgSet.SendBox);
            this.chkCommonUse.Checked = radio.DigitalSet.GetMsgSet(EmMenuDigMsgSet.CommonUse);
            this.chkDelMsg.Checked = radio.DigitalSet.GetMsgSet(EmMenuDigMsgSet.DelMsg);
            this.chkShortMsg.Checked = this.chkRecBox.Checked && this.chkWriteMsg.Checked && this.chkSendBox.Checked && this.chkCommonUse.Checked && this.chkDelMsg.Checked;

            this.chkAccelerat.Checked = radio.DigitalSet.GetStatusSet(EmMenuDigStatus.Accelerat);
            // chkStatusDate is bound to the AcceleratSwitch flag, and StoreViews writes it back to
            // the same flag.
            this.chkStatusDate.Checked= radio.DigitalSet.GetStatusSet(EmMenuDigStatus.AcceleratSwitch);
            this.chkTemp.Checked = radio.DigitalSet.GetStatusSet(EmMenuDigStatus.Temperature);
            this.chkStatusInfo.Checked = this.chkTemp.Checked && this.chkAccelerat.Checked && this.chkStatusDate.Checked;

            this.chkJingDu.Checked = radio.DigitalSet.GetGPSRecSet(EmMenuDigGPS.Longitude);
            this.chkWeiDu.Checked = radio.DigitalSet.GetGPSRecSet(EmMenuDigGPS.Latitude);
            this.chkHeight.Checked = radio.DigitalSet.GetGPSRecSet(EmMenuDigGPS.Height);
            this.chkGPS.Checked = this.chkJingDu.Checked && this.chkWeiDu.Checked && this.chkHeight.Checked;

            this.chkAddContact.Checked = radio.DigitalSet.GetContactSet(EmMenuDigContact.NewlyBuild);
            this.chkEditContact.Checked = radio.DigitalSet.GetContactSet(EmMenuDigContact.CompilEdition);
            this.chkDelContact.Checked = radio.DigitalSet.GetContactSet(EmMenuDigContact.Delete);
            this.chkSendMsg.Checked = radio.DigitalSet.GetContactSet(EmMenuDigContact.SendMessage);
            this.chkContactList.Checked = radio.DigitalSet.GetContactSet(EmMenuDigContact.ContacList);
            this.chkContactDetail.Checked = radio.DigitalSet.GetContactSet(EmMenuDigContact.ContacDetails);
            this.chkContact.Checked = this.chkContactList.Checked && this.chkContactDetail.Checked && this.chkAddContact.Checked && this.chkEditContact.Checked && this.chkDelContact.Checked && this.chkSendMsg.Checked;

            // The analog contact flags reuse the digital contact enum but have no SendMessage
            // entry. That makes five children here against six in the digital contact group.
            this.chkAnaAddContact.Checked = radio.AnalogSet.GetContactSet(EmMenuDigContact.NewlyBuild);
            this.chkAnaEditContact.Checked = radio.AnalogSet.GetContactSet(EmMenuDigContact.CompilEdition);
            this.chkAnaDelContact.Checked = radio.AnalogSet.GetContactSet(EmMenuDigContact.Delete);
            this.chkAnaContactList.Checked = radio.AnalogSet.GetContactSet(EmMenuDigContact.ContacList);
            this.chkAnaContactDetail.Checked = radio.AnalogSet.GetContactSet(EmMenuDigContact.ContacDetails);
            this.chkAnaContact.Checked = this.chkAnaAddContact.Checked && this.chkAnaEditContact.Checked && this.chkAnaDelContact.Checked
                && this.chkAnaContactList.Checked && this.chkAnaContactDetail.Checked;
            this.m_isAssign = wasAssign;
        }

        /// <summary>
        /// Writes the state of every leaf checkbox back into the current radio. Group boxes are not
        /// stored because they have no flag of their own. ZoneSet and RestoreFactory are stored as
        /// bytes 0x01 or 0x00. Nothing is written while the form is loading values, or while
        /// ViewMng reports that a view change is in progress, so a switch of radio cannot receive
        /// the old radio's boxes.
        /// </summary>
        private void StoreViews()
        {
            if (!this.m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                SRadio radio = MainFrm.CurrRadio;
                radio.PublicSet.SetLocProp(EmMenuLocalProp.GroupNo, this.chkLocalGpNo.Checked);
                radio.PublicSet.SetLocProp(EmMenuLocalProp.PersonNo, this.chkLocalPNo.Checked);

                radio.PublicSet.SetParaSet(EmMenuParaSet.CallTime, this.chkCallTime.Checked);
                radio.PublicSet.SetParaSet(EmMenuParaSet.PowerLevel, this.chkPower.Checked);
                radio.PublicSet.SetParaSet(EmMenuParaSet.ZJCommTime, this.chkZJSlot.Checked);
                radio.PublicSet.ZoneSet = (byte)(this.chkZoneSet.Checked ? 0x01 : 0x00);

                radio.PublicSet.SetTimeSet(EmMenuTimeSet.TDate, this.chkDate.Checked);
                radio.PublicSet.SetTimeSet(EmMenuTimeSet._24TimeAnd12Time, this.chkTImeFormat.Checked);
                radio.PublicSet.SetTimeSet(EmMenuTimeSet.Time, this.chkTime.Checked);

                radio.PublicSet.SetBasicSet(EmMenuBasSet.Language, this.chkLang.Checked);
                radio.PublicSet.SetBasicSet(EmMenuBasSet.KeyLock, this.chkKeyLock.Checked);
                radio.PublicSet.SetBasicSet(EmMenuBasSet.Backlight, this.chkBackligth.Checked);
                radio.PublicSet.SetBasicSet(EmMenuBasSet.Version, this.chkVersion.Checked);

                radio.PublicSet.SetToneSet(EmMenuToneSet.ClearQuiet, this.chkQingJing.Checked);
                radio.PublicSet.SetToneSet(EmMenuToneSet.KeyBeep, this.chkKeyBeep.Checked);
                radio.PublicSet.SetToneSet(EmMenuToneSet.BattLowAngle, this.chkBattTone.Checked);
                radio.PublicSet.SetToneSet(EmMenuToneSet.GPCallAngle, this.chkGPCallTone.Checked);
                radio.PublicSet.SetToneSet(EmMenuToneSet.PCallAngle, this.chkPCallTone.Checked);
                radio.PublicSet.SetToneSet(EmMenuToneSet.MsgAngle, this.chkMsgTOne.Checked);
                radio.PublicSet.RestoreFactory = (byte)(this.chkRestoreFactory.Checked ? 0x01 : 0x00);

                radio.DigitalSet.SetCallRecSet(EmMenuDigCallRec.CallOutNumb, this.chkCallOutNumber.Checked);
                radio.DigitalSet.SetCallRecSet(EmMenuDigCallRec.DelCallRec, this.chkDelCallRec.Checked);
                radio.DigitalSet.SetCallRecSet(EmMenuDigCallRec.UnRecCall, this.chkUnRecCall.Checked);


                radio.DigitalSet.SetEnhanBisinessSet(EmMenuDigEnhaBusines.CallNewInform, this.chkCallTip.Checked);
                radio.DigitalSet.SetEnhanBisinessSet(EmMenuDigEnhaBusines.RadioActivat, this.chkRadioActivate.Checked);
                radio.DigitalSet.SetEnhanBisinessSet(EmMenuDigEnhaBusines.RemoteKill, this.chkRemoteKill.Checked);
                radio.DigitalSet.SetEnhanBisinessSet(EmMenuDigEnhaBusines.RadioCheck, this.chkRadioCheck.Checked);
                radio.DigitalSet.SetEnhanBisinessSet(EmMenuDigEnhaBusines.RemoteMonitor, this.chkRemoMonitor.Checked);

                radio.DigitalSet.SetMsgSet(EmMenuDigMsgSet.ReceiveBox, this.chkRecBox.Checked);
                radio.DigitalSet.SetMsgSet(EmMenuDigMsgSet.WriteMsg, this.chkWriteMsg.Checked);
                radio.DigitalSet.SetMsgSet(EmMenuDigMsgSet.SendBox, this.chkSendBox.Checked);
                radio.DigitalSet.SetMsgSet(EmMenuDigMsgSet.CommonUse, this.chkCommonUse.Checked);
                radio.DigitalSet.SetMsgSet(EmMenuDigMsgSet.DelMsg, this.chkDelMsg.Checked);

                radio.DigitalSet.SetStatusSet(EmMenuDigStatus.Accelerat, this.chkAccelerat.Checked);
                radio.DigitalSet.SetStatusSet(EmMenuDigStatus.AcceleratSwitch, this.chkStatusDate.Checked);
                radio.DigitalSet.SetStatusSet(EmMenuDigStatus.Temperature , this.chkTemp.Checked);

                radio.DigitalSet.SetGPSSet(EmMenuDigGPS.Longitude, this.chkJingDu.Checked);
                radio.DigitalSet.SetGPSSet(EmMenuDigGPS.Latitude, this.chkWeiDu.Checked);
                radio.DigitalSet.SetGPSSet(EmMenuDigGPS.Height, this.chkHeight.Checked);

                radio.DigitalSet.SetContactSet(EmMenuDigContact.NewlyBuild, this.chkAddContact.Checked);
                radio.DigitalSet.SetContactSet(EmMenuDigContact.CompilEdition, this.chkEditContact.Checked);
                radio.DigitalSet.SetContactSet(EmMenuDigContact.Delete, this.chkDelContact.Checked);
                radio.DigitalSet.SetContactSet(EmMenuDigContact.SendMessage, this.chkSendMsg.Checked);
                radio.DigitalSet.SetContactSet(EmMenuDigContact.ContacList, this.chkContactList.Checked);
                radio.DigitalSet.SetContactSet(EmMenuDigContact.ContacDetails, this.chkContactDetail.Checked);

                radio.AnalogSet.SetContactSet(EmMenuDigContact.NewlyBuild, this.chkAnaAddContact.Checked);
                radio.AnalogSet.SetContactSet(EmMenuDigContact.CompilEdition, this.chkAnaEditContact.Checked);
                radio.AnalogSet.SetContactSet(EmMenuDigContact.Delete, this.chkAnaDelContact.Checked);
                radio.AnalogSet.SetContactSet(EmMenuDigContact.ContacList, this.chkAnaContactList.Checked);
                radio.AnalogSet.SetContactSet(EmMenuDigContact.ContacDetails, this.chkAnaContactDetail.Checked);

                // Assigning the radio back means the edits reach MainFrm.CurrRadio whether its
                // getter returns a shared object or a copy.
                MainFrm.CurrRadio = radio;
            }
        }

        /// <summary>
        /// Shared handler for all leaf checkboxes, ZoneSet and RestoreFactory included. Any single
        /// change rewrites the complete set, not only the flag that changed.
        /// </summary>
        private void chkValCheckedChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// The chained assignment runs right to left: chkLocalGpNo is set first, then chkLocalPNo.
        /// Each child whose value actually changes fires chkValCheckedChanged, so one click on a
        /// group box can cause several full StoreViews passes. For example, unchecking this box
        /// while both children are checked stores twice. A child whose value does not change raises
        /// no event.
        /// </summary>
        private void chkLocalProp_CheckedChanged(object sender, EventArgs e)
        {
            // The guard keeps the load from pushing a computed group value down onto children that
            // were just read from the radio.
            if (this.m_isAssign) return;
            this.chkLocalPNo.Checked = this.chkLocalGpNo.Checked = this.chkLocalProp.Checked;
        }

        /// <summary>
        /// Same cascade as the local-property group, over three children. The group box is only
        /// recomputed on the next load, so unchecking one child leaves this box checked until then.
        /// </summary>
        private void chkParaSet_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkCallTime.Checked = this.chkPower.Checked = this.chkZJSlot.Checked = this.chkParaSet.Checked;
        }

        /// <summary>
        /// Sets date, time and time format together. Each changed child stores the set on its own,
        /// so three StoreViews passes can follow one click.
        /// </summary>
        private void chkTimeSet_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkDate.Checked = this.chkTime.Checked = this.chkTImeFormat.Checked = this.chkTimeSet.Checked;
        }

        /// <summary>
        /// Sets the four basic-setting children, and one click can trigger up to four StoreViews
        /// passes.
        /// </summary>
        private void chkBasSet_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkLang.Checked = this.chkKeyLock.Checked = this.chkBackligth.Checked = this.chkVersion.Checked = this.chkBasSet.Checked;
        }

        /// <summary>
        /// Sets all six tone children. As with the other groups, the group box's own state is never
        /// stored.
        /// </summary>
        private void chkToneSet_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkQingJing.Checked = this.chkKeyBeep.Checked = this.chkBattTone.Checked = this.chkMsgTOne.Checked = this.chkPCallTone.Checked = this.chkGPCallTone.Checked = this.chkToneSet.Checked;
        }

        /// <summary>
        /// Sets all six digital contact children, SendMessage included.
        /// </summary>
        private void chkContact_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkContactList.Checked = this.chkContactDetail.Checked = this.chkAddContact.Checked 
                = this.chkEditContact.Checked = this.chkDelContact.Checked = this.chkSendMsg.Checked = this.chkContact.Checked;
        }

        /// <summary>
        /// Sets all five enhanced-business children in one chained assignment.
        /// </summary>
        private void chkProBusiness_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkCallTip.Checked = this.chkRadioCheck.Checked = this.chkRadioActivate.Checked
                = this.chkRemoMonitor.Checked = this.chkRemoteKill.Checked = this.chkProBusiness.Checked;
        }

        /// <summary>
        /// Sets all five message children in one chained assignment.
        /// </summary>
        private void chkShortMsg_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkRecBox.Checked = this.chkWriteMsg.Checked = this.chkSendBox.Checked = this.chkCommonUse.Checked= this.chkDelMsg.Checked = this.chkShortMsg.Checked;
        }

        /// <summary>
        /// Sets the three call-record children in one chained assignment.
        /// </summary>
        private void chkCallRec_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkUnRecCall.Checked = this.chkCallOutNumber.Checked = this.chkDelCallRec.Checked = this.chkCallRec.Checked;
        }

        /// <summary>
        /// Sets the three status children: temperature, accelerat and the flag shown as
        /// chkStatusDate.
        /// </summary>
        private void chkStatusInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkTemp.Checked = this.chkAccelerat.Checked = this.chkStatusDate.Checked = this.chkStatusInfo.Checked;
        }

        /// <summary>
        /// Sets longitude, latitude and height together.
        /// </summary>
        private void chkGPS_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkJingDu.Checked = this.chkWeiDu.Checked = this.chkHeight.Checked = this.chkGPS.Checked;
        }

        /// <summary>
        /// Sets the five analog contact children. These write to AnalogSet, not DigitalSet.
        /// </summary>
        private void chkAnaContact_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_isAssign) return;
            this.chkAnaAddContact.Checked = this.chkAnaEditContact.Checked = this.chkAnaDelContact.Checked 
                = this.chkAnaContactList.Checked = this.chkAnaContactDetail.Checked = this.chkAnaContact.Checked;
        }

        /// <summary>
        /// Detaches from both shared event sources before the base disposal runs. Otherwise those
        /// long-lived publishers would keep calling into a disposed form. The form's Name, set to
        /// "WfmMenuSet" in InitializeComponent, is passed to MainFrm.ReleaseObj.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(WfmMenuSet_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new System.EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
