/*
 * Edits one group: its name and its members, which are group-call contacts. listright shows the
 * members and listleft shows the other group-call contacts. The owner passes a tree node through
 * SetGroupMnt; the digits after the last underscore in the node's Name give the 1-based group
 * number, which selects the group from rd.Groups on load and the slot it is written back to.
 * InitGroupList loads the lists and drops members whose contact is empty. Add, Remove and name
 * edits call StoreViews, which rebuilds Members from listright, encodes the name and updates the
 * node, the radio and Glob.m_GrpListMnt. StoreViews does nothing while m_isAssign is set or a view
 * change is in progress.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ZENTANIX.Dal;
namespace ZENTANIX
{
    public partial class WfmGroupList : WfmBase
    {
        /// <summary>
        /// The group being edited; InitGroupList replaces it with the matching entry from
        /// rd.Groups.
        /// </summary>
        SGroup m_Group;
        /// <summary>
        /// The owner object. It is used only as a TreeNode: it gives the group number and receives
        /// the name and the group.
        /// </summary>
        object m_Mn;
        public WfmGroupList()
        {
            // Stays set until Shown, so edits made during setup are not stored.
            m_isAssign = true;
            InitializeComponent();
            JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmGroupList_ViewElementChanged);
            this.Shown += new EventHandler(WfmGroupList_Shown);

            // A change to the contacts rebuilds both lists.
            Glob.m_DigCallMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            this.Text = Glob.GetString("WM_GrpList");
        }
        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmGroupList));
        }

        void m_DigCallMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            InitGroupList();
        }
        void WfmGroupList_Shown(object sender, EventArgs e)
        {
            WfmGroupList_ViewElementChanged(this, new JCommon.ViewElementChangedEventArgs(MainFrm.CurrRadio));
            // From here on, edits are written back through StoreViews.
            m_isAssign = false;
        }

        public void CloseCurrentData()
        {
            // Pending edits are stored while the guard is still clear. The group and node are then
            // dropped, and the guard is set so later events write nothing.
            StoreViews();
            m_Mn = null;
            m_Group = new SGroup(null);
            m_isAssign = true;
        }
        public void SetGroupMnt(object mn)
        {
            // Must be called before SetGroupObj, because the group number and write-back both come
            // from this node.
            m_Mn = mn;
        }
        public void SetGroupObj(SGroup group)
        {
            // Setting txtScanName raises TextChanged, which calls StoreViews, so the guard is set
            // while the fields load. StoreViews then runs once more with the guard clear so the
            // node, name and radio agree. Zero padding bytes in GroupName decode as NUL
            // characters.
            m_isAssign = true;
            m_Group = group;
            txtScanName.Text = System.Text.Encoding.UTF8.GetString(m_Group.GroupName);
            this.Text = txtScanName.Text;
            InitGroupList();
            m_isAssign = false;
            StoreViews();
        }
        /// <summary>
        /// Picks the group by the node's number, removes members whose contact is empty, and binds
        /// the two lists.
        /// </summary>
        void InitGroupList()
        {
            List<System.Collections.DictionaryEntry> leftItems = new List<System.Collections.DictionaryEntry>();
            List<System.Collections.DictionaryEntry> rightItems = new List<System.Collections.DictionaryEntry>();

            SRadio rd = MainFrm.CurrRadio;

            // With no node, or with a suffix that is not a number, this gives -1, so no group
            // matches and m_Group stays as it was.
            int nIndex = GetCurrentGroupIndex();
            for (int i = 0; i < rd.Groups.Length; i++)
            {
                if (i == nIndex)
                {
                    m_Group = rd.Groups[i];
                    break;
                }
            }

            if (m_Group.Members != null)
            {
                List<GroupMember> lsDels = new List<GroupMember>(m_Group.Members);
                int nDel = 0;
                // The walk stops at the first ContactIndex 0, which marks the end of used entries.
                // Each empty contact is removed and a blank member is added at the end, so the
                // array keeps its length. Subtracting nDel accounts for earlier removals: if
                // members 1 and 3 are empty, index 1 is removed, then index 2.
                for (int i = 0; i < m_Group.Members.Length; i++)
                {
                    if (m_Group.Members[i].ContactIndex == 0)
                    {
                        break;
                    }
                    SContact cnt = rd.GetContact(m_Group.Members[i].ContactIndex);

                    if (cnt.IsEmpty() == false)
                    {
                        // Members whose contact is not a group call stay in Members here but are
                        // not listed. StoreViews rebuilds Members from listright only, so they are
                        // dropped on the next store.
                        if (cnt.CallType == (byte)CallType.GroupCall)
                        {
                            // The key is "ContactIndex-CallID", for example "5-1001", and the list
                            // shows the contact name.
                            rightItems.Add(new System.Collections.DictionaryEntry(m_Group.Members[i].ContactIndex + "-" + m_Group.Members[i].GetCallID(), cnt.ContactName));
                        }
                    }
                    else
                    {
                        lsDels.RemoveAt(i - nDel);
                        nDel++;
                        lsDels.Add(new GroupMember(null));
                    }
                }
                m_Group.Members = lsDels.ToArray();
            }
            
            // listleft gets the group-call contacts with a nonzero index that are not already in
            // listright. Only the part before '-', the contact index, is compared.
            for (int i = 0; i < rd.ContactList.Length; i++)
            {
                if (rd.ContactList[i].CttIndex != 0 && rd.ContactList[i].CallType == (byte)CallType.GroupCall)
                {
                    string keyleft = rd.ContactList[i].CttIndex + "-" + rd.ContactList[i].GetContactID();
                    bool bFound = false;
                    for (int j = 0; j < rightItems.Count; j++)
                    {
                        string keyright = rightItems[j].Key.ToString();
                        if (keyleft.Split('-')[0] == keyright.Split('-')[0])
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        leftItems.Add(new System.Collections.DictionaryEntry(keyleft, rd.ContactList[i].ContactName));
                    }
                }
            }

            // Binding to new lists replaces the earlier contents completely.
            listleft.DataSource = leftItems;
            listright.DataSource = rightItems;

            listleft.DisplayMember = listright.DisplayMember = "value";
            listright.ValueMember = listleft.ValueMember = "key";
        }

        void StoreViews()
        {
            // Each TryParse that fails leaves val at 0.
            uint val=0;
            SRadio rd = MainFrm.CurrRadio;
            if (m_isAssign == false && JCommon.ViewMng.GetInstance().IsOnChanging == false)
            {
                #region Group 
                List<GroupMember> contacts = new List<GroupMember>();
                foreach (System.Collections.DictionaryEntry item in listright.Items)
                {
                    // Keys are built as "index-callid", so values[1] exists. The cast to byte
                    // keeps the low 8 bits, so 300 becomes 44.
                    string[] values = item.Key.ToString().Split(new char[] { '-' });
                    GroupMember mb = new GroupMember();
                    uint.TryParse(values[0], out val);
                    mb.ContactIndex = (byte)val;
                    uint.TryParse(values[1], out val);
                    mb.SetCallID(val);
                    contacts.Add(mb);
                }
                // Members is padded with blank entries to 33.
                while (contacts.Count < 33)
                {
                    contacts.Add(new GroupMember(null));
                }
                m_Group.Members = contacts.ToArray();
                // The name is UTF-8 encoded with length 10, so characters that take several bytes
                // leave room for fewer characters.
                m_Group.GroupName = Glob.ConvertBytesArray(System.Text.Encoding.UTF8.GetBytes(txtScanName.Text), 10);
                if (m_Mn != null)
                {
                    // If m_Mn is set, it must be a TreeNode; otherwise node is null and the next
                    // line throws.
                    TreeNode node = m_Mn as TreeNode;
                    this.Text = node.Text = System.Text.Encoding.UTF8.GetString(m_Group.GroupName);

                    // Takes the text after the last '_', so "Group_3" gives "3", and index 3
                    // writes rd.Groups[2]. A name with no '_' is used whole.
                    string name = node.Name.Substring(node.Name.LastIndexOf("_") + 1, node.Name.Length - node.Name.LastIndexOf("_") - 1);
                    node.Tag = m_Group;
                    int index = 0;
                    int.TryParse(name, out index);

                    // An index outside 1..Groups.Length writes nothing to the radio.
                    for (int i = 0; i < rd.Groups.Length; i++)
                    {
                        if (i + 1 == index)
                        {
                            rd.Groups[i] = m_Group;
                            break;
                        }
                    }
                }
                Glob.m_GrpListMnt.DoChange(null);
                // The radio is stored after the change is signalled.
                MainFrm.CurrRadio = rd;
                #endregion
            }
        }

        /// <summary>
        /// Returns the zero-based group index, or -1 when there is no node or its suffix is not a
        /// number.
        /// </summary>
        int GetCurrentGroupIndex()
        {
            int nIndex = 0;
            TreeNode parent = m_Mn as TreeNode;
            if (parent != null)
            {
                string name = parent.Name.Substring(parent.Name.LastIndexOf("_") + 1, parent.Name.Length - parent.Name.LastIndexOf("_") - 1);
                int.TryParse(name, out nIndex);
            }
            return nIndex - 1;
        }

        void WfmGroupList_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {

        }

        private void txtScanName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke; SetGroupObj sets the guard so loading the name does not
            // write.
            StoreViews();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.listleft.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_SelectMemberOfGroupCall"),true);
                return;
            }
            // The selected entry moves to the end of listright.
            System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)this.listleft.SelectedItem;

            // These locals hide the fields. Items cannot be changed while a DataSource is bound,
            // so new lists are built and bound instead.
            List<System.Collections.DictionaryEntry> listleft = new List<System.Collections.DictionaryEntry>();
            List<System.Collections.DictionaryEntry> listright = new List<System.Collections.DictionaryEntry>();

            for (int i = 0; i < this.listleft.Items.Count; i++)
            {
                // Every left entry with the same key as the selected one is removed.
                if (((System.Collections.DictionaryEntry)this.listleft.Items[i]).Key.ToString() != de.Key.ToString())
                {
                    listleft.Add((System.Collections.DictionaryEntry)this.listleft.Items[i]);
                }
            }
            for (int i = 0; i < this.listright.Items.Count; i++)
            {
                listright.Add((System.Collections.DictionaryEntry)this.listright.Items[i]);
            }
            listright.Add(de);

            this.listleft.DataSource = listleft;
            this.listright.DataSource = listright;

            // StoreViews reads listright.Items, which now include the moved entry.
            StoreViews();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.listright.SelectedItem == null)
            {
                Glob.PrintMsg(Glob.GetString("WM_RemoveMemberOfGroupCall"),true);
                return;
            }
            // The selected member moves back to the end of listleft.
            System.Collections.DictionaryEntry de = (System.Collections.DictionaryEntry)this.listright.SelectedItem;

            List<System.Collections.DictionaryEntry> listleft = new List<System.Collections.DictionaryEntry>();
            List<System.Collections.DictionaryEntry> listright = new List<System.Collections.DictionaryEntry>();

            for (int i = 0; i < this.listright.Items.Count; i++)
            {
                // Every right entry with the same key as the selected one is removed.
                if (((System.Collections.DictionaryEntry)this.listright.Items[i]).Key.ToString() != de.Key.ToString())
                {
                    listright.Add((System.Collections.DictionaryEntry)this.listright.Items[i]);
                }
            }
            for (int i = 0; i < this.listleft.Items.Count; i++)
            {
                listleft.Add((System.Collections.DictionaryEntry)this.listleft.Items[i]);
            }
            listleft.Add(de);

            this.listleft.DataSource = listleft;
            this.listright.DataSource = listright;

            // Members is rebuilt without the removed entry.
            StoreViews();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
