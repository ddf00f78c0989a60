/*
 * Two editor forms work on the DTMF data of MainFrm.CurrRadio. WfmDTMFCodeSeq lists the radio's
 * DTMF code sequences in a grid and adds, edits and deletes them through an AddDtmfCode dialog.
 * After each of these actions it writes the grid back into the radio, padded to 32 entries, and
 * raises Glob.m_DTMFCodeMnt. WfmDtmfPttTemp edits one PTT template, chosen by a tree node, and
 * listens to that same notice so its connect and disconnect lists follow the code list. Both forms
 * reload from CurrRadio when shown, when ViewMng reports a new element, and after a language
 * change.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using System.Windows.GridCtrl;
using ZENTANIX.Dal;
using ZENTANIX.Pol;
using JCommon;

#endregion

namespace ZENTANIX
{
    public partial class WfmDTMFCodeSeq : WfmBase
    {
        /// <summary>
        /// Rebuilt by InitializeGrid on every language change, so other code should not keep a
        /// reference to an earlier instance.
        /// </summary>
        private GridParam m_Grid;

        public WfmDTMFCodeSeq()
        {
            m_isAssign = true;
            InitializeComponent();
            InitializeGrid();
            // The handler on the ViewMng singleton is removed again in Dispose; otherwise the
            // singleton would keep calling into a disposed form.
            ViewMng.GetInstance().ViewElementChanged += WfmDTMFCodeSeq_ViewElementChanged;
            Shown += WfmDTMFCodeSeq_Shown;
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }

        void WfmDTMFCodeSeq_Shown(object sender, EventArgs e)
        {
            // Loads the current radio on first display, because no view change may have arrived
            // yet.
            WfmDTMFCodeSeq_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        void InitializeGrid()
        {
            // Clearing the panel keeps a rebuilt grid from sitting beside the old one after a
            // language change.
            panel1.Controls.Clear(); // Clear controls in panel
            // Column 0 is the read-only row number and column 1 the code; StoreViews and
            // btnModify_Click read the code by index 1, so the column order must stay as it is.
            m_Grid = new GridParam(panel1,
                                  new DataShownGridColumn("ID", string.Format(" {0} ", Glob.GetResString("UM_ID"))),
                                  new DataShownGridColumn()
                                  {
                                      Name = "DTMF Code",
                                      Text = "                  DTMF Code                     ",
                                      Editable = true
                                  }
                                );
            m_Grid.ConstructGrid();

            m_Grid.AllowMultiSelect = false;
            m_Grid.MaxRowsCount = 16;
            m_Grid.SelectMode = DataGridViewSelectionMode.FullRowSelect;
            m_Grid.ColumnPerCharWidth = 30;
        }

        /// <summary>
        /// Rebuilds the grid from mr.DTMFCodeDiagram. Each ID is taken from the current row count,
        /// so the rows are numbered "1", "2", "3" in order. The cast sits outside the try, so only
        /// errors raised while filling the grid are swallowed.
        /// </summary>
        void WfmDTMFCodeSeq_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio mr = (SRadio)e.Element;

            try
            {
                m_Grid.Clear();
                for (int i = 0; i < mr.DTMFCodeDiagram.Length; i++)
                {
                    // A zero-length entry ends the used list; entries after it are never shown.
                    if (mr.DTMFCodeDiagram[i].Length == 0)
                    {
                        break;
                    }
                    m_Grid.AddRow(
                        new Param()
                        {
                            ParamName = "ID",
                            ParamValue = (1 + m_Grid.RowsCount).ToString(),
                            EditType = CtrlStyle.TextBox,
                            ReadOnly = true
                        },
                        new Param()
                        {
                            ParamName = "DTMFCode",
                            ParamValue = mr.DTMFCodeDiagram[i].GetDTMFCodeSTR(),
                            EditType = CtrlStyle.TextBox,
                            ReadOnly = true,
                            MaxLength = 20
                        }
                        );
                }

            }
            catch (Exception)
            {
                // do nothing
            }
            finally
            {
                // Runs in finally so the buttons match the row count even if filling stopped
                // partway; an empty grid disables Modify and Delete.
                btnModify.Enabled = btnDelete.Enabled = m_Grid.RowsCount != 0;
            }
        }

        /// <summary>
        /// On OK the new code becomes the next numbered row, for example "4" after three rows.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddDtmfCode add = new AddDtmfCode(EditType.ADD);
            if (add.ShowDialog(this) == DialogResult.OK)
            {
                string code = add.DTMFCode;
                m_Grid.AddRow(
                    new Param()
                    {
                        ParamName = "ID",
                        ParamValue = (1 + m_Grid.RowsCount).ToString(),
                        EditType = CtrlStyle.TextBox,
                        ReadOnly = true
                    },
                    new Param()
                    {
                        ParamName = "DTMFCode",
                        ParamValue = code,
                        EditType = CtrlStyle.TextBox,
                        ReadOnly = true,
                        MaxLength = 20
                    }
                    );
            }
            // Runs whether or not the dialog returned OK, so the radio is rewritten and the change
            // notice raised either way.
            StoreViews();
            btnModify.Enabled = btnDelete.Enabled = true;
        }

        /// <summary>
        /// A row is deleted only in full-row select mode. The IDs are then renumbered from 1, so
        /// deleting row 2 of 4 leaves rows "1", "2", "3".
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (m_Grid.SelectType == GridParam.GridSelectStyle.FullRow)
            {
                m_Grid.DeleteRow(m_Grid.CurrentRowIndex);
                for (int i = 0; i < m_Grid.RowsCount; ++i)
                {
                    Param p0 = m_Grid.GetCellData(i, 0);
                    p0.ParamValue = "" + (i + 1);
                    m_Grid.SetCellValue(i, 0, p0);
                }
            }
            else
            {
                // Otherwise it shows the localized message keyed WM_DoubClickSelTabRow and deletes
                // nothing.
                Glob.PrintMsg(Glob.GetString("WM_DoubClickSelTabRow"), false);
            }
            StoreViews();
            if (m_Grid.RowsCount == 0)
            {
                btnModify.Enabled = btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Builds one SDtmfCodeDiagram from column 1 of each row, then pads with empty diagrams to
        /// 32 entries. For example, 3 rows plus 29 padding entries give 32. The padded array
        /// replaces the radio's DTMFCodeDiagram.
        /// </summary>
        private void StoreViews()
        {
            try
            {
                SRadio mrd = MainFrm.CurrRadio;
                List<SDtmfCodeDiagram> fs = new List<SDtmfCodeDiagram>();
                for (int i = 0; i < m_Grid.RowsCount; ++i)
                {
                    Param p0 = m_Grid.GetCellData(i, 1);
                    SDtmfCodeDiagram f = new SDtmfCodeDiagram(null);
                    f.SetDTMFCodeSTR(p0.ParamValue);
                    fs.Add(f);
                }
                while (fs.Count < 32)
                {
                    fs.Add(new SDtmfCodeDiagram(null));
                }
                mrd.DTMFCodeDiagram = fs.ToArray();
                // The radio is assigned back through the CurrRadio setter after it has been
                // changed.
                MainFrm.CurrRadio = mrd;
            }
            catch (Exception)
            {
                // do nothing
            }
            finally
            {
                // Runs in finally, so listeners such as WfmDtmfPttTemp rebuild their code lists
                // even if building the array threw.
                Glob.m_DTMFCodeMnt.DoChange(null);
            }
        }

        /// <summary>
        /// Opens the dialog in EDIT mode with the selected row's code. On OK it writes the edited
        /// text into that same Param and sets it back into column 1.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (m_Grid.SelectType == GridParam.GridSelectStyle.FullRow)
            {
                int currRowIndex = m_Grid.CurrentRowIndex;
                int DTMFCodeIndex = 1; // Column:1 -> DTMF Code
                AddDtmfCode add = new AddDtmfCode(EditType.EDIT);
                Param p = m_Grid.GetCellData(currRowIndex, DTMFCodeIndex);
                add.DTMFCode = p.ParamValue;
                if (add.ShowDialog(this) == DialogResult.OK)
                {
                    p.ParamValue = add.DTMFCode;
                    m_Grid.SetCellValue(currRowIndex, DTMFCodeIndex, p);
                }
            }
            else
            {
                Glob.PrintMsg(Glob.GetString("WM_DoubClickSelTabRow"), false);
            }
            StoreViews();
        }

        /// <summary>
        /// Reapplies the localized resources and rebuilds the grid so its headers change. The
        /// rebuild leaves the grid empty, so the radio's codes are loaded again.
        /// </summary>
        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDTMFCodeSeq));
            InitializeGrid();
            WfmDTMFCodeSeq_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));//Update view
        }

        /// <summary>
        /// Both handlers are removed before base disposal. A new delegate for the same target and
        /// method compares equal, so the removal matches the one added in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= WfmDTMFCodeSeq_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public partial class WfmDtmfPttTemp : WfmBase
    {
        /// <summary>
        /// m_Ptt is the template being edited. m_Mn is the tree node whose name, after its last
        /// "_", holds the template's 1-based number.
        /// </summary>
        private SPttDTMFCode m_Ptt;
        private object m_Mn;

        public WfmDtmfPttTemp()
        {
            // With m_isAssign true, SelectedIndexChanged raised while the combos are filled does
            // not write back into the radio.
            m_isAssign = true;
            InitializeComponent();
            Glob.Comb.ConstructCombox(this.cmbDuoSysIndex, "DTMFToneIndex", false);
            Glob.Comb.ConstructCombox(this.cmbPttID, "PttIDType", false);
            Glob.Comb.ConstructCombox(this.cmbPttMode, "PttIDMode", false);

            InitDtmfSeqs();

            ViewMng.GetInstance().ViewElementChanged += WfmDtmfPttTemp_ViewElementChanged;
            Shown += WfmDtmfPttTemp_Shown;
            // WfmDTMFCodeSeq.StoreViews raises this notice, so adding or deleting codes there
            // rebuilds the connect and disconnect lists here.
            Glob.m_DTMFCodeMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_DTMFCodeMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDtmfPttTemp));
            // Refills the three combos from their named lists in the new language, then rebuilds
            // the two ID lists.
            Glob.UpdateCombobox(new ComboBox[] { cmbDuoSysIndex, cmbPttID, cmbPttMode }, new string[] { "DTMFToneIndex", "PttIDType", "PttIDMode" });
            InitDtmfSeqs();
        }

        void m_DTMFCodeMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            InitDtmfSeqs();
        }

        void WfmDtmfPttTemp_Shown(object sender, EventArgs e)
        {
            WfmDtmfPttTemp_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));//Update view
        }

        /// <summary>
        /// For a node named "PttTemp_3", the suffix "3" gives i = 3, which loads PttDTMF[2]. A name
        /// without "_" is parsed whole, because LastIndexOf returns -1 and Substring starts at 0.
        /// Numbers of 0 or below are ignored, and so are calls on a disposed form.
        /// </summary>
        void WfmDtmfPttTemp_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            TreeNode nd = m_Mn as TreeNode; // 新的电台数据：重新显示本节点的PTT模板
            int i;
            if (nd != null && !IsDisposed && int.TryParse(nd.Name.Substring(nd.Name.LastIndexOf("_") + 1), out i) && i > 0)
            {
                SetPttTemp(((SRadio)e.Element).PttDTMF[i - 1]);
            }
        }
        /// <summary>
        /// CloseCurrentData
        /// </summary>
        public void CloseCurrentData()
        {
            // Edits are stored before m_Mn is cleared, so they still reach the node's slot in the
            // radio. Setting m_isAssign afterwards blocks write-back until the next SetPttTemp.
            StoreViews();
            m_Mn = null;
            m_Ptt = new SPttDTMFCode();
            m_isAssign = true;
        }
        /// <summary>
        /// Set Mnt
        /// </summary>
        /// <param name="mn"></param>
        public void SetMnt(object mn)
        {
            // Only a TreeNode sets the title. Any other object leaves StoreViews unable to place
            // the template in PttDTMF.
            this.m_Mn = mn;
            // Set form-text
            if (m_Mn is TreeNode)
            {
                this.Text = ((TreeNode)m_Mn).Text;
            }
        }
        /// <summary>
        /// SetPttTemp
        /// </summary>
        /// <param name="contact"></param>
        public void SetPttTemp(SPttDTMFCode contact)
        {
            // m_isAssign stays true while the five combos are selected, so each
            // SelectedIndexChanged does not store a half-set template. InitDtmfSeqs runs first so
            // the stored connect and disconnect IDs exist in the lists. StoreViews then writes
            // once, after m_isAssign is false.
            this.m_isAssign = true;

            this.m_Ptt = contact;
            Glob.Comb.SetSelectedItem(this.cmbDuoSysIndex, 0, this.m_Ptt.DualToneIndex.ToString());
            Glob.Comb.SetSelectedItem(this.cmbPttID, 0, this.m_Ptt.PttIDType.ToString());
            Glob.Comb.SetSelectedItem(this.cmbPttMode, 0, this.m_Ptt.PttIDMode.ToString());
            InitDtmfSeqs();
            Glob.Comb.SetSelectedItem(this.cmbConnectID, 0, this.m_Ptt.ConnectID.ToString());
            Glob.Comb.SetSelectedItem(this.cmbDisconnectID, 0, this.m_Ptt.DisconnectID.ToString());

            this.m_isAssign = false;

            // Store data
            this.StoreViews();
        }
        /// <summary>
        /// InitDtmfSeqs
        /// </summary>
        private void InitDtmfSeqs()
        {
            // Key 0 is "None" and key i+1 names each leading non-empty code; three codes give keys
            // 0 to 3. The second list is a separate object so the two combos do not share a
            // binding position and can select different items.
            List<DictionaryEntry> attLeds = new List<DictionaryEntry>();

            SRadio radio = MainFrm.CurrRadio;
            attLeds.Add(new DictionaryEntry(0, "None"));
            for (int i = 0; i < radio.DTMFCodeDiagram.Length; i++)
            {
                if (radio.DTMFCodeDiagram[i].Length == 0) break;
                attLeds.Add(new DictionaryEntry(i + 1
                    , Glob.GetString("UI_DTMFCode") + (i + 1)));
            }

            List<DictionaryEntry> disconnByLeds = new List<DictionaryEntry>();
            disconnByLeds.AddRange(attLeds.ToArray());

            cmbConnectID.DataSource = attLeds;
            cmbDisconnectID.DataSource = disconnByLeds;

            cmbConnectID.ValueMember = cmbDisconnectID.ValueMember = "key";
            cmbDisconnectID.DisplayMember = cmbConnectID.DisplayMember = "value";
        }
        /// <summary>
        /// StoreViews
        /// </summary>
        private void StoreViews()
        {
            // Writes back only when no assignment is in progress and ViewMng is not mid-change. A
            // combo value that fails to parse as a byte becomes 0, because TryParse sets its
            // output to 0 on failure.
            if (!this.m_isAssign && !JCommon.ViewMng.GetInstance().IsOnChanging)
            {
                SRadio curr = MainFrm.CurrRadio;
                //ptt
                byte temchan;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbConnectID), out temchan);
                this.m_Ptt.ConnectID = (byte)temchan;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbDisconnectID), out temchan);
                this.m_Ptt.DisconnectID = (byte)temchan;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbDuoSysIndex), out temchan);
                this.m_Ptt.DualToneIndex = (byte)temchan;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbPttID), out temchan);
                this.m_Ptt.PttIDType = (byte)temchan;
                byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbPttMode), out temchan);
                this.m_Ptt.PttIDMode = (byte)temchan;

                if (this.m_Mn is TreeNode)
                {
                    TreeNode node = this.m_Mn as TreeNode;
                    node.Tag = this.m_Ptt;
                    // The suffix after the last "_" picks the slot: i = 3 replaces PttDTMF[2]. If
                    // i is 0 or larger than the array, PttDTMF stays unchanged, but the node's Tag
                    // is still updated.
                    string index = node.Name.Substring(node.Name.LastIndexOf("_") + 1, node.Name.Length - node.Name.LastIndexOf("_") - 1);
                    int i = 0;
                    int.TryParse(index, out i);

                    for (int j = 0; j < curr.PttDTMF.Length; j++)
                    {
                        if (j + 1== i)
                        {
                            curr.PttDTMF[j] = this.m_Ptt;
                            break;
                        }
                    }

                    // The PTT template notice is raised only when a tree node is attached.
                    Glob.m_PttTempMnt.DoChange(null);
                }

                // The radio is written back even when no node is attached.
                MainFrm.CurrRadio = curr;
            }
        }
        /// <summary>
        /// CmbCtrlSelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbCtrlSelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by all five combos, so any selection change stores the whole template.
            this.StoreViews();
        }

        /// <summary>
        /// Clicking a combo opens the help topic for that control. A sender that matches none of
        /// them opens help with an empty key.
        /// </summary>
        private void DocRequiredOccured(object sender, EventArgs e)
        {
            string keyHelp = "";
            if (sender == cmbConnectID)
            {
                keyHelp = "ConnectID";
            }
            else if (sender == cmbDisconnectID)
            {
                keyHelp = "DisconnectID";
            }
            else if (sender == cmbPttMode)
            {
                keyHelp = "pttmode";
            }
            else if (sender == cmbDuoSysIndex)
            {
                keyHelp = "pttTempDtmf";
            }
            else if (sender == cmbPttID)
            {
                keyHelp = "pttKeyMa";
            }
            Glob.ShowHelp(keyHelp);
        }

        protected override void Dispose(bool disposing)
        {
            // All three handlers added in the constructor are removed. Unlike WfmDTMFCodeSeq, this
            // form does not call MainFrm.ReleaseObj.
            ViewMng.GetInstance().ViewElementChanged -= WfmDtmfPttTemp_ViewElementChanged;
            Glob.m_DTMFCodeMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_DTMFCodeMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
