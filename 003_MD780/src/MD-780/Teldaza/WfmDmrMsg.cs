/*
 * Edits the current radio's list of DMR preset text messages in a grid of up to 16 rows, with a
 * read-only ID column and an editable message column. On load it copies the radio's non-empty
 * messages into rows numbered from 1. Every add, delete or cell edit rebuilds the whole message
 * array through StoreViews, which writes it to MainFrm.CurrRadio and then notifies Glob.m_MsgMnt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZENTANIX.Dal;
using JCommon;
using System.Windows.GridCtrl;

namespace ZENTANIX
{
    public partial class WfmDmrMsg : WfmBase
    {
        public WfmDmrMsg()
        {
            m_isAssign = true;
            InitializeComponent();
            m_Grid = new GridParam(panel1, new DataShownGridColumn[] { 
                new DataShownGridColumn("ID", string.Format(" {0} ", Glob.GetResString("UM_ID"))),
                new DataShownGridColumn(){ Name = "Msg",Text=string.Format("                       {0}                         ",Glob.GetResString("UM_TextMsg")),Editable=true}
            });
            m_Grid.ConstructGrid();
            m_Grid.AllowMultiSelect = false;
            // Sixteen rows is the largest count the Add button allows, and StoreViews pads the
            // stored array to this length.
            m_Grid.MaxRowsCount = 16;
            m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
            m_Grid.ColumnPerCharWidth = 30;

            m_Grid.CellValueChanged += new EventHandler<GridParamCellEventArgs>(m_Grid_CellValueChanged);
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmDmrMsg_ViewElementChanged);
            this.Shown += new EventHandler(WfmDmrMsg_Shown);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmDmrMsg));

        }

        void m_Grid_CellValueChanged(object sender, GridParamCellEventArgs e)
        {
            this.StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }

        /// <summary>
        /// The first load happens when the form is shown; m_isAssign is cleared afterwards, but
        /// StoreViews in this form does not check it.
        /// </summary>
        void WfmDmrMsg_Shown(object sender, EventArgs e)
        {
            this.WfmDmrMsg_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            m_isAssign = false;
        }

        void WfmDmrMsg_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio m_Radio = (SRadio)e.Element;
            try
            {
                // Empty messages are skipped, so gaps close up. For example, messages at slots 0,
                // 3 and 5 appear as rows with IDs 1, 2 and 3.
                this.m_Grid.Clear();
                for (int i = 0; i < m_Radio.DMR.Messages.Length; i++)
                {
                    if (!string.IsNullOrEmpty(m_Radio.DMR.Messages[i].Msg))
                    {
                        // The ID is computed before the row is added, so RowsCount + 1 is the new
                        // row's 1-based position.
                        this.m_Grid.AddRow(new Param[] { 
                            new Param{ParamName="ID",ParamValue=(m_Grid.RowsCount+1).ToString(),EditType=CtrlStyle.Button,ReadOnly=true},
                            new Param{ParamName="Msg",ParamValue=m_Radio.DMR.Messages[i].Msg,EditType=CtrlStyle.Button,ReadOnly=false,MaxLength=20}
                        });
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (m_Grid.RowsCount == m_Grid.MaxRowsCount)
            {
                Glob.Print(Glob.GetString("UM_MaxPreMsg"));
                return;
            }
            // The default message is the resource text followed by the new row's number, for
            // example the text plus "4" when three rows exist.
            this.m_Grid.AddRow(new Param[] { 
                            new Param{ParamName="ID",ParamValue=(m_Grid.RowsCount+1).ToString(),EditType=CtrlStyle.Button,ReadOnly=true},
                            new Param{ParamName="Msg",ParamValue=Glob.GetResString("UM_TextMsg")+(m_Grid.RowsCount+1).ToString(),EditType=CtrlStyle.Button,ReadOnly=false,MaxLength=20}
                        });
            this.StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deleting needs a whole row to be selected; otherwise only a hint is shown, but the
            // messages are still stored afterwards.
            if (m_Grid.SelectType == GridParam.GridSelectStyle.ROW)
            {
                m_Grid.DeleteRow(m_Grid.CurrentRowIndex);
                // After a delete the remaining IDs are renumbered 1..n, so they always match the
                // row positions.
                for (int i = 0; i < m_Grid.RowsCount; i++)
                {
                    Param p = m_Grid.GetCellData(i, 0);
                    p.ParamValue = (i + 1).ToString();
                    m_Grid.SetCellValue(i, 0, p);
                }
            }
            else
            {
                Glob.PrintMsg(Glob.GetString("WM_DoubClickSelTabRow"), false);
            }
            this.StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }

        private void StoreViews()
        {
            SRadio m_SRadio = MainFrm.CurrRadio;
            List<SMessage> msgs = new List<SMessage>();
            for (int i = 0; i < m_Grid.RowsCount; i++)
            {
                Param p = m_Grid.GetCellData(i, 1);
                if (string.IsNullOrEmpty(p.ParamValue))
                    p.ParamValue = "";
                // Text longer than 32 characters is cut, even though the grid cells are limited to
                // 20.
                if (p.ParamValue.Length > 32)
                    p.ParamValue = p.ParamValue.Substring(0, 32);
                msgs.Add(new SMessage
                {
                    Msg = p.ParamValue
                });
            }
            // Pads with empty messages up to MaxRowsCount, so the radio always holds 16 entries no
            // matter how many rows are shown. For example, 5 rows give 5 messages and 11 empty
            // ones.
            while (msgs.Count < m_Grid.MaxRowsCount)
            {
                msgs.Add(new SMessage(null));
            }
            m_SRadio.DMR.Messages = msgs.ToArray();
            MainFrm.CurrRadio = m_SRadio;
            Glob.m_MsgMnt.DoChange(null);
        }
    }
}
