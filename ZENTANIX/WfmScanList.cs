/*
 * Edits one radio scan list: a left list of available channels and a right list of up to 16 scan
 * members, plus priority, assign-channel, acknowledge-channel and hang-time settings. SetScanObj
 * loads a scan and its tree node (passed earlier to SetScanMnt) into the controls, with m_isAssign
 * raised so that events fired while filling them write nothing back. After that, every control
 * change runs StoreViews. StoreViews pads the members to 16 slots and writes them into
 * MainFrm.CurrRadio.ScanList, the node's Tag and MainFrm.CurrRadio.ScanData, then notifies
 * Glob.m_ScanMnt. Channel, language and view-manager events rebuild the lists or reload the
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZENTANIX.Dal;
using System.Collections;
using ZENTANIX.Pol;
using ZENTANIX.Pol.Internal;
using System.Core.Commons;

namespace ZENTANIX
{
    /// <summary>
    /// Each list entry is a DictionaryEntry whose key is "zone-channel", for example "3-7", and
    /// whose value is the display text; GetSelectedScanChannels and SortComparer both parse that
    /// key format.
    /// </summary>
    public class WfmScanList : WfmBase
    {
        public WfmScanList()
        {
            // Raised before InitializeComponent so that designer-wired handlers firing during
            // setup return early in StoreViews instead of saving an empty scan.
            m_isAssign = true;
            InitializeComponent();
            JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmScanList_ViewElementChanged);
            Glob.m_AnalChaMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            // The analog and digital channel managers share one handler, so a change to either
            // kind of channel rebuilds both lists.
            Glob.m_DiglChaMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            Glob.Comb.ConstructCombox(cmbPriorMode1, "PriorMode", false);
            Glob.Comb.ConstructCombox(cmbPriorMode2, "PriorMode", false);
            Glob.Comb.ConstructCombox(cmbSendAckCH, "SendACKChannel", false);
            cmbSendAckCH.SelectedIndexChanged += new EventHandler(cmbSendAckCH_SelectedIndexChanged);
            this.Text = Glob.GetString("WM_ScanList");
        }

        /// <summary>
        /// Enables the assign zone and channel only when the selected value parses to 1; an
        /// unparsable value leaves i at 0 and disables them.
        /// </summary>
        void cmbSendAckCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i=0;
            int.TryParse(Glob.Comb.GetSelectedValue(cmbSendAckCH), out i);
            cmbAssignZone.Enabled = cmbAssignCH.Enabled = (1 == i);
            StoreViews();
        }

        /// <summary>
        /// The zone combo's value is one-based, so 1 becomes zone index 0. The currently selected
        /// scan members are passed along when the assign-channel combo is rebuilt.
        /// </summary>
        void cmbAssignZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 0;
            int.TryParse(Glob.Comb.GetSelectedValue(cmbAssignZone), out i);
            Glob.ConstructChannels(cmbAssignCH, i - 1, MainFrm.UICulture, GetSelectedScanChannels());            
            StoreViews();
        }

        /// <summary>
        /// Shared by both priority zone combos, and also called directly by btnAdd_Click and
        /// btnRemove_Click. The sender decides which channel combo is rebuilt.
        /// </summary>
        void PriorZoneChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null) return;

            int j = 0;
            int.TryParse(Glob.Comb.GetSelectedValue(cmb), out j);
            Glob.ConstructChannels(sender == cmbPri1Zone ? cmbPriorCH1 : cmbPriorCH2, j - 1, MainFrm.UICulture, GetSelectedScanChannels());
            StoreViews();
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // Reapplies localized text, then rebuilds the three fixed-choice combos, whose item
            // texts depend on the language.
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmScanList));
            ComboBox[] cmbsComboBoxes = new ComboBox[] {cmbPriorMode1, cmbPriorMode2,cmbSendAckCH };
            string[] fields = new string[] { "PriorMode", "PriorMode", "SendACKChannel" };
            Glob.UpdateCombobox(cmbsComboBoxes, fields);
        }

        void m_AnalChaMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // Rebuilding the lists also drops members whose channel was deleted. StoreViews then
            // persists that pruned member array.
            LoadScanList();
            StoreViews();
        }        

        /// <summary>
        /// Saves pending edits before clearing. Setting m_isAssign back to true blocks further
        /// saves until the next SetScanObj.
        /// </summary>
        public void CloseCurrentData()
        {
            StoreViews();
            m_Mn = null;
            m_Scan = default(SScan);
            m_isAssign = true;
        }

        /// <summary>
        /// Holds the scan's tree node. GetIndexOfScan reads its Name, and SaveScanList updates its
        /// Tag.
        /// </summary>
        private object m_Mn;
        public void SetScanMnt(object mn)
        {
            m_Mn = mn;
        }

        private SScan m_Scan;
        /// <summary>
        /// m_isAssign stays true while the controls are filled, because setting combo selections
        /// fires handlers that would otherwise save half-loaded state.
        /// </summary>
        public void SetScanObj(SScan scan)
        {
            m_isAssign = true;
            m_Scan = scan;

            txtScanName.Text = m_Scan.ScanName;
            this.Text = m_Scan.ScanName;

            LoadScanList();

            Glob.ConstructZones(cmbPri1Zone, MainFrm.UICulture, true);
            Glob.ConstructZones(cmbPri2Zone, MainFrm.UICulture, true);
            Glob.ConstructZones(cmbAssignZone, MainFrm.UICulture, true);

            // The zone combos are filled before these handlers are attached. LoadScanData then
            // runs with the handlers attached, so selecting a zone rebuilds its channel combo
            // before the saved channel is selected in it.
            cmbPri2Zone.SelectedIndexChanged += new EventHandler(PriorZoneChanged);
            cmbPri1Zone.SelectedIndexChanged += new EventHandler(PriorZoneChanged);
            cmbAssignZone.SelectedIndexChanged += new EventHandler(cmbAssignZone_SelectedIndexChanged);

            LoadScanData();
            StoreViews();
            m_isAssign = false;
            // The StoreViews call above returns at once because m_isAssign is still true. Only
            // this call, made after the flag is cleared, writes a newly created scan.
            if (MainFrm.CreateNewScan)
            {
                StoreViews();
            }
        }

        /// <summary>
        /// Builds the right list from the scan's stored members and the left list from every
        /// channel in the radio's zones that is not already a member.
        /// </summary>
        private void LoadScanList()
        {
            List<DictionaryEntry> listleftValue = new List<DictionaryEntry>();
            List<DictionaryEntry> listrightValue = new List<DictionaryEntry>();
            SRadio currRadioClone = MainFrm.CurrRadio;
            //初始化扫描表已有数据，可能存在已被删除的频道
            if (m_Scan.ScanMembers != null)
            {
                // Removals go to this copy while the loop indexes the original array, so positions
                // in the copy drift by the number of removals so far.
                List<SScanData> scanDataList = new List<SScanData>(m_Scan.ScanMembers);
                int removed = 0;
                for (int i = 0; i < m_Scan.ScanMembers.Length; i++)
                {
                    byte zoneNo = m_Scan.ScanMembers[i].ZoneNumber;
                    byte chanNo = m_Scan.ScanMembers[i].ChannelNumber;

                    // A member with zone 0 and channel 0 marks the first empty slot, so no later
                    // slots are read.
                    if (zoneNo == 0 && chanNo == 0)
                        break;

                    SZone z = currRadioClone.ZoneList.GetZone(zoneNo);
                    // A member whose zone no longer exists is left in the array but not shown.
                    if (z.ZoneNo == 0)
                    {
                        continue;
                    }

                    string chaName = Glob.GetChannelName(currRadioClone.ZoneList, zoneNo, chanNo);
                    if (!string.IsNullOrEmpty(chaName))
                    {
                        listrightValue.Add(new DictionaryEntry(
                                zoneNo.ToString() + "-" + chanNo.ToString(),
                                z.ZoneName + chaName));
                    }
                    else
                    {
                        //如果移除的频道就先移除
                        scanDataList.RemoveAt(i - removed);
                        // An empty entry is appended for each removal so the array keeps its
                        // length. For members [A, B, C] with B deleted, B is removed at index 1; C
                        // then sits at 2 − 1 = 1 in the copy.
                        scanDataList.Add(new SScanData());
                        removed++;
                    }
                }
                m_Scan.ScanMembers = scanDataList.ToArray();
            }
            //初始化列表框全部数据，对于已有数据则剔除
            for (int i = 0; i < currRadioClone.ZoneList.Zones.Length; i++)
            {
                // Zone number 0 marks an unused zone slot.
                if (currRadioClone.ZoneList.Zones[i].ZoneNo == 0) continue;
                
                if (currRadioClone.ZoneList.Zones[i].Channels != null)
                {
                    Channel[] chas = currRadioClone.ZoneList.Zones[i].Channels;
                    for (int j = 0; j < chas.Length; j++)
                    {
                        if (chas[j].GetChannelType() == ChannelType.E_Digital)
                        {
                            SDigitalChannel dc = (SDigitalChannel)BytesConverter.BytesToStuct(chas[j].ChanDatas, typeof(SDigitalChannel));
                            // Channel number 0 ends this zone's channels, so the remaining slots
                            // are not read.
                            if (dc.ChannelNo == 0) break;
                            string key = (currRadioClone.ZoneList.Zones[i].ZoneNo).ToString()
                                        + "-" + dc.ChannelNo.ToString();
                            //遍历已选列表
                            bool isPassed = false;
                            // This is a linear search of the selected keys, so a channel already
                            // in the scan is left out of the available list.
                            for (int t = 0; t < listrightValue.Count; t++)
                            {
                                string tmp = listrightValue[t].Key.ToString();
                                if (key == tmp)
                                {
                                    isPassed = true;
                                    break;
                                }
                            }
                            if (!isPassed)
                            {
                                // Digital entries join the zone name and alias directly, while
                                // analog entries below put "-" between them.
                                listleftValue.Add(new DictionaryEntry(key,
                                    currRadioClone.ZoneList.Zones[i].ZoneName + dc.ChannelAlias));
                            }
                        }
                        else
                        {
                            SAnalogChannel ac =
                                (SAnalogChannel)BytesConverter.BytesToStuct(chas[j].ChanDatas, typeof(SAnalogChannel));
                            string key = (currRadioClone.ZoneList.Zones[i].ZoneNo).ToString()
                                         + "-" + ac.ChannelNo.ToString();
                            bool isPassed = false;
                            if (ac.ChannelNo == 0) break;
                            //遍历已选列表
                            for (int t = 0; t < listrightValue.Count; t++)
                            {
                                string tmp = listrightValue[t].Key.ToString();
                                if (key == tmp)
                                {
                                    isPassed = true;
                                    break;
                                }
                            }
                            if (!isPassed)
                            {
                                listleftValue.Add(new DictionaryEntry(key,
                                    currRadioClone.ZoneList.Zones[i].ZoneName + "-" + ac.ChannelAlias));
                            }
                        }
                    }
                }
            }
            // Both lists are rebound to new lists, which replaces any current selection.
            listleft.DataSource = listleftValue;
            listright.DataSource = listrightValue;
            listleft.DisplayMember = listright.DisplayMember = "value";
            listright.ValueMember = listleft.ValueMember = "key";
        }

        //确定扫描列表中各项到扫描表中列表对应位置
        private int GetIndexOfScan(object nodeScan)
        {
            // Takes the text after the last "_" of the node name as a one-based number. For
            // "Scan_3" this returns 2; a non-numeric suffix gives 0 and so returns −1.
            int i = 0;
            TreeNode node = nodeScan as TreeNode;
            string str = node.Name.Substring(node.Name.LastIndexOf("_") + 1, (node.Name.Length - node.Name.LastIndexOf("_") - 1));
            int.TryParse(str, out i);

            return i - 1;
        }

        private void SaveScanList(SScan sc)//将SCan保存到Mnt
        {
            // The radio's scan array is updated, then the radio is assigned back to
            // MainFrm.CurrRadio.
            SRadio currRadioClone = MainFrm.CurrRadio;
            int i = GetIndexOfScan(m_Mn);
            //保存到Radio对象
            if (i < currRadioClone.ScanList.Length && i >= 0)
                currRadioClone.ScanList[i] = m_Scan;
            else
                Log.Warn("argument is out of ScanList");
            //保存到Tag
            if (m_Mn is TreeNode)
            {
                ((TreeNode)m_Mn).Tag = m_Scan;
            }
            MainFrm.CurrRadio = currRadioClone;
        }

        /// <summary>
        /// Parses each right-list key back into zone and channel bytes. A part that fails to parse
        /// becomes 0.
        /// </summary>
        List<SScanData> GetSelectedScanChannels()
        {
            byte chIndex = 0;
            List<SScanData> selChLst = new List<SScanData>();
            for (int i = 0; i < listright.Items.Count; i++)
            {
                DictionaryEntry de = (DictionaryEntry)listright.Items[i];
                string[] keys = de.Key.ToString().Split('-');

                SScanData scDt = new SScanData() ;
                byte.TryParse(keys[0], out chIndex);                
                scDt.ZoneNumber = chIndex;
                byte.TryParse(keys[1], out chIndex);
                scDt.ChannelNumber = chIndex;

                selChLst.Add(scDt);
            }
            return selChLst;
        }

        private void StoreViews()
        {
            // Skipped while a scan is being loaded or closed, and while the view manager is
            // mid-change.
            if (m_isAssign) return;
            if (JCommon.ViewMng.GetInstance().IsOnChanging) return;
            List<SScanData> scds = GetSelectedScanChannels();
            // Padding with empty entries keeps the member array at 16 slots, the same limit
            // btnAdd_Click enforces.
            while(scds.Count<16)
            {
                scds.Add(new SScanData());
            }
            m_Scan.ScanMembers = scds.ToArray();
            m_Scan.ScanName = txtScanName.Text;
            SaveScanList(m_Scan);
            // The scan's position in ScanList is also its index into ScanData.
            SaveScanUnit(GetIndexOfScan(m_Mn));

            Glob.m_ScanMnt.DoChange(null);
        }

        void WfmScanList_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            LoadScanData();
        }

        private void SaveScanUnit(int zoneIdx)
        {
            // Reads the entry, sets every field from the controls, and writes it back at the end.
            // A combo value that fails to parse is stored as 0.
            SScanDataUnit scdu = MainFrm.CurrRadio.ScanData[zoneIdx];
            byte index = 0;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbAssignCH), out index);
            scdu.AsignChan = index;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbAssignZone), out index);
            scdu.AsignZone = index;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPri1Zone), out index);
            scdu.PriorZone1 = index;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPri2Zone), out index);
            scdu.PriorZone2 = index;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorCH1), out index);
            scdu.PriorChan1 = index;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorCH2), out index);
            scdu.PriorChan2 = index;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorMode1), out index);
            scdu.PriorMode1 = index;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorMode2), out index);
            scdu.PriorMode2 = index;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbSendAckCH), out index);
            scdu.SendACKChan = index;
            // Hang times are stored in tenths. For example, 0.5 is stored as 5 and the maximum
            // 10.0 as 100, which fits in a byte.
            scdu.HangTime = (byte)(nupdHangTime.Value / 0.1M);
            scdu.SendHangTime = (byte)(nupdSendHangTime.Value / 0.1M);

            MainFrm.CurrRadio.ScanData[zoneIdx] = scdu;
        }

        private void LoadScanData()
        {
            if (m_Mn == null) return;
            try
            {
                // Zone combos are set before their channel combos, because each zone selection
                // rebuilds the channel combo's items.
                SScanDataUnit scd = MainFrm.CurrRadio.ScanData[GetIndexOfScan(m_Mn)];
                Glob.Comb.SetSelectedItem(cmbAssignZone, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.AsignZone.ToString());
                Glob.Comb.SetSelectedItem(cmbAssignCH, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.AsignChan.ToString());
                Glob.Comb.SetSelectedItem(cmbPri1Zone, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.PriorZone1.ToString());
                Glob.Comb.SetSelectedItem(cmbPri2Zone, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.PriorZone2.ToString());
                Glob.Comb.SetSelectedItem(cmbPriorCH1, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.PriorChan1.ToString());
                Glob.Comb.SetSelectedItem(cmbPriorCH2, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.PriorChan2.ToString());
                Glob.Comb.SetSelectedItem(cmbPriorMode1, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.PriorMode1.ToString());
                Glob.Comb.SetSelectedItem(cmbPriorMode2, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.PriorMode2.ToString());
                Glob.Comb.SetSelectedItem(cmbSendAckCH, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, scd.SendACKChan.ToString());
                // Reverses the tenths encoding: 5 becomes 0.5. A stored value below 5 falls under
                // the control's 0.5 minimum, and the resulting ArgumentOutOfRangeException is
                // caught below; the later steps are then skipped.
                nupdHangTime.Value = (decimal)(scd.HangTime * 0.1);
                nupdSendHangTime.Value = (decimal)(scd.SendHangTime * 0.1);
                // Re-runs the acknowledge-channel handler to reset which assign controls are
                // enabled.
                cmbSendAckCH_SelectedIndexChanged(cmbSendAckCH, null);
            }
            catch (ArgumentOutOfRangeException)
            {
                Log.Warn("The index we get is out of range of ScanData");
            }
        }

        #region UI event handler

        /// <summary>
        /// The name is saved on every keystroke.
        /// </summary>
        private void txtScanName_TextChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (listleft.SelectedItem == null)
                return;

            // The right list holds at most 16 members, matching the slot count StoreViews pads to.
            if (listright.Items.Count == 16)
            {
                Glob.Print(Glob.GetResString("MaxChannelOfScanList"), true);
                return;
            }

            int index = listleft.SelectedIndex;
            DictionaryEntry add = (DictionaryEntry)listleft.SelectedItem;

            List<DictionaryEntry> arr1 = new List<DictionaryEntry>();
            List<DictionaryEntry> arr2 = new List<DictionaryEntry>();

            // Both lists are rebuilt from their current items, matching entries by key, and then
            // rebound.
            for (int i = 0; i < listleft.Items.Count; i++)
            {
                //判断删掉的值，并将其他元素添加进去
                if (((DictionaryEntry)listleft.Items[i]).Key.ToString() != add.Key.ToString())
                    arr1.Add((DictionaryEntry)listleft.Items[i]);
            }

            //右边列表所有元素，添加进另外一个数组
            for (int i = 0; i < listright.Items.Count; i++)
            {
                arr2.Add((DictionaryEntry)listright.Items[i]);
            }

            //待添加值添加进去
            arr2.Add(add);
            // The new member is sorted into zone-then-channel order.
            arr2.Sort(SortComparer);
            listleft.DataSource = arr1;
            listright.DataSource = arr2;
            StoreViews();
            // The priority and assign channel combos are rebuilt after the save, since their
            // choices depend on the current members.
            PriorZoneChanged(cmbPri1Zone, null);
            PriorZoneChanged(cmbPri2Zone, null);
            cmbAssignZone_SelectedIndexChanged(cmbAssignZone, null);
            // Keeps the left selection at the same position, or on the last item if the list
            // became shorter.
            if (listleft.Items.Count > index)
            {
                listleft.SelectedIndex = index;
            }
            else if (listleft.Items.Count > 0)
            {
                listleft.SelectedIndex = listleft.Items.Count - 1;
            }
        }

        /// <summary>
        /// The reverse of btnAdd_Click: it returns the selected member to the available list, kept
        /// sorted by SortComparer.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listright.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_RemoveMemberOfChannel"), true);
                return;
            }

            int index = listright.SelectedIndex;
            DictionaryEntry remove = (DictionaryEntry)listright.SelectedItem;

            List<DictionaryEntry> listleftItems = new List<DictionaryEntry>();
            List<DictionaryEntry> listrightItems = new List<DictionaryEntry>();

            for (int i = 0; i < listright.Items.Count; i++)
            {
                //判断删掉的值，并将其他元素添加进去
                if (((DictionaryEntry)listright.Items[i]).Key.ToString() != remove.Key.ToString())
                    listrightItems.Add((DictionaryEntry)listright.Items[i]);
            }

            //左边列表所有元素，添加进另外一个数组
            for (int i = 0; i < listleft.Items.Count; i++)
            {
                listleftItems.Add((DictionaryEntry)listleft.Items[i]);
            }

            listleftItems.Add(remove);
            listleftItems.Sort(SortComparer);
            listleft.DataSource = listleftItems;
            listright.DataSource = listrightItems;
            StoreViews();
            PriorZoneChanged(cmbPri1Zone, null);
            PriorZoneChanged(cmbPri2Zone, null);
            cmbAssignZone_SelectedIndexChanged(cmbAssignZone, null);
            if (listright.Items.Count > index)
            {
                listright.SelectedIndex = index;
            }
            else if (listright.Items.Count > 0)
            {
                listright.SelectedIndex = listright.Items.Count - 1;
            }
        }

        /// <summary>
        /// Orders by zone, then channel, by concatenating the zone with a two-digit channel. For
        /// example, "3-7" becomes 307 and "12-15" becomes 1215. An entry with a null key compares
        /// as greater.
        /// </summary>
        private int SortComparer(DictionaryEntry x, DictionaryEntry y)
        {
            int ix = 0, iy = 0;
            try
            {
                if ((x.Key == null) || (y.Key == null)) return 1;
                string[] s1 = x.Key.ToString().Split('-');
                string[] s2 = y.Key.ToString().Split('-');
                string strx = s1[0] + s1[1].PadLeft(2, '0');
                string stry = s2[0] + s2[1].PadLeft(2, '0');
                int.TryParse(strx, out ix);
                int.TryParse(stry, out iy);
            }
            catch
                (Exception e1)
            {
                // A key without "-" throws here and is logged. The comparison then uses whatever
                // values had been parsed, defaulting to 0.
                Log.Warn(e1);
            }
            return ix - iy;
        }

        /// <summary>
        /// Wired to both hang-time controls.
        /// </summary>
        private void SettingChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void cmbPriorMode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The priority zone and channel are editable only when mode value "1" is selected.
            cmbPri1Zone.Enabled = cmbPriorCH1.Enabled = 
                Glob.Comb.GetSelectedValue(cmbPriorMode1) == "1";
            StoreViews();
        }

        private void cmbPriorMode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPri2Zone.Enabled = cmbPriorCH2.Enabled = 
                Glob.Comb.GetSelectedValue(cmbPriorMode2) == "1";
            StoreViews();
        }

        /// <summary>
        /// Besides the assign channel, the designer also wires both priority zones and both
        /// priority channels to this save-only handler.
        /// </summary>
        private void cmbAssignCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each hang-time control allows 0.5 to 10 in steps of 0.5 and starts at 0.5. In the
        /// decimal bits {5, 0, 0, 65536}, 65536 sets a scale of one decimal place, so the value is
        /// 5 / 10.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmScanList));
            this.listleft = new System.Windows.Forms.ListBox();
            this.listright = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtScanName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbPriorMode1 = new System.Windows.Forms.ComboBox();
            this.cmbPriorMode2 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbPri1Zone = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbPri2Zone = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbPriorCH1 = new System.Windows.Forms.ComboBox();
            this.cmbPriorCH2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbSendAckCH = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbAssignZone = new System.Windows.Forms.ComboBox();
            this.cmbAssignCH = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.nupdHangTime = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.nupdSendHangTime = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nupdHangTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSendHangTime)).BeginInit();
            this.SuspendLayout();
            // 
            // listleft
            // 
            resources.ApplyResources(this.listleft, "listleft");
            this.listleft.FormattingEnabled = true;
            this.listleft.Name = "listleft";
            // 
            // listright
            // 
            resources.ApplyResources(this.listright, "listright");
            this.listright.FormattingEnabled = true;
            this.listright.Name = "listright";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtScanName
            // 
            resources.ApplyResources(this.txtScanName, "txtScanName");
            this.txtScanName.Name = "txtScanName";
            this.txtScanName.TextChanged += new System.EventHandler(this.txtScanName_TextChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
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
            // cmbPriorMode1
            // 
            resources.ApplyResources(this.cmbPriorMode1, "cmbPriorMode1");
            this.cmbPriorMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorMode1.FormattingEnabled = true;
            this.cmbPriorMode1.Name = "cmbPriorMode1";
            this.cmbPriorMode1.SelectedIndexChanged += new System.EventHandler(this.cmbPriorMode1_SelectedIndexChanged);
            // 
            // cmbPriorMode2
            // 
            resources.ApplyResources(this.cmbPriorMode2, "cmbPriorMode2");
            this.cmbPriorMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorMode2.FormattingEnabled = true;
            this.cmbPriorMode2.Name = "cmbPriorMode2";
            this.cmbPriorMode2.SelectedIndexChanged += new System.EventHandler(this.cmbPriorMode2_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbPri1Zone
            // 
            resources.ApplyResources(this.cmbPri1Zone, "cmbPri1Zone");
            this.cmbPri1Zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPri1Zone.FormattingEnabled = true;
            this.cmbPri1Zone.Name = "cmbPri1Zone";
            this.cmbPri1Zone.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbPri2Zone
            // 
            resources.ApplyResources(this.cmbPri2Zone, "cmbPri2Zone");
            this.cmbPri2Zone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPri2Zone.FormattingEnabled = true;
            this.cmbPri2Zone.Name = "cmbPri2Zone";
            this.cmbPri2Zone.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // cmbPriorCH1
            // 
            resources.ApplyResources(this.cmbPriorCH1, "cmbPriorCH1");
            this.cmbPriorCH1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorCH1.FormattingEnabled = true;
            this.cmbPriorCH1.Name = "cmbPriorCH1";
            this.cmbPriorCH1.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // cmbPriorCH2
            // 
            resources.ApplyResources(this.cmbPriorCH2, "cmbPriorCH2");
            this.cmbPriorCH2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriorCH2.FormattingEnabled = true;
            this.cmbPriorCH2.Name = "cmbPriorCH2";
            this.cmbPriorCH2.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbSendAckCH
            // 
            resources.ApplyResources(this.cmbSendAckCH, "cmbSendAckCH");
            this.cmbSendAckCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSendAckCH.FormattingEnabled = true;
            this.cmbSendAckCH.Name = "cmbSendAckCH";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cmbAssignZone
            // 
            resources.ApplyResources(this.cmbAssignZone, "cmbAssignZone");
            this.cmbAssignZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssignZone.FormattingEnabled = true;
            this.cmbAssignZone.Name = "cmbAssignZone";
            // 
            // cmbAssignCH
            // 
            resources.ApplyResources(this.cmbAssignCH, "cmbAssignCH");
            this.cmbAssignCH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAssignCH.FormattingEnabled = true;
            this.cmbAssignCH.Name = "cmbAssignCH";
            this.cmbAssignCH.SelectedIndexChanged += new System.EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // nupdHangTime
            // 
            resources.ApplyResources(this.nupdHangTime, "nupdHangTime");
            this.nupdHangTime.DecimalPlaces = 1;
            this.nupdHangTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdHangTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdHangTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdHangTime.Name = "nupdHangTime";
            this.nupdHangTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdHangTime.ValueChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // nupdSendHangTime
            // 
            resources.ApplyResources(this.nupdSendHangTime, "nupdSendHangTime");
            this.nupdSendHangTime.DecimalPlaces = 1;
            this.nupdSendHangTime.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdSendHangTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nupdSendHangTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdSendHangTime.Name = "nupdSendHangTime";
            this.nupdSendHangTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nupdSendHangTime.ValueChanged += new System.EventHandler(this.SettingChanged);
            // 
            // WfmScanList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nupdSendHangTime);
            this.Controls.Add(this.nupdHangTime);
            this.Controls.Add(this.cmbSendAckCH);
            this.Controls.Add(this.cmbPriorMode2);
            this.Controls.Add(this.cmbAssignCH);
            this.Controls.Add(this.cmbPriorCH2);
            this.Controls.Add(this.cmbPriorCH1);
            this.Controls.Add(this.cmbAssignZone);
            this.Controls.Add(this.cmbPri2Zone);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbPri1Zone);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbPriorMode1);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtScanName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listright);
            this.Controls.Add(this.listleft);
            this.Name = "WfmScanList";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.nupdHangTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nupdSendHangTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// listleft shows channels not in the scan, and listright shows the scan's members in
        /// sorted order.
        /// </summary>
        private ListBox listleft;
        private ListBox listright;
        private Label label1;
        private TextBox txtScanName;
        private Button btnAdd;
        private Button btnRemove;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox cmbPriorMode1;
        private ComboBox cmbPriorMode2;
        private Label label6;
        private ComboBox cmbPri1Zone;
        private Label label7;
        private ComboBox cmbPri2Zone;
        private Label label8;
        private Label label9;
        private ComboBox cmbPriorCH1;
        private ComboBox cmbPriorCH2;
        private Label label10;
        private ComboBox cmbSendAckCH;
        private Label label11;
        private Label label12;
        private ComboBox cmbAssignZone;
        private ComboBox cmbAssignCH;
        private Label label13;
        private NumericUpDown nupdHangTime;
        private Label label14;
        private NumericUpDown nupdSendHangTime;
    }
}
