/*
 * Edits one scan list of the current radio. The left list box shows every zone channel that is not
 * yet a member, and the right list box holds up to 16 members; combo boxes and spinners hold the
 * scan's priority, assign, acknowledge and hang-time settings. A caller passes the tree node with
 * SetScanMnt and the scan with SetScanObj, and the suffix of the node's name picks the slot in
 * MainFrm.CurrRadio.ScanList and ScanData. Most control events end in StoreViews, which writes the
 * members, the name and the settings back to the radio and then raises a scan change. The
 * m_isAssign flag blocks these writes while data is being loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZENTANIX.Dal;
using JCommon;
using System.Core.Commons;
using System.Windows.Forms.Components;

namespace ZENTANIX
{
    public class WfmScanList : WfmBase
    {
        /// <summary>
        /// Scan being edited; StoreViews rebuilds its ScanMembers array from the right list box
        /// each time it stores.
        /// </summary>
        SScan m_Scan;
        /// <summary>
        /// Tree node of the scan. Its name ends in "_" and a 1-based number, which GetIndexOfScan
        /// turns into the slot index; LoadScanData does nothing while this is null.
        /// </summary>
        object m_Mn;
        private IContainer components;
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

        public WfmScanList()
        {
            // Set before the controls are built, so that StoreViews writes nothing while the form
            // is constructed and filled.
            m_isAssign = true;
            InitializeComponent();
            // Analog and digital channel changes both rebuild the two lists, because members and
            // candidates come from the zones' channels.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmScanList_ViewElementChanged);
            Glob.m_AnalChaMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            Glob.m_DiglChaMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            Glob.Comb.ConstructCombox(cmbPriorMode1, "PriorMode",false);
            Glob.Comb.ConstructCombox(cmbPriorMode2, "PriorMode", false);
            Glob.Comb.ConstructCombox(cmbSendAckCH,"SendACKChannel",false);
            cmbSendAckCH.SelectedIndexChanged += new EventHandler(cmbSendAckCH_SelectedIndexChanged);
            this.Text = Glob.GetString("WM_ScanList");
        }

        void cmbSendAckCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32 sel = 0;
            Int32.TryParse(Glob.Comb.GetSelectedValue(cmbSendAckCH), out sel);
            // Assign zone and channel can be edited only when the acknowledge value parses to 1.
            // An empty or non-numeric selection leaves sel at 0 and disables them.
            cmbAssignZone.Enabled = 
                cmbAssignCH.Enabled = (sel == 1);
            StoreViews();
        }


        void cmbAssignZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            Int32 sel = 0;
            Int32.TryParse(Glob.Comb.GetSelectedValue(cmbAssignZone), out sel);
            // Zone values are 1-based and ConstructChannels takes a 0-based index, so zone 3 fills
            // the channel combo with index 2; no selection gives -1.
            Glob.ConstructChannels(cmbAssignCH, sel-1);
            StoreViews();
        }


        void PriorZoneChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb == null) return;

            Int32 zoneIdx = 0;
            Int32.TryParse(Glob.Comb.GetSelectedValue(cb), out zoneIdx);
            // Both priority zone combos share this handler, and the sender decides which channel
            // combo is refilled.
            Glob.ConstructChannels(sender==cmbPri1Zone ? cmbPriorCH1 : cmbPriorCH2, zoneIdx - 1);
            StoreViews();
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(),this, typeof(WfmScanList));
        }

        void m_AnalChaMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            LoadScanList();
            StoreViews();
        }

        public void CloseCurrentData()
        {
            // Pending edits are written to the current slot before the node is dropped. m_isAssign
            // is then set, so StoreViews stays inactive until SetScanObj finishes loading again.
            StoreViews();
            m_Mn = null;
            m_Scan = new SScan();
            m_isAssign = true;
        }

        public void SetScanMnt(object mn)
        {
            m_Mn = mn;
        }

        public void SetScanObj(SScan scan)
        {
            // The lists and combos are filled and the stored settings selected while m_isAssign is
            // true, so the events this raises do not write half-loaded values back.
            m_isAssign = true;
            m_Scan = scan;
            txtScanName.Text = m_Scan.ScanName;
            this.Text = m_Scan.ScanName;
            LoadScanList();
            Glob.ConstructZones(cmbPri1Zone);
            Glob.ConstructZones(cmbPri2Zone);
            Glob.ConstructZones(cmbAssignZone);
            // Zone handlers are attached after ConstructZones has filled the zone combos. When
            // LoadScanData then selects a saved zone, they refill the matching channel combo.
            cmbPri2Zone.SelectedIndexChanged += new EventHandler(PriorZoneChanged);
            cmbPri1Zone.SelectedIndexChanged += new EventHandler(PriorZoneChanged);
            cmbAssignZone.SelectedIndexChanged += new EventHandler(cmbAssignZone_SelectedIndexChanged);
            LoadScanData();
            // Has no effect here because m_isAssign is still true.
            StoreViews();
            m_isAssign = false;
            // For a newly created scan, one store runs after loading, so the new scan and its
            // settings are written to the radio at once.
            if (MainFrm.CreateNewScan)
            {
                StoreViews();//create new scan
            }
        }

        /// <summary>
        /// Fills both list boxes and cleans m_Scan.ScanMembers. A member goes to the right list
        /// when its looked-up zone has a nonzero ZoneNo and has the channel. A member whose zone
        /// exists but lacks the channel is dropped and an empty entry appended, so the array keeps
        /// its length. Members whose zone has ZoneNo 0 stay in the array but are not shown.
        /// </summary>
        void LoadScanList()
        {
            List<DictionaryEntry> left = new List<DictionaryEntry>();
            List<DictionaryEntry> right = new List<DictionaryEntry>();
            SRadio radio = MainFrm.CurrRadio;
            if (m_Scan.ScanMembers != null)
            {
                List<SScanData> scans = new List<SScanData>(m_Scan.ScanMembers);
                int removed = 0;
                for (int i = 0; i < m_Scan.ScanMembers.Length; ++i)
                {
                    byte zoneNum = m_Scan.ScanMembers[i].ZoneNumber;
                    byte chaNum = m_Scan.ScanMembers[i].ChannelNumber;
                    if (zoneNum == 0 && chaNum == 0)
                    {//loaded zone or channel is 0,0
                        break;
                    }

                    SZone zone = radio.ZoneList.GetZone(zoneNum);
                    if (zone.ZoneNo != 0)
                    {
                        String chanName = Glob.GetChannelName(radio.ZoneList, zoneNum, chaNum);
                        if (!String.IsNullOrEmpty(chanName))//the zone has this channel
                        {
                            right.Add(new DictionaryEntry(zoneNum + "-" + chaNum, zone.ZoneName + chanName));
                        }
                        else
                        {//membet is null then delete it
                            // i walks the original array while scans shrinks and grows at its end,
                            // so i - removed is the member's current position. For members A, B, C
                            // with B invalid, B is removed at 1, and C is then found at 2 - 1 = 1.
                            scans.RemoveAt(i - removed);
                            removed++;
                            scans.Add(new SScanData());
                        }
                    }
                }
                m_Scan.ScanMembers = scans.ToArray();
            }
            // Candidates are the channels of every zone with a nonzero number. Within a zone, the
            // walk stops at the first channel numbered 0, and keys that are already in the right
            // list are skipped.
            for (int zoneIdx = 0; zoneIdx < radio.ZoneList.Zones.Length; zoneIdx++)
            {
                if (radio.ZoneList.Zones[zoneIdx].ZoneNo != 0 &&
                    radio.ZoneList.Zones[zoneIdx].Channels != null)
                {
                    Channel[] chans = radio.ZoneList.Zones[zoneIdx].Channels;
                    for (int chaIdx = 0; chaIdx < chans.Length; chaIdx++)
                    {
                        if (chans[chaIdx].GetChannelType() == ChannelType.DigitalChannel)
                        {
                            SDigitalChannel digiCha = (SDigitalChannel)ZENTANIX.Pol.Internal.BytesConverter.BytesToStuct(
                                chans[chaIdx].ChanDatas, typeof(SDigitalChannel));
                            if (digiCha.ChannelNo == 0)
                            {
                                break;
                            }
                            // Keys have the form "zone-channel", for example "2-5" for channel 5
                            // of zone 2; StoreViews splits them back on '-'.
                            string key = radio.ZoneList.Zones[zoneIdx].ZoneNo + "-" + digiCha.ChannelNo;
                            bool needAdd = false;
                            for (int j = 0; j < right.Count; j++)
                            {
                                string k = right[j].Key.ToString();
                                if (key == k)
                                {
                                    // needAdd becomes true when the key is already a member, which
                                    // keeps that channel out of the left list.
                                    needAdd = true;
                                    break;
                                }
                            }

                            if (!needAdd)
                            {
                                left.Add(new DictionaryEntry(key, radio.ZoneList.Zones[zoneIdx].ZoneName + digiCha.ChannelAlias));
                            }
                        }
                        else
                        {
                            SAnalogChannel analCha = (SAnalogChannel)ZENTANIX.Pol.Internal.BytesConverter.BytesToStuct(
                                chans[chaIdx].ChanDatas, typeof(SAnalogChannel));
                            string key = radio.ZoneList.Zones[zoneIdx].ZoneNo + "-" + analCha.ChannelNo;
                            bool needAdd = false;
                            if (analCha.ChannelNo == 0)
                            {
                                break;
                            }
                            for (int i = 0; i < right.Count; i++)
                            {
                                string k = right[i].Key.ToString();
                                if (key == k)
                                {
                                    needAdd = true;
                                    break;
                                }
                            }
                            if (!needAdd)
                            {
                                // Analog entries put a '-' between the zone name and the alias,
                                // and digital entries do not.
                                left.Add(new DictionaryEntry(key, radio.ZoneList.Zones[zoneIdx].ZoneName + "-" + analCha.ChannelAlias));
                            }
                        }
                    }
                }
            }
            listleft.DataSource = left;
            listright.DataSource = right;
            // Both lists show the entry's value text and carry its key string.
            listleft.DisplayMember = listright.DisplayMember = "value";
            listright.ValueMember = listleft.ValueMember = "key";
        }

        int GetIndexOfScan(object nodeScan)
        {
            int idx = 0;
            TreeNode node = nodeScan as TreeNode;
            // Takes the text after the last underscore, so a node named "Scan_3" gives 3 and index
            // 2. Without an underscore the whole name is parsed, and a non-numeric name leaves idx
            // at 0 and returns -1.
            string scanidx = node.Name.Substring(node.Name.LastIndexOf("_") + 1,
                node.Name.Length - node.Name.LastIndexOf("_") - 1);
            Int32.TryParse(scanidx, out idx);
            return idx - 1;
        }

        /// <summary>
        /// Writes m_Scan into its slot of the radio's scan list and onto the node's Tag; an index
        /// outside the list is only logged.
        /// </summary>
        void SaveScanList(SScan sc)
        {
            SRadio radio = MainFrm.CurrRadio;
            int idx = GetIndexOfScan(m_Mn);
            if (idx < radio.ScanList.Length && idx >= 0)
            {
                radio.ScanList[idx] = m_Scan;
            }
            else
            {
                Log.Warn("argument is out of ScanList");
            }

            if (m_Mn is TreeNode)
            {
                ((TreeNode)m_Mn).Tag = m_Scan;
            }

            MainFrm.CurrRadio = radio;
        }

        void StoreViews()
        {
            byte v;
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                // Runs only after loading has finished and while ViewMng is not in the middle of a
                // change.
                List<SScanData> lst = new List<SScanData>();
                for (int i = 0; i < listright.Items.Count; ++i)
                {
                    DictionaryEntry item = (DictionaryEntry)listright.Items[i];
                    // Each key "zone-channel" becomes one member, and a part that does not parse
                    // as a byte is stored as 0.
                    string[] items = item.Key.ToString().Split('-');
                    SScanData scanDate = new SScanData();
                    byte.TryParse(items[0], out v);
                    scanDate.ZoneNumber = v;
                    byte.TryParse(items[1], out v);
                    scanDate.ChannelNumber = v;
                    lst.Add(scanDate);
                }
                // Pads the stored member array with empty entries to 16, the same limit that
                // btnAdd enforces.
                while (lst.Count < 16)
                {
                    lst.Add(new SScanData());
                }

                m_Scan.ScanMembers = lst.ToArray();
                m_Scan.ScanName = txtScanName.Text;

                // Members and name go to the scan list first, then the settings go to ScanData
                // under the same index, and last m_ScanMnt is told of the change.
                SaveScanList(m_Scan);
                SaveScanUnit(GetIndexOfScan(m_Mn));
                Glob.m_ScanMnt.DoChange(null);
            }
        }

        private void WfmScanList_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            LoadScanData();
        }

        /// <summary>
        /// Reads every setting control into the ScanData entry at the given scan index and stores
        /// the entry back. byte.TryParse leaves 0 for an empty or non-numeric selection.
        /// </summary>
        void SaveScanUnit(int zoneIdx)
        {
            SScanDataUnit unit = MainFrm.CurrRadio.ScanData[zoneIdx];
            byte v = 0;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbAssignCH), out v);
            unit.AsignChan = v;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbAssignZone), out v);
            unit.AsignZone = v;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPri1Zone), out v);
            unit.PriorZone1 = v;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPri2Zone), out v);
            unit.PriorZone2 = v;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorCH1), out v);
            unit.PriorChan1 = v;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorCH2), out v);
            unit.PriorChan2 = v;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorMode1), out v);
            unit.PriorMode1 = v;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbPriorMode2), out v);
            unit.PriorMode2 = v;

            byte.TryParse(Glob.Comb.GetSelectedValue(cmbSendAckCH), out v);
            unit.SendACKChan = v;

            // Hang times are stored in tenths: 0.5 becomes 5, and the spinner maxima 10 and 5
            // become 100 and 50.
            unit.HangTime = (byte)(nupdHangTime.Value / (decimal)0.1);
            unit.SendHangTime = (byte)(nupdSendHangTime.Value / (decimal)0.1);

            MainFrm.CurrRadio.ScanData[zoneIdx] = unit;
        }

        void LoadScanData()
        {
            if (m_Mn == null) return;
            try
            {
                SScanDataUnit unit = MainFrm.CurrRadio.ScanData[GetIndexOfScan(m_Mn)];
                // Each zone is selected before its channel, so the channel is picked from the list
                // that the zone handler builds for the loaded zone.
                Glob.Comb.SetSelectedItem(cmbAssignZone, ComboxUtil.ComboFieldType.Value, unit.AsignZone.ToString());
                Glob.Comb.SetSelectedItem(cmbAssignCH, ComboxUtil.ComboFieldType.Value, unit.AsignChan.ToString());
                Glob.Comb.SetSelectedItem(cmbPri1Zone, ComboxUtil.ComboFieldType.Value, unit.PriorZone1.ToString());
                Glob.Comb.SetSelectedItem(cmbPri2Zone, ComboxUtil.ComboFieldType.Value, unit.PriorZone2.ToString());
                Glob.Comb.SetSelectedItem(cmbPriorCH1, ComboxUtil.ComboFieldType.Value, unit.PriorChan1.ToString());
                Glob.Comb.SetSelectedItem(cmbPriorCH2, ComboxUtil.ComboFieldType.Value, unit.PriorChan2.ToString());
                Glob.Comb.SetSelectedItem(cmbPriorMode1, ComboxUtil.ComboFieldType.Value, unit.PriorMode1.ToString());
                Glob.Comb.SetSelectedItem(cmbPriorMode2, ComboxUtil.ComboFieldType.Value, unit.PriorMode2.ToString());
                Glob.Comb.SetSelectedItem(cmbSendAckCH, ComboxUtil.ComboFieldType.Value, unit.SendACKChan.ToString());
                // Reverses SaveScanUnit's scaling, so 5 tenths becomes 0.5. A value outside the
                // spinner's range, such as 0 below the 0.5 minimum, makes the Value setter throw
                // ArgumentOutOfRangeException; it is caught below, and the remaining steps are
                // skipped.
                nupdHangTime.Value = (decimal)(unit.HangTime  * 0.1);
                nupdSendHangTime.Value = (decimal)(unit.SendHangTime * 0.1);
                // Called directly so the enabled state of the assign controls follows the loaded
                // acknowledge value. Its StoreViews call writes nothing during SetScanObj, where
                // m_isAssign is still true.
                cmbSendAckCH_SelectedIndexChanged(cmbSendAckCH, null);
            }
            catch (ArgumentOutOfRangeException)
            {
                Log.Warn("The index we get is out of range of ScanData");
            }
        }


        private void txtScanName_TextChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Does nothing without a selection, and refuses a 17th member with a message.
            if (listleft.SelectedItem == null) return;
            if (listright.Items.Count == 16) 
            {
                Glob.Print(Glob.GetResString("MaxChannelOfScanList"), true);
                return; 
            }

            DictionaryEntry selective = (DictionaryEntry)listleft.SelectedItem;
            // Items of a data-bound ListBox cannot be changed, so both lists are rebuilt and
            // rebound. The selected key leaves the left list and is appended to the right list,
            // where it becomes the last scan member.
            List<DictionaryEntry> left = new List<DictionaryEntry>();
            List<DictionaryEntry> right = new List<DictionaryEntry>();
            for (int i = 0; i < listleft.Items.Count; i++)
            {
                if (((DictionaryEntry)listleft.Items[i]).Key.ToString() != selective.Key.ToString())
                    left.Add((DictionaryEntry)listleft.Items[i]);
            }

            for (int i = 0; i < listright.Items.Count; i++)
            {
                right.Add((DictionaryEntry)listright.Items[i]);
            }

            right.Add(selective);
            
            listleft.DataSource = left;
            listright.DataSource = right;
            StoreViews();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listright.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_RemoveMemberOfChannel"), true);
                return;
            }

            DictionaryEntry selective = (DictionaryEntry)listright.SelectedItem;
            List<DictionaryEntry> left = new List<DictionaryEntry>();
            List<DictionaryEntry> right = new List<DictionaryEntry>();
            // Works like btnAdd in reverse: the member leaves the right list and is appended to
            // the left, and the remaining members keep their order.
            for (int i = 0; i < listright.Items.Count; i++)
            {
                if (((DictionaryEntry)listright.Items[i]).Key.ToString() != selective.Key.ToString())
                    right.Add((DictionaryEntry)listright.Items[i]);
            }

            for (int i = 0; i < listleft.Items.Count; i++)
            {
                left.Add((DictionaryEntry)listleft.Items[i]);
            }
            left.Add(selective);

            listleft.DataSource = left;
            listright.DataSource = right;
            StoreViews();
        }

        private void SettingChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void cmbPriorMode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Priority zone and channel can be edited only when the mode's value is the string
            // "1".
            cmbPri1Zone.Enabled = cmbPriorCH1.Enabled = Glob.Comb.GetSelectedValue(cmbPriorMode1) == "1";
            StoreViews();
        }

        private void cmbPriorMode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbPri2Zone.Enabled = cmbPriorCH2.Enabled = Glob.Comb.GetSelectedValue(cmbPriorMode2) == "1";
            StoreViews();
        }

        /// <summary>
        /// Besides the assign channel combo, the designer also routes the priority zone and channel
        /// combos to this handler.
        /// </summary>
        private void cmbAssignCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The decimal constants carry their scale in the fourth element, so {1,0,0,65536} is 0.1
        /// and {5,0,0,65536} is 0.5. Both spinners therefore step by 0.1 from 0.5, up to 10 and 5.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WfmScanList));
            this.listleft = new ListBox();
            this.listright = new ListBox();
            this.label1 = new Label();
            this.txtScanName = new TextBox();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.cmbPriorMode1 = new ComboBox();
            this.cmbPriorMode2 = new ComboBox();
            this.label6 = new Label();
            this.cmbPri1Zone = new ComboBox();
            this.label7 = new Label();
            this.cmbPri2Zone = new ComboBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.cmbPriorCH1 = new ComboBox();
            this.cmbPriorCH2 = new ComboBox();
            this.label10 = new Label();
            this.cmbSendAckCH = new ComboBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.cmbAssignZone = new ComboBox();
            this.cmbAssignCH = new ComboBox();
            this.label13 = new Label();
            this.nupdHangTime = new NumericUpDown();
            this.label14 = new Label();
            this.nupdSendHangTime = new NumericUpDown();
            ((ISupportInitialize)(this.nupdHangTime)).BeginInit();
            ((ISupportInitialize)(this.nupdSendHangTime)).BeginInit();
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
            this.txtScanName.TextChanged += new EventHandler(this.txtScanName_TextChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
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
            this.cmbPriorMode1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPriorMode1.FormattingEnabled = true;
            this.cmbPriorMode1.Name = "cmbPriorMode1";
            this.cmbPriorMode1.SelectedIndexChanged += new EventHandler(this.cmbPriorMode1_SelectedIndexChanged);
            // 
            // cmbPriorMode2
            // 
            resources.ApplyResources(this.cmbPriorMode2, "cmbPriorMode2");
            this.cmbPriorMode2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPriorMode2.FormattingEnabled = true;
            this.cmbPriorMode2.Name = "cmbPriorMode2";
            this.cmbPriorMode2.SelectedIndexChanged += new EventHandler(this.cmbPriorMode2_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbPri1Zone
            // 
            resources.ApplyResources(this.cmbPri1Zone, "cmbPri1Zone");
            this.cmbPri1Zone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPri1Zone.FormattingEnabled = true;
            this.cmbPri1Zone.Name = "cmbPri1Zone";
            this.cmbPri1Zone.SelectedIndexChanged += new EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cmbPri2Zone
            // 
            resources.ApplyResources(this.cmbPri2Zone, "cmbPri2Zone");
            this.cmbPri2Zone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPri2Zone.FormattingEnabled = true;
            this.cmbPri2Zone.Name = "cmbPri2Zone";
            this.cmbPri2Zone.SelectedIndexChanged += new EventHandler(this.cmbAssignCH_SelectedIndexChanged);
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
            this.cmbPriorCH1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPriorCH1.FormattingEnabled = true;
            this.cmbPriorCH1.Name = "cmbPriorCH1";
            this.cmbPriorCH1.SelectedIndexChanged += new EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // cmbPriorCH2
            // 
            resources.ApplyResources(this.cmbPriorCH2, "cmbPriorCH2");
            this.cmbPriorCH2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPriorCH2.FormattingEnabled = true;
            this.cmbPriorCH2.Name = "cmbPriorCH2";
            this.cmbPriorCH2.SelectedIndexChanged += new EventHandler(this.cmbAssignCH_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cmbSendAckCH
            // 
            resources.ApplyResources(this.cmbSendAckCH, "cmbSendAckCH");
            this.cmbSendAckCH.DropDownStyle = ComboBoxStyle.DropDownList;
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
            this.cmbAssignZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAssignZone.FormattingEnabled = true;
            this.cmbAssignZone.Name = "cmbAssignZone";
            // 
            // cmbAssignCH
            // 
            resources.ApplyResources(this.cmbAssignCH, "cmbAssignCH");
            this.cmbAssignCH.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAssignCH.FormattingEnabled = true;
            this.cmbAssignCH.Name = "cmbAssignCH";
            this.cmbAssignCH.SelectedIndexChanged += new EventHandler(this.cmbAssignCH_SelectedIndexChanged);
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
            this.nupdHangTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nupdHangTime.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nupdHangTime.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nupdHangTime.Name = "nupdHangTime";
            this.nupdHangTime.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nupdHangTime.ValueChanged += new EventHandler(this.SettingChanged);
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
            this.nupdSendHangTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nupdSendHangTime.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            this.nupdSendHangTime.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nupdSendHangTime.Name = "nupdSendHangTime";
            this.nupdSendHangTime.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            this.nupdSendHangTime.ValueChanged += new EventHandler(this.SettingChanged);
            // 
            // WfmScanList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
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
            ((ISupportInitialize)(this.nupdHangTime)).EndInit();
            ((ISupportInitialize)(this.nupdSendHangTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
