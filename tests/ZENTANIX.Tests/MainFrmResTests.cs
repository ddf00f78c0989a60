using System.Windows.Forms;
using Xunit;

namespace ZENTANIX.Tests
{
    // The tree of MainFrm.resx as the user works it: MainFrm's handlers find its nodes by name (Name.IndexOf).
    public class MainFrmResTests
    {
        [Fact]
        public void EachSettingsNodeOfTheTreeOpensItsEditor()
        {
            // Each row pairs a tree node's Name with the type name of the MDI child that clicking
            // it must leave visible.
            string[,] nodes =
            {
                { "nd1_Device", "WfmBasInfo" }, { "nd1_MenuBasSet", "WfmTotalSet" }, { "nd2_menuSet", "WfmMenuSet" },
                { "nd1_BtnKey", "WfmBtnSet" }, { "nd1_DefMsg", "WfmDmrMsg" }, { "nd1_DMREncrypt", "WfmDmrEncrypt" },
                { "nd2_EncryptSet", "WfmChannelEncrypt" }, { "nd2_RemoteCtrl", "WfmRemoteCtrl" }, { "nd1_DTMFMenu", "WfmDTMFOne" },
            };
            MainFrm frm = Ui.Start(); // an error box an editor shows fails the test at Stop
            try
            {
                for (int i = 0; i < nodes.GetLength(0); i++)
                {
                    TreeNode nd = (TreeNode)Ui.Call(frm, "GetNode", nodes[i, 0]);
                    Assert.True(nd != null, nodes[i, 0]);
                    // A single left click on the node goes straight to the handler, with a null
                    // sender.
                    Ui.Call(frm, "treeMenu_NodeMouseClick", null, new TreeNodeMouseClickEventArgs(nd, MouseButtons.Left, 1, 0, 0));
                    // The editor opens through queued messages, so they are pumped before checking
                    // that it is visible.
                    Ui.Pump();
                    Assert.Contains(frm.MdiChildren, f => f.GetType().Name == nodes[i, 1] && f.Visible);
                }
            }
            finally { Ui.Stop(frm); }
        }
    }
}
