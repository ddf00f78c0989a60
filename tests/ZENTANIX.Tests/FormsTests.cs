/*
 * Drives MainFrm's dialogs and editors through reflection on a freshly started main form, then
 * checks that MainFrm.CurrRadio and the tree show what was typed or picked. A click that opens a
 * modal dialog blocks until the dialog closes, so Answer arms a timer before the click. The timer
 * finds the dialog, types into it and closes it. Handlers for a context menu act on whichever node
 * was picked, so RightClick must run before them. Dispose releases the timer and the form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZENTANIX.Dal;
using ZENTANIX.Pol.Internal;

namespace ZENTANIX.Tests
{
    // The dialogs and editors of ZENTANIX/ as MainFrm drives them, on the default radio (File > New).
    public class FormsTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// MainFrm from Ui.Start.
        /// </summary>
        readonly MainFrm m_Main = Ui.Start();
        /// <summary>
        /// The timer from the latest Answer call, kept so Dispose can release it.
        /// </summary>
        Timer m_Answer;

        public void Dispose()
        {
            // Stays null in tests that never call Answer.
            if (m_Answer != null) m_Answer.Dispose();
            Ui.Stop(m_Main);
        }

        TreeNode Node(string name)
        {
            // GetNode is a private MainFrm method reached through Ui.Call; its result is cast back
            // to TreeNode.
            return (TreeNode)Ui.Call(m_Main, "GetNode", name);
        }

        // a right click on the tree node picks it for the context menu, which is then left
        void RightClick(string node)
        {
            // The event args carry the right button, so the handler records the node as the target
            // of the context menu.
            Ui.Call(m_Main, "treeMenu_NodeMouseClick", Ui.Get(m_Main, "treeMenu"), new TreeNodeMouseClickEventArgs(Node(node), MouseButtons.Right, 1, 0, 0));
            // Every ContextMenuStrip field of MainFrm is closed, whichever one the handler showed,
            // so no menu stays up during the next step.
            foreach (FieldInfo f in typeof(MainFrm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(ContextMenuStrip)))
                ((ContextMenuStrip)f.GetValue(m_Main)).Close();
            // Lets queued window messages run before the caller goes on.
            Ui.Pump();
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // The search goes through nested controls; Single throws when the name matches no
            // control or several.
            return (T)parent.Controls.Find(name, true).Single();
        }

        // The user's answer to the next modal dialog of type T: type into its text box, press OK; not taken means refused, so Cancel.
        void Answer<T>(string typed) where T : Form
        {
            // Polls every 50 ms. The tick runs on the UI thread, whose message loop keeps turning
            // inside the blocking ShowDialog call.
            m_Answer = new Timer { Interval = 50 };
            m_Answer.Tick += (s, e) =>
            {
                // Until the dialog is visible the tick returns, and the timer tries again on its
                // next tick.
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                // Stopped as soon as the dialog is found, so later ticks leave other dialogs
                // alone.
                m_Answer.Stop();
                if (typed != null)
                {
                    // The dialog must hold exactly one TextBox, or Single throws.
                    dlg.Controls.OfType<TextBox>().Single().Text = typed;
                    ((Button)dlg.AcceptButton).PerformClick();
                }
                // If OK left DialogResult at None because the dialog refused the text, or nothing
                // was typed, Cancel is pressed so ShowDialog still returns.
                if (dlg.DialogResult == DialogResult.None) ((Button)dlg.CancelButton).PerformClick();
            };
            m_Answer.Start();
        }

        [Fact]
        public void ZoneRenameRefusesAnEmptyName()
        {
            // Picks zone 1 as the target of the rename handler.
            RightClick("nd2_Zn1");
            string before = MainFrm.CurrRadio.ZoneList.GetZoneByNo(1).ZoneName;

            // A name of only spaces is refused, so the timer cancels and the zone keeps its
            // earlier name.
            Answer<AddEditZone>("  ");
            Ui.Click(m_Main, "renameZoneToolStripMenuItem_Click");
            Assert.Equal(before, MainFrm.CurrRadio.ZoneList.GetZoneByNo(1).ZoneName);

            Answer<AddEditZone>("North");
            Ui.Click(m_Main, "renameZoneToolStripMenuItem_Click");
            Assert.Equal("North", MainFrm.CurrRadio.ZoneList.GetZoneByNo(1).ZoneName);
            // The renamed zone's tree node shows the new name as well.
            Assert.Equal("North", Node("nd2_Zn1").Text);
        }

        [Fact]
        public void EngineerPasswordIsTakenAsTyped()
        {
            // The password is read from MainFrm's own field, so the test never spells it out.
            string pwd = Ui.Get<string>(m_Main, "ENGINEER_PWD");
            Answer<WfmPwdInput>(pwd);
            Ui.Click(m_Main, "menuItemClicked", "processModeToolStripMenuItem");
            Assert.True(Glob.ALLOW_WR_SERIAL);

            // A null answer cancels the dialog; the same menu item then leaves the serial-write
            // flag off.
            Answer<WfmPwdInput>(null);
            Ui.Click(m_Main, "menuItemClicked", "processModeToolStripMenuItem");
            Assert.False(Glob.ALLOW_WR_SERIAL);
        }

        [Fact]
        public void AnalogEditorStoresIntoTheZoneAndTurnsDigital()
        {
            RightClick("nd2_Zn1");
            // The add handler opens the analog editor in m_Anafrm and points m_selEditCh at the
            // new channel's node.
            Ui.Click(m_Main, "RghtmenuZnToolStripMenuItem_Click", "addAnalogToolStripMenuItem");
            Form ana = Ui.Get<Form>(m_Main, "m_Anafrm");
            TreeNode chNode = Ui.Get<TreeNode>(m_Main, "m_selEditCh");
            // The channel number is the key that Slot uses to find the stored bytes.
            byte chNo = ((SAnalogChannel)chNode.Tag).ChannelNo;

            // Only the Text is set, yet the stored bytes change: the editor writes through to the
            // zone as the text changes.
            Find<TextBox>(ana, "txtChanName").Text = "Ana9";
            SAnalogChannel stored = (SAnalogChannel)BytesConverter.BytesToStuct(Slot(chNo).ChanDatas, typeof(SAnalogChannel));
            Assert.Equal("Ana9", stored.ChannelAlias);
            Assert.Equal("Ana9", chNode.Text);

            ComboBox type = Find<ComboBox>(ana, "cmbChType");
            // Digital is picked by the combo's value, not by its position in the list.
            Glob.Comb.SetSelectedItem(type, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, ((int)ChannelType.Digital).ToString());
            // Lets the combo's change handlers run before the checks.
            Ui.Pump();
            // Changing the type replaces the node's Tag with a digital struct and converts the
            // stored channel.
            Assert.IsType<SDigitalChannel>(chNode.Tag);
            Assert.Equal(ChannelType.Digital, Slot(chNo).GetChannelType());
        }

        Channel Slot(byte chNo)
        {
            // Finds the zone 1 channel whose first data byte equals chNo; First throws if no
            // channel matches.
            return MainFrm.CurrRadio.ZoneList.GetZoneByNo(1).Channels.First(c => c.ChanDatas[0] == chNo);
        }

        [Fact]
        public void RemoteControlStoresTheContactsAndPrintsThem()
        {
            RightClick("nd2_DigContact");
            // Adds a private-call contact under the digital contacts node.
            Ui.Click(m_Main, "AddAnaContact_Click", "AddDigPcallPToolStripMenuItem");
            // The last contact with a non-zero index is taken as the one just added.
            SContact ct = MainFrm.CurrRadio.ContactList.Last(c => c.CttIndex != 0);
            Ui.Click(m_Main, "menuItemClicked", "remoteCtrlToolMenu");
            Form rc = m_Main.MdiChildren.OfType<WfmRemoteCtrl>().Single();

            Find<ComboBox>(rc, "cmbStunTX").SelectedValue = ct.CttIndex.ToString();
            Find<ComboBox>(rc, "cmbRemoteClose").SelectedValue = ct.CttIndex.ToString();
            Assert.Equal(ct.CttIndex, MainFrm.CurrRadio.RMCheck.StunTX);
            Assert.Equal(ct.CttIndex, MainFrm.CurrRadio.RemoteClose);
            // StunRX was never touched, so it must still read 0.
            Assert.Equal(0, MainFrm.CurrRadio.RMCheck.StunRX);

            PrintRadio pr = new PrintRadio();
            // Sets PrintRadio's private radio field so GetRemoteCtrl can run without showing the
            // print dialog.
            typeof(PrintRadio).GetField("radio", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(pr, MainFrm.CurrRadio);
            StringBuilder sb = new StringBuilder();
            Ui.Call(pr, "GetRemoteCtrl", sb);
            // The stun line is found by the label text of the remote control form, so the test
            // works in either UI language; exactly one line may start with it.
            string stunLine = sb.ToString().Split('\n').Single(l => l.StartsWith(Find<Label>(rc, "label3").Text));
            Assert.Contains(ct.ContactName, stunLine);
        }

        [Fact]
        public void DtmfSystemsAndPttTemplateStoreIntoTheRadio()
        {
            Ui.Click(m_Main, "menuItemClicked", "dtmfSysToolMenu");
            Form sys = m_Main.MdiChildren.OfType<WfmDtmfSys>().Single();
            // Controls named with 2 edit the second system, DtmfSys[1]. A shown value of 120 is
            // stored as Pretime 12.
            Find<NumericUpDown>(sys, "nupd2_0").Value = 120;
            // A shown value of 1.0 is stored as ResetDuration 5, so the stored unit differs from
            // the shown one.
            Find<NumericUpDown>(sys, "nupd2_3").Value = 1.0m;
            Assert.Equal(12, MainFrm.CurrRadio.DtmfSys[1].Pretime);
            Assert.Equal(5, MainFrm.CurrRadio.DtmfSys[1].ResetDuration);
            CheckBox side = Find<CheckBox>(sys, "chkSlideTone_2");
            side.Checked = !side.Checked;
            Assert.Equal(side.Checked, MainFrm.CurrRadio.DtmfSys[1].GetAlertTone(EmDtmfSysAlertone.Tone));

            Ui.Click(m_Main, "menuItemClicked", "dtmfSignalToolStripMenuItem");
            Form one = m_Main.MdiChildren.OfType<WfmDTMFOne>().Single();
            ComboBox tone = Find<ComboBox>(one, "cmbDuoSysIndex");
            // Picks the last dual-tone entry; the stored index must equal that entry's combo
            // value, compared as text.
            tone.SelectedIndex = tone.Items.Count - 1;
            Assert.Equal(Glob.Comb.GetSelectedValue(tone), MainFrm.CurrRadio.PttDTMF[0].DualToneIndex.ToString());
        }
    }
}
