/*
 * Drives the main window through the user's jobs and checks the effect on MainFrm.CurrRadio, on
 * the navigation tree and on the editor windows. Each test gets its own MainFrm from Ui.Start. The
 * private helpers reach its handlers and fields by name through Ui, then read the radio model or
 * the child forms back. Most tests go through the same path: open an editor from a menu or tree
 * node, change a control, check the model, then use Reopen to save, reset with New and open again.
 * A value only passes if it comes back from the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using Xunit;
using ZENTANIX.Dal;

namespace ZENTANIX.Tests
{
    // The user's jobs through MainFrm as the program joins them: menus and tree handlers, the editors they open, MainFrm.CurrRadio.
    public class MainFrmJobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for every test, so each test starts from its
        /// own freshly started main form and default radio.
        /// </summary>
        readonly MainFrm m_F = Ui.Start();

        public void Dispose()
        {
            // Runs after every test, including failed ones, so a test that fails does not leave
            // its main form running for the next.
            Ui.Stop(m_F);
        }

        /// <summary>
        /// Read again on every access instead of being held in a field. After New or Open, the
        /// tests therefore see whatever CurrRadio holds at that moment.
        /// </summary>
        static SRadio Radio { get { return MainFrm.CurrRadio; } }

        static SZone Zone1 { get { return Radio.ZoneList.Zones[0]; } }

        TreeNode Node(string name)
        {
            // Returns null for a name the tree does not have. The deletion and hidden-node checks
            // rely on this to assert that a node is absent.
            return (TreeNode)Ui.Call(m_F, "GetNode", name);
        }

        void Tree(string node, MouseButtons button)
        {
            // Builds the same click event the tree raises, so the handler selects the node and
            // prepares its context menu just as a real click would.
            Ui.Call(m_F, "treeMenu_NodeMouseClick", Ui.Get(m_F, "treeMenu"), new TreeNodeMouseClickEventArgs(Node(node), button, 1, 0, 0));
            // A right-click can leave a context menu open. Every ContextMenuStrip field of MainFrm
            // is closed, so the handler's effects such as the selected node remain but no popup
            // stays up for the next step.
            foreach (ContextMenuStrip m in typeof(MainFrm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(ContextMenuStrip)).Select(f => f.GetValue(m_F)))
            {
                m.Close();
            }
            Ui.Pump();
        }

        void Menu(string item)
        {
            // All menu items named here go through the one shared menuItemClicked handler, which
            // is told the item by name.
            Ui.Click(m_F, "menuItemClicked", item);
        }

        T Child<T>() where T : Form
        {
            // Only visible instances count, so forms that were closed but not yet released are
            // skipped. First throws InvalidOperationException when no visible form of that type is
            // open.
            return m_F.MdiChildren.OfType<T>().First(f => f.Visible);
        }

        static DataGridView Grid(Control c)
        {
            // Depth-first search: a control's own child grid wins, otherwise the first grid found
            // in its children's subtrees in order. Returns null when there is none.
            return c.Controls.OfType<DataGridView>().FirstOrDefault() ?? c.Controls.Cast<Control>().Select(Grid).FirstOrDefault(g => g != null);
        }

        // Save As, File > New, `beforeOpen`, then Open of that file.
        void Reopen(Action beforeOpen = null)
        {
            // A new GUID name per call keeps runs from sharing a file. The finally block deletes
            // the file even when a step throws, and File.Delete does not fail if the save never
            // created it.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dat");
            try
            {
                // The file dialog answer is queued before each click that opens a dialog: once for
                // Save As and once for Open.
                Ui.OnFileDialog(file);
                Ui.Click(m_F, "SaveAsToolStripMenuItem_Click");
                // New resets the radio, so anything read after Open must have come from the file
                // and not from memory.
                Menu("newToolStripMenu");
                // Runs on the fresh default state, between New and Open, so a test can set
                // controls that the opened file must then override.
                beforeOpen?.Invoke();
                Ui.OnFileDialog(file);
                Ui.Click(m_F, "OpenFile");
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The value as stored now, and again after Save As and Open.
        void AssertKept<T>(T expected, Func<T> read)
        {
            // Checked twice: first in memory, to prove the editor wrote it, then after the file
            // round trip, to prove it was saved and loaded.
            Assert.Equal(expected, read());
            Reopen();
            Assert.Equal(expected, read());
        }

        // ---- File ----

        [Fact]
        public void StartAndNewShowTheDefaultWithZone1Summary()
        {
            Assert.Equal(1, Zone1.ZoneNo);
            // The zone summary grid holds one row per channel of zone 1.
            Assert.Equal(Glob.GetChannelCount(Zone1), Grid(Child<WfmZoneSummary>()).Rows.Count);

            Tree("nd1_Zone", MouseButtons.Right);
            Ui.OnDialog<AddEditZone>(d => d.ZoneName = "Z2");
            Ui.Click(m_F, "addZoneToolStripMenuItem_Click");
            // The added zone takes the next number, 2, in the second slot.
            Assert.Equal(2, Radio.ZoneList.Zones[1].ZoneNo);
            Menu("newToolStripMenu");
            // After New the second slot's ZoneNo is back to 0, which marks it as empty, and the
            // tree shows only zone 1.
            Assert.Equal(0, Radio.ZoneList.Zones[1].ZoneNo);
            Assert.Single(Node("nd1_Zone").Nodes);
        }

        [Fact]
        public void PrintHoldsTheRadioAndPreviewShowsIt()
        {
            // Fills one entry of each section with known data, so that each section has content to
            // print and can be found in the printed text.
            Radio.DMR.Messages[0].Msg = "Meet at gate";
            Radio.OneTouchCall[0] = new SOneTouchCall { CallMode = 1, Call = Radio.ContactList[0].CttIndex, CallMessage = 1 };
            Radio.DTMFCodeDiagram[0].SetDTMFCodeSTR("12A#");
            Radio.PttDTMF[0] = new SPttDTMFCode { DualToneIndex = 1, ConnectID = 1 };
            SRadio r = Radio;
            r.BasicSetSpl.TotTime = 3;
            r.ButtonKey.BtnYellowLongTime = 3;
            r.ButtonKey.BtnYellowShortTime = 1;
            // The print below reads MainFrm.CurrRadio, so the local r holding the changed
            // BasicSetSpl and ButtonKey is assigned back first.
            MainFrm.CurrRadio = r;
            string text = null;
            Ui.OnDialog<PrintRadio>(p =>
            {
                // Selects every section and builds the text without printing. The handler leaves
                // the result in the dialog's stringToPrint field, which is read before the dialog
                // closes with Cancel.
                Ui.Call(p, "btnSelectAll_Click", null, EventArgs.Empty);
                Ui.Call(p, "btnPrintTest_Click", null, EventArgs.Empty);
                text = Ui.Get<string>(p, "stringToPrint");
            }, DialogResult.Cancel);
            Ui.Click(m_F, "printToolStripMenuItem_Click");
            Assert.Contains(Node("1nd3_CH_1").Text, text);
            // The one-touch row joins the contact name, the call-type text and the message, with
            // eleven spaces between each.
            Assert.Contains(Radio.ContactList[0].ContactName + "           " + Glob.Comb.GetComboxItemText("OneTouCallType", "0") + "           Meet at gate", text);
            Assert.Contains("Long Press:3  Short Press:1", text);
            // Settings print as a label padded to 30 characters, four spaces, then the value.
            // TotTime was set to 3 and prints as 30.
            Assert.Contains(new ResourceManager(typeof(WfmTotalSet)).GetString("label11.Text").PadRight(30) + "    30" + Environment.NewLine, text);
            // The PTT DTMF entry with DualToneIndex 1 prints as the UI_DTMFCode text followed by
            // 1.
            Assert.Contains(new ResourceManager(typeof(WfmDtmfPttTemp)).GetString("label3.Text").PadRight(30) + "    " + Glob.GetString("UI_DTMFCode") + 1, text);

            PrintPreviewDialog preview = null;
            Ui.OnDialog<PrintPreviewDialog>(d => preview = d, DialogResult.Cancel);
            Ui.Click(m_F, "printPreviewToolStripMenuItem_Click");
            // the preview's document run to its end (the printer stand-in of .ci/run), counting no more than 50 pages
            int pages = 0;
            // PreviewPrintController renders the pages in memory, so Print runs every PrintPage
            // handler without a printer.
            preview.Document.PrintController = new System.Drawing.Printing.PreviewPrintController();
            // This handler was added last, so it runs after the preview's own handler has set
            // HasMorePages and can only clear it. On the 50th page ++pages gives 50, 50 < 50 is
            // false, and printing stops. A document that ends by itself therefore counts 1 to 49
            // pages.
            preview.Document.PrintPage += (s, e) => e.HasMorePages &= ++pages < 50;
            preview.Document.Print();
            Assert.InRange(pages, 1, 49);
        }

        [Fact]
        public void LanguageSwitchRetranslatesAndIsRememberedAtTheNextStart()
        {
            // Switches to whichever of the two cultures is not current.
            string from = MainFrm.UICulture, to = from == "zh-CN" ? "en-US" : "zh-CN";
            ToolStripItem file = Ui.Get<ToolStripItem>(m_F, "fileMenu");
            string fileText = file.Text;
            try
            {
                // editors closed before the switch must not hear it
                Menu("menuMessage");
                Child<WfmDmrMsg>().Close();
                Menu("dtmfSignalToolStripMenuItem");
                Child<WfmDTMFOne>().Close();
                Ui.OnDialog<WfmSetLanguage>(d => Ui.Get<RadioButton>(d, to == "en-US" ? "rbEnglish" : "rbChinese").Checked = true);
                Menu("languageToolStripMenuItem");
                Assert.Equal(to, MainFrm.UICulture);
                // The File menu text differs only if the open window was translated again.
                Assert.NotEqual(fileText, file.Text);

                // Starting and disposing a second main form shows that the choice is read from the
                // saved configuration at startup, not only kept in memory.
                MainFrm next = Ui.Start();
                next.Dispose();
                Assert.Equal(to, MainFrm.UICulture);
            }
            finally
            {
                // Saves the starting language back, so later tests and starts use the culture they
                // began with.
                new Cfg { Lang = from }.Save();
            }
        }

        [Fact]
        public void WorkspaceTogglesLayoutsCloseAllAndAbout()
        {
            foreach (string item in new[] { "treeviewToolStripMenuItem", "toolBarToolStripMenuItem", "statusBarToolStripMenuItem" })
            {
                // One click on each toggle. Afterwards the tree is shown and the toolbar and
                // status bar are hidden.
                Ui.Get<ToolStripMenuItem>(m_F, item).PerformClick();
            }
            Assert.True(Ui.Get<Control>(m_F, "treeMenu").Visible);
            Assert.False(Ui.Get<Control>(m_F, "toolStrip").Visible);
            Assert.False(Ui.Get<Control>(m_F, "statusStrip").Visible);

            Menu("menuMessage");
            // With a second child open, tiling must place the two windows at different positions
            // along the tiled direction.
            Ui.Click(m_F, "TileVerticalToolStripMenuItem_Click");
            Assert.NotEqual(Child<WfmZoneSummary>().Left, Child<WfmDmrMsg>().Left);
            Ui.Click(m_F, "TileHorizontalToolStripMenuItem_Click");
            Assert.NotEqual(Child<WfmZoneSummary>().Top, Child<WfmDmrMsg>().Top);
            Ui.Click(m_F, "CloseAllToolStripMenuItem_Click");
            Assert.DoesNotContain(m_F.MdiChildren, f => f.Visible);

            About about = null;
            Ui.OnDialog<About>(d => about = d);
            Ui.Click(m_F, "aboutToolStripMenuItem_Click");
            Assert.NotNull(about);
        }

        [Fact]
        public void ExitAsksAndStaysOnNo()
        {
            // The message box is answered No. The returned function gives the text that was shown.
            Func<string> msg = Ui.OnMessage(DialogResult.No);
            Ui.Click(m_F, "ExitToolsStripMenuItem_Click");
            Assert.Equal(Glob.GetString("WM_ConfrimExitApp"), msg());
            Assert.True(m_F.Visible);
        }

        // ---- Zones and channels ----

        [Fact]
        public void ZonesUpToTwoNamedNotEmpty()
        {
            Tree("nd1_Zone", MouseButtons.Right);
            // A blank name is refused: OK is pressed and the dialog then closes with Cancel. The
            // second slot stays empty with ZoneNo 0.
            Ui.OnDialog<AddEditZone>(d => { d.ZoneName = " "; Ui.Get<Button>(d, "btnOK").PerformClick(); }, DialogResult.Cancel);
            Ui.Click(m_F, "addZoneToolStripMenuItem_Click");
            Assert.Equal(0, Radio.ZoneList.Zones[1].ZoneNo);

            Ui.OnDialog<AddEditZone>(d => d.ZoneName = "Z2");
            Ui.Click(m_F, "addZoneToolStripMenuItem_Click");
            // The third add must be refused with a message, leaving two zones under the root.
            Func<string> msg = Ui.OnMessage();
            Ui.Click(m_F, "addZoneToolStripMenuItem_Click");
            Assert.NotNull(msg());
            Assert.Equal(2, Node("nd1_Zone").Nodes.Count);

            // Zone nodes are named by number, so the second zone is nd2_Zn2.
            Tree("nd2_Zn2", MouseButtons.Right);
            Ui.OnDialog<AddEditZone>(d => d.ZoneName = "South");
            Ui.Click(m_F, "renameZoneToolStripMenuItem_Click");
            AssertKept("South", () => Radio.ZoneList.GetZoneByNo(2).ZoneName);
        }

        [Fact]
        public void ZoneTableEditsTheSelectedChannel()
        {
            Menu("toolMenuZone1");
            // With no row chosen, the edit button opens the channel on the grid's current row. The
            // first channel may be digital or analog, so either editor is accepted.
            Ui.Call(Child<WfmZoneSummary>(), "btnEditChannel_Click", null, EventArgs.Empty);
            Ui.Pump();
            Form editor = m_F.MdiChildren.First(f => (f is WfmDigit || f is WfmAnalog) && f.Visible);
            Assert.Equal(Node("1nd3_CH_1").Text, Ui.Get<TextBox>(editor, "txtChanName").Text);
        }

        [Fact]
        public void EditorOpenedAgainComesToTheFront()
        {
            // The editor opened the first time is kept. Opening the same node again must bring
            // that same form to the front, not a new one.
            Tree("1nd3_CH_1", MouseButtons.Left);
            Form editor = Ui.FrontChild(m_F);
            Menu("toolMenuZone1");
            Assert.IsType<WfmZoneSummary>(Ui.FrontChild(m_F));
            Tree("1nd3_CH_1", MouseButtons.Left);
            Assert.Same(editor, Ui.FrontChild(m_F));
        }

        [Fact]
        public void ChannelsUpToSixteenAZoneAndDelete()
        {
            Tree("nd2_Zn1", MouseButtons.Right);
            // Fills zone 1 up to 16 channels. The parity of i alternates the kinds: starting from
            // one channel, i = 1 adds a digital channel, i = 2 an analog one, and so on.
            for (int i = Glob.GetChannelCount(Zone1); i < 16; i++)
            {
                Ui.Click(m_F, "RghtmenuZnToolStripMenuItem_Click", i % 2 == 0 ? "addAnalogToolStripMenuItem" : "addDigitToolStripMenuItem");
            }
            Func<string> msg = Ui.OnMessage();
            // The seventeenth add shows WM_MaxChannelNum and leaves 16 nodes.
            Ui.Click(m_F, "RghtmenuZnToolStripMenuItem_Click", "addDigitToolStripMenuItem");
            Assert.Equal(Glob.GetString("WM_MaxChannelNum"), msg());
            Assert.Equal(16, Node("nd2_Zn1").Nodes.Count);

            Tree("1nd3_CH_2", MouseButtons.Right);
            Ui.Click(m_F, "delCHToolStripMenuItem_Click");
            Assert.Null(Node("1nd3_CH_2"));
            // Deleting one of the 16 leaves 15, and that count survives the file round trip.
            AssertKept(15, () => Glob.GetChannelCount(Zone1));
        }

        [Fact]
        public void ChannelEditorsStoreAndDigitalTurnsAnalog()
        {
            Tree("nd2_Zn1", MouseButtons.Right);
            Ui.Click(m_F, "RghtmenuZnToolStripMenuItem_Click", "addDigitToolStripMenuItem");
            // The add leaves the new channel's node in m_selEditCh. Its slot is the last one,
            // count minus one.
            string node = Ui.Get<TreeNode>(m_F, "m_selEditCh").Name;
            int slot = Glob.GetChannelCount(Zone1) - 1;
            WfmDigit dig = Child<WfmDigit>();
            Ui.Get<TextBox>(dig, "txtChanName").Text = "Dig7";
            Ui.Get<NumericUpDown>(dig, "nupdCCode").Value = 7;
            AssertKept("Dig7 7", () =>
            {
                SDigitalChannel ch = Glob.ConvertToDigChannel(Zone1.Channels[slot].ChanDatas);
                return ch.ChannelAlias + " " + ch.GetScanCCode(EmScanCCode.ColorCode);
            });

            Tree(node, MouseButtons.Left);
            // Picking Analog in the digital editor's type combo converts the stored channel. It
            // also changes the node's Tag to SAnalogChannel and brings up a WfmAnalog editor for
            // the same slot.
            Glob.Comb.SetSelectedItem(Ui.Get<ComboBox>(Child<WfmDigit>(), "cmbChType"), ComboxUtil.ComboFieldType.Value, ((int)ChannelType.Analog).ToString());
            Ui.Pump();
            Assert.Equal(ChannelType.Analog, Zone1.Channels[slot].GetChannelType());
            Assert.IsType<SAnalogChannel>(Node(node).Tag);
            Ui.Get<TextBox>(Child<WfmAnalog>(), "txtChanName").Text = "Ana7";
            AssertKept("Ana7", () => Glob.ConvertToAnaChannel(Zone1.Channels[slot].ChanDatas).ChannelAlias);
        }

        // ---- Lists ----

        [Fact]
        public void ContactsPrivateGroupAllUpToSixtyFourAndDelete()
        {
            Tree("nd2_DigContact", MouseButtons.Right);
            Ui.Click(m_F, "AddAnaContact_Click", "AddDigPcallPToolStripMenuItem");
            // The highest contact index after the private-call add is the new contact's index k.
            int k = Radio.GetMaxContactCttIndex();
            WfmContact editor = Child<WfmContact>();
            Ui.Get<TextBox>(editor, "txtContactName").Text = "Bob";
            Ui.Get<TextBox>(editor, "txtCallID").Text = "1234";
            AssertKept("Bob 1234", () => Radio.GetContact(k).ContactName + " " + Radio.GetContact(k).GetContactID());

            Tree("nd2_DigContact", MouseButtons.Right);
            Ui.Click(m_F, "AddAnaContact_Click", "addDigGroupCallToolStripMenuItem");
            Ui.Click(m_F, "AddAnaContact_Click", "AddDigAllCallToolStripMenuItem");
            // The three adds in turn (private, group, all) store call types 5, 4 and 6.
            Assert.Equal(new byte[] { 5, 4, 6 }, new[] { k, k + 1, k + 2 }.Select(i => Radio.GetContact(i).CallType));
            // The all-call contact gets this fixed ID instead of one typed by the user.
            Assert.Equal(16777215u, Radio.GetContact(k + 2).GetContactID());
            // With contacts numbered from 1 and no gaps, as the 64-node check needs, there are k +
            // 2 contacts here. The loop adds 62 − k more, reaching 64; for example k = 2 gives 4
            // contacts plus 60 adds.
            for (int i = k + 2; i < 64; i++)
            {
                Ui.Click(m_F, "AddAnaContact_Click", "addDigGroupCallToolStripMenuItem");
            }
            Func<string> msg = Ui.OnMessage();
            Ui.Click(m_F, "AddAnaContact_Click", "addDigGroupCallToolStripMenuItem");
            Assert.Equal(Glob.GetString("WM_MaxContact"), msg());
            Assert.Equal(64, Node("nd2_DigContact").Nodes.Count);

            // Contact nodes are named by contact index, so nd2_ContMan plus k is Bob's node.
            Tree("nd2_ContMan" + k, MouseButtons.Right);
            Ui.Click(m_F, "delContactMenuItem_Click");
            // Deleting empties the contact at index k and removes one node.
            Assert.True(Radio.GetContact(k).IsEmpty());
            Assert.Equal(63, Node("nd2_DigContact").Nodes.Count);
        }

        [Theory]
        [InlineData("nd1_ScanRoot", "addScanListToolStripMenuItem1_Click", 16, "WM_MaxScanlist", "m_Scafrm", "txtScanName", "nd2_ScanList_")]
        [InlineData("nd1_AlarmSys", "AddUrgSysToolStripMenuItem_Click", 8, "WM_MaxUrgAlarm", "m_Alafrm", "txtSysName", "nd2_AlaSys_")]
        [InlineData("nd2_DigGroupList", "addDigGrpListToolStripMenuItem_Click", 4, "WM_MaxGrpList", "m_grpfrm", "txtScanName", "nd3_GroupList_")]
        public void ListsUpToTheirMaximumNamedAndDeleted(string root, string add, int max, string full, string editor, string name, string item)
        {
            // Right-clicking the root before every add selects it as the parent for the handler.
            for (int i = Node(root).Nodes.Count; i < max; i++)
            {
                Tree(root, MouseButtons.Right);
                Ui.Click(m_F, add);
            }
            Func<string> msg = Ui.OnMessage();
            Ui.Click(m_F, add);
            Assert.Equal(Glob.GetString(full), msg());

            // The editor in the MainFrm field shows the last list added, so its name becomes List
            // plus max, for example List16 for scan lists.
            Ui.Get<TextBox>(Ui.Get(m_F, editor), name).Text = "List" + max;
            Reopen();
            // The stored name is read back with trailing NUL characters trimmed. Node names are
            // the prefix plus the 1-based list number, for example nd2_ScanList_16.
            Assert.Equal("List" + max, Node(item + max).Text.TrimEnd('\0'));

            Tree(item + 1, MouseButtons.Right);
            // All three list kinds are deleted through this one handler.
            Ui.Click(m_F, "delUrgSyscontextMenuStrip_Click");
            Assert.Equal(max - 1, Node(root).Nodes.Count);
        }

        [Fact]
        public void GroupListTakesGroupCallMembers()
        {
            Tree("nd2_DigGroupList", MouseButtons.Right);
            Ui.Click(m_F, "addDigGrpListToolStripMenuItem_Click");
            WfmGroupList editor = Child<WfmGroupList>();
            // The left list holds the contacts that can be added. Moving its first entry stores
            // the first group-call contact, so only group calls are offered there.
            Ui.Get<ListBox>(editor, "listleft").SelectedIndex = 0;
            Ui.Call(editor, "btnAdd_Click", null, EventArgs.Empty);
            byte member = Radio.ContactList.First(c => c.CallType == (byte)CallType.GroupCall).CttIndex;
            AssertKept(member, () => Radio.Groups[0].Members[0].ContactIndex);
        }

        [Fact]
        public void ScanListAddedWhileAChannelEditorIsOpen()
        {
            // A channel editor is left open on purpose. Adding a scan list must still store
            // exactly one valid list.
            Tree("1nd3_CH_1", MouseButtons.Left);
            Tree("nd1_ScanRoot", MouseButtons.Right);
            Ui.Click(m_F, "addScanListToolStripMenuItem1_Click");
            Assert.Equal(1, Radio.GetValidScanListCount());
        }

        [Fact]
        public void NewScanListShowsTheEditorsDefaultsNotTheLastLists()
        {
            Tree("nd1_ScanRoot", MouseButtons.Right);
            Ui.Click(m_F, "addScanListToolStripMenuItem1_Click");
            WfmScanList editor = Child<WfmScanList>();
            // The model keeps hang times in tenths: 2.5 is stored as 25 and 10 as 100.
            Ui.Get<NumericUpDown>(editor, "nupdHangTime").Value = 2.5M;
            Ui.Get<NumericUpDown>(editor, "nupdSendHangTime").Value = 10M;
            Tree("nd1_ScanRoot", MouseButtons.Right);
            // The second add reuses the same editor form, which must reset to its 0.5 defaults
            // (stored as 5) instead of keeping the first list's values.
            Ui.Click(m_F, "addScanListToolStripMenuItem1_Click");
            Assert.Equal("0.5 0.5", Ui.Get<NumericUpDown>(editor, "nupdHangTime").Value + " " + Ui.Get<NumericUpDown>(editor, "nupdSendHangTime").Value);
            Assert.Equal(new byte[] { 25, 100, 5, 5 }, new[] { Radio.ScanData[0].HangTime, Radio.ScanData[0].SendHangTime, Radio.ScanData[1].HangTime, Radio.ScanData[1].SendHangTime });
        }

        // ---- Settings ----

        [Fact]
        public void GeneralSettingsKeepNameAndID()
        {
            Menu("generalToolStripMenuItem");
            WfmTotalSet w = Child<WfmTotalSet>();
            Ui.Get<TextBox>(w, "txtRadioName").Text = "Base9";
            Ui.Get<TextBox>(w, "txtRadioID").Text = "4321";
            // The radio name is an ASCII byte buffer padded with NULs, so it is trimmed before
            // comparing.
            AssertKept("Base9 4321", () => Encoding.ASCII.GetString(Radio.BasicSet.RadName).TrimEnd('\0') + " " + Radio.BasicSet.GetRadioID());

            // the transmit time limit also stands on the (hidden) DMR settings form
            m_F.OpenWfm(typeof(WfmDMRSet), null);
            Ui.Pump();
            // The stored TotTime is not the combo index: index 2 is saved as 4.
            Ui.Get<ComboBox>(Child<WfmDMRSet>(), "cmbTOTTime").SelectedIndex = 2;
            AssertKept((byte)4, () => Radio.BasicSetSpl.TotTime);
        }

        [Fact]
        public void PasswordsShowOnlyTheirGroupAndKeepTheReadPassword()
        {
            Menu("passwdToolStripMenuItem");
            WfmBaseSet w = Child<WfmBaseSet>();
            // Opened from the password menu, the shared base settings form shows only its password
            // group.
            Assert.Equal(new[] { "gboxPassword" }, w.Controls.OfType<GroupBox>().Where(g => g.Visible).Select(g => g.Name));
            Ui.Get<CheckBox>(w, "chkReadPwd").Checked = true;
            Ui.Get<TextBox>(w, "txtReadPWD").Text = "123456";
            AssertKept("1 123456", () => Radio.BasicSet.ReadPwdOnOff + " " + Encoding.ASCII.GetString(Radio.BasicSet.ReadPwd));
        }

        [Fact]
        public void KeyFunctionKept()
        {
            Menu("menuBtnKey");
            ComboBox blackShort = Ui.Get<ComboBox>(Child<WfmBtnSet>(), "cmbBlackShort");
            blackShort.SelectedIndex = 2;
            // The key stores the combo's selected value, not its index, so the expected text comes
            // from the combo.
            AssertKept(Glob.Comb.GetSelectedValue(blackShort), () => Radio.ButtonKey.BtnBlackShortTime.ToString());
        }

        [Fact]
        public void RadioMenusOnlyFromTheTreeAndKept()
        {
            // The menu item is hidden, so the form is reached only from its tree node.
            Assert.False(Ui.Get<ToolStripItem>(m_F, "menuPublilcSet").Available);
            Tree("nd2_menuSet", MouseButtons.Left);
            CheckBox keyLock = Ui.Get<CheckBox>(Child<WfmMenuSet>(), "chkKeyLock");
            // Flipping whatever state is current means the check sees a real change, whatever the
            // default is.
            bool on = !keyLock.Checked;
            keyLock.Checked = on;
            AssertKept(on, () => Radio.PublicSet.GetBasicSet(EmMenuBasSet.KeyLock));

            // a file with only some items of a group on, opened while the group's box is ticked, shows its items as they are
            WfmMenuSet w = Child<WfmMenuSet>();
            // Only some items of the group are on when the file is saved. The group's box is
            // ticked on the fresh form before Open, and the items must then show as saved while
            // the group box clears.
            Ui.Get<CheckBox>(w, "chkLocalGpNo").Checked = true;
            Ui.Get<CheckBox>(w, "chkLocalPNo").Checked = false;
            Reopen(() => Ui.Get<CheckBox>(w, "chkLocalProp").Checked = true);
            Assert.True(Ui.Get<CheckBox>(w, "chkLocalGpNo").Checked);
            Assert.False(Ui.Get<CheckBox>(w, "chkLocalProp").Checked);
        }

        [Fact]
        public void MessagesAddedAndKept()
        {
            Menu("menuMessage");
            WfmDmrMsg w = Child<WfmDmrMsg>();
            // The new row lands after the existing ones, so its index is the old row count. Column
            // 1 holds the message text.
            int row = Grid(w).Rows.Count;
            Ui.Call(w, "btnAdd_Click", null, EventArgs.Empty);
            Grid(w).Rows[row].Cells[1].Value = "Hello";
            AssertKept("Hello", () => Radio.DMR.Messages[row].GetMsg());
        }

        [Fact]
        public void DmrPrivacyKeptAndKeyAbove65535Refused()
        {
            Menu("menuDMREncrypt");
            WfmDmrEncrypt w = Child<WfmDmrEncrypt>();
            Ui.Get<CheckBox>(w, "chkIsEncrypt").Checked = true;
            TextBox key = Ui.Get<TextBox>(w, "txtEryptKey");
            // 70000 is above the 65535 limit, so the key is not stored and stays 0.
            key.Text = "70000";
            Assert.Equal(0, Radio.DMR.EncryptKey);
            key.Text = "1234";
            AssertKept("1 1234", () => Radio.DMR.GetEncrypt(EmEncrypEnable.IsEncrypt) + " " + Radio.DMR.EncryptKey);
        }

        [Fact]
        public void DmrPrivacyTypeSurvivesReopeningTheForm()
        {
            Menu("menuDMREncrypt");
            WfmDmrEncrypt w = Child<WfmDmrEncrypt>();
            Ui.Get<CheckBox>(w, "chkIsEncrypt").Checked = true;
            // The chosen type must come back at index 1 when a new form is opened over the model,
            // and must also survive the file round trip.
            Ui.Get<ComboBox>(w, "cmbEncryptWay").SelectedIndex = 1;
            byte type = Radio.DMR.GetEncrypt(EmEncrypEnable.EncryptWay);
            w.Close();
            Menu("menuDMREncrypt");
            Assert.Equal(1, Ui.Get<ComboBox>(Child<WfmDmrEncrypt>(), "cmbEncryptWay").SelectedIndex);
            AssertKept(type, () => Radio.DMR.GetEncrypt(EmEncrypEnable.EncryptWay));
        }

        [Fact]
        public void EnhancedKeysKept()
        {
            Menu("enhanceEncryptToolMenu");
            WfmChannelEncrypt w = Child<WfmChannelEncrypt>();
            // Sets the encryption type by its value "1" rather than by index. The first grid row
            // holds the first code.
            Glob.Comb.SetSelectedItem(Ui.Get<ComboBox>(w, "cmbEncryptType"), ComboxUtil.ComboFieldType.Value, "1");
            Grid(w).Rows[0].Cells[1].Value = "1234ABCD";
            AssertKept("1 1234ABCD", () => Radio.EncryptChannel.Enabled + " " + Encoding.ASCII.GetString(Radio.EncryptChannel.EncryptCodes[0].Code));

            // a deleted key leaves the radio: the keys after it move up and the last slot gets the default
            int last = Radio.EncryptChannel.EncryptCodes.Length - 1;
            Grid(w).Rows[last].Cells[1].Value = "ABCD1234";
            Grid(w).CurrentCell = Grid(w).Rows[0].Cells[1];
            Ui.Call(w, "btnDelete_Click", null, EventArgs.Empty);
            Assert.Equal("ABCD1234", Encoding.ASCII.GetString(Radio.EncryptChannel.EncryptCodes[last - 1].Code));
            Assert.Equal(WfmChannelEncrypt.DEF_CODE, Encoding.ASCII.GetString(Radio.EncryptChannel.EncryptCodes[last].Code));
        }

        [Fact]
        public void DtmfCodeAddedOnItsTabAndKept()
        {
            Menu("dtmfSignalToolStripMenuItem");
            // The add dialog is answered with the code before the button is pressed. The button
            // belongs to the dtmfCode control inside the DTMF form.
            Ui.OnDialog<AddDtmfCode>(d => d.DTMFCode = "12A#");
            Ui.Call(Ui.Get(Child<WfmDTMFOne>(), "dtmfCode"), "btnAdd_Click", null, EventArgs.Empty);
            AssertKept("12A#", () => Radio.DTMFCodeDiagram[0].GetDTMFCodeSTR());
        }

        [Fact]
        public void HiddenFormsStayHiddenButOpenFromCode()
        {
            // These forms have neither a usable menu item nor a tree node.
            foreach (string item in new[] { "menuBaseSet", "menuToneSet", "menuDMRBaseset", "dtmfSequenceToolMenu", "dtmfSysToolMenu", "tuneToolStripMenuItem" })
            {
                Assert.False(Ui.Get<ToolStripItem>(m_F, item).Available, item);
            }
            foreach (string node in new[] { "nd1_DmrBSSet", "nd2_AlertTone", "nd2_PTTCode", "nd2_BaseSet", "nd2_DTMFSys", "nd2_DTMFCodesSeq" })
            {
                Assert.Null(Node(node));
            }
            foreach (Type t in new[] { typeof(WfmDMRSet), typeof(WfmToneSet), typeof(WfmBaseSet), typeof(WfmDtmfSys), typeof(WfmDTMFCodeSeq), typeof(WfmDtmfPttTemp) })
            {
                // OpenWfm opens them directly. WfmDtmfPttTemp is given the first PTT DTMF entry to
                // edit, while the others take no argument.
                m_F.OpenWfm(t, t == typeof(WfmDtmfPttTemp) ? (object)Radio.PttDTMF[0] : null);
                Ui.Pump();
                Assert.True(m_F.MdiChildren.Any(f => f.GetType() == t && f.Visible), t.Name);
            }
        }

        [Fact]
        public void EngineerModeRefusesAWrongPassword()
        {
            // The wrong password must give WM_PwdError, leave serial writing off and open no
            // WfmBasInfo window.
            Func<string> msg = Ui.OnMessage();
            Ui.OnDialog<WfmPwdInput>(d => Ui.Get<TextBox>(d, "txtInput").Text = "wrong");
            Menu("processModeToolStripMenuItem");
            Assert.Equal(Glob.GetString("WM_PwdError"), msg());
            Assert.False(Glob.ALLOW_WR_SERIAL);
            Assert.DoesNotContain(m_F.MdiChildren, f => f is WfmBasInfo && f.Visible);
        }
    }
}
