/*
 * Edits the membership and name of one radio group. The left list shows group-call contacts that
 * are not in the group, and the right list shows the members. Each entry's key is
 * "contactIndex-callID" and its text is the contact name. SetScanObj loads a group, and SetScanMnt
 * supplies the tree node that fixes which slot of radio.Groups is written. Every name edit or
 * member move calls StoreViews, which rebuilds the member array from the right list. StoreViews
 * does nothing while m_isAssign is true or ViewMng is mid-change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using JCommon;
using ZENTANIX.Dal;

namespace ZENTANIX
{
    public partial class WfmGroupList : WfmBase
    {
        /// <summary>
        /// Group being edited; StoreViews rewrites its Members and GroupName in place.
        /// </summary>
        private SGroup m_Group;
        /// <summary>
        /// Expected to be a TreeNode; StoreViews casts it to one when it is set.
        /// </summary>
        private Object m_Mn;
        public WfmGroupList()
        {
            m_isAssign = true;
            InitializeComponent();
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmScanList_ViewElementChanged);
            Shown += new EventHandler(WfmScanList_Shown);
            Glob.m_DigCallMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_AnalChaMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            this.Text = Glob.GetString("WM_GrpList");
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmGroupList));
        }

        void m_AnalChaMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            InitGroupList();
        }

        /// <summary>
        /// Calls the view-change handler with the current radio, then enables storing.
        /// </summary>
        void WfmScanList_Shown(object sender, EventArgs e)
        {
            WfmScanList_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            m_isAssign = false;
        }

        /// <summary>
        /// Saves pending edits first, then drops the node and group and blocks further stores until
        /// the next SetScanObj.
        /// </summary>
        public void CloseCurrentData()
        {
            StoreViews();
            m_Mn = null;
            m_Group = new SGroup(null);
            m_isAssign = true;
        }

        public void SetScanMnt(Object mn)
        {
            m_Mn = mn;
        }

        /// <summary>
        /// Loading happens with m_isAssign set, so the TextChanged handler does not store the name
        /// halfway through. The final StoreViews saves the member array that InitGroupList cleaned.
        /// </summary>
        public void SetScanObj(SGroup scan)
        {
            m_isAssign = true;
            m_Group = scan;
            txtScanName.Text = Encoding.UTF8.GetString(m_Group.GroupName);
            this.Text = txtScanName.Text;
            InitGroupList();
            m_isAssign = false;
            StoreViews();
        }

        private void InitGroupList()
        {
            List<DictionaryEntry> left = new List<DictionaryEntry>();
            List<DictionaryEntry> right = new List<DictionaryEntry>();

            SRadio radio = MainFrm.CurrRadio;
            if (m_Group.Members != null)
            {
                List<GroupMember> conUs = new List<GroupMember>(m_Group.Members);
                int removed = 0;

                // A ContactIndex of 0 ends the list. A member whose contact is empty is removed
                // and an empty GroupMember is appended, so the array keeps its length. The count
                // of removals shifts later indexes into conUs. For example, if member 1 of 0..2 is
                // empty, it is dropped and member 2 moves to conUs[1].
                for (int i = 0; i < m_Group.Members.Length; i++)
                {
                    if (m_Group.Members[i].ContactIndex == 0)
                        break;

                    SContact contact = radio.GetContact(m_Group.Members[i].ContactIndex);
                    if (!contact.IsEmpty())
                    {
                        // A member whose contact is not a group call stays in the array but is not
                        // shown.
                        if (contact.CallType == (byte)CallType.GroupCAll)
                        {
                            right.Add(new DictionaryEntry(m_Group.Members[i].ContactIndex + "-" 
                                + m_Group.Members[i].GetCallID(),  contact.ContactName));
                        }
                    }
                    else
                    {
                        conUs.RemoveAt(i - removed);
                        conUs.Add(new GroupMember(null));
                        removed++;
                    }
                }

                m_Group.Members = conUs.ToArray();
            }
            for (int i = 0; i < radio.ContactList.Length; i++)
            {
                // Only group-call contacts with a nonzero index are offered. Any contact whose
                // index part matches a key already in the right list is left out.
                if (radio.ContactList[i].CttIndex != 0 && radio.ContactList[i].CallType == (byte)ZENTANIX.Dal.CallType.GroupCAll)
                {
                    string mem = radio.ContactList[i].CttIndex + "-" + radio.ContactList[i].GetContactID();
                    bool isAdd = false;
                    for (int j = 0; j < right.Count; j++)
                    {
                        string mem1 = right[j].Key.ToString();
                        if (mem.Split('-')[0] == mem1.Split('-')[0])
                        {
                            isAdd = true;
                            break;
                        }
                    }
                    if (!isAdd)
                    {
                        left.Add(new DictionaryEntry(mem, radio.ContactList[i].ContactName));
                    }
                }
            }

            listleft.DataSource = left;
            listright.DataSource = right;
            listleft.DisplayMember = listright.DisplayMember = "value";
            listright.ValueMember = listleft.ValueMember = "key";
        }

        private void StoreViews()
        {
            UInt32 val = 0;
            SRadio radio = MainFrm.CurrRadio;
            // The m_isAssign and IsOnChanging checks keep loading or view switching from writing
            // partial data into the radio.
            if (!m_isAssign && !ViewMng.GetInstance().IsOnChanging)
            {
                List<GroupMember> members = new List<GroupMember>();
                for (int i = 0; i < listright.Items.Count; i++)
                {
                    DictionaryEntry kv = (DictionaryEntry)listright.Items[i];
                    string[] tmp = kv.Key.ToString().Split('-');
                    GroupMember mem = default(GroupMember);
                    // Failed parses yield 0. The cast keeps the low 8 bits, so an index of 300 is
                    // stored as 44.
                    UInt32.TryParse(tmp[0], out val);
                    mem.ContactIndex = (byte)val;
                    UInt32.TryParse(tmp[1], out val);
                    mem.SetCallID(val);
                    members.Add(mem);
                }

                // Pads the member array to 33 entries with empty members.
                while (members.Count < 33)
                    members.Add(new GroupMember(null));

                m_Group.Members = members.ToArray();
                m_Group.GroupName = Glob.ConvertBytesArray(Encoding.UTF8.GetBytes(txtScanName.Text), 10);

                if (m_Mn != null)
                {
                    TreeNode node = m_Mn as TreeNode;
                    this.Text = node.Text = Encoding.UTF8.GetString(m_Group.GroupName);
                    // The node name's text after the last "_" is the 1-based group slot. For
                    // example, "Group_3" writes radio.Groups[2]. A suffix that does not parse
                    // matches no slot.
                    string findex = node.Name.Substring(node.Name.LastIndexOf("_") + 1, node.Name.Length - node.Name.LastIndexOf("_") - 1);
                    node.Tag = m_Group;
                    Int32 findex1 = 0;
                    int.TryParse(findex, out findex1);

                    for (int i = 0; i < radio.Groups.Length; i++)
                    {
                        if ((i + 1) == findex1)
                        {
                            radio.Groups[i] = m_Group;
                            break;
                        }
                    }
                }
                MainFrm.CurrRadio = radio;
            }
        }

        void WfmScanList_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {

        }

        private void txtScanName_TextChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (listleft.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_SelectMemberOfGroupCall"), true);
                return;
            }

            // Moves the selected entry, matched by key, from the left list to the end of the right
            // list. Both lists get new data sources, then the group is stored.
            DictionaryEntry de = (DictionaryEntry)listleft.SelectedItem;
            List<DictionaryEntry> l = new List<DictionaryEntry>();
            List<DictionaryEntry> r = new List<DictionaryEntry>();
            for (int i = 0; i < listleft.Items.Count; i++)
            {
                if (((DictionaryEntry)listleft.Items[i]).Key.ToString() != de.Key.ToString())
                    l.Add((DictionaryEntry)listleft.Items[i]);
            }

            for (int i = 0; i < listright.Items.Count; i++)
                r.Add((DictionaryEntry)listright.Items[i]);
            r.Add(de);

            listleft.DataSource = l;
            listright.DataSource = r;

            StoreViews();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listright.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_RemoveMemberOfGroupCall"), true);
                return;
            }

            // Moves the selected member back to the end of the left list, then stores the reduced
            // membership.
            DictionaryEntry de = (DictionaryEntry)listright.SelectedItem;
            List<DictionaryEntry> l = new List<DictionaryEntry>();
            List<DictionaryEntry> r = new List<DictionaryEntry>();
            for (int i = 0; i < listright.Items.Count; i++)
            {
                if (((DictionaryEntry)listright.Items[i]).Key.ToString() != de.Key.ToString())
                    r.Add((DictionaryEntry)listright.Items[i]);
            }

            for (int i = 0; i < listleft.Items.Count; i++)
                l.Add((DictionaryEntry)listleft.Items[i]);
            l.Add(de);

            listleft.DataSource = l;
            listright.DataSource = r;

            StoreViews();

        }
    }
}
