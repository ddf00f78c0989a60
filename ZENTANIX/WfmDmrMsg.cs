/*
 * Edits up to 16 preset DMR text messages of the current radio in a two-column grid: a read-only
 * sequence number and an editable text. WfmDmrMsg_ViewElementChanged fills the grid from the
 * radio's nonempty messages. Adding, deleting and editing cells all end in StoreViews, which
 * rebuilds the whole message array from the grid, pads it to MaxRowsCount with empty messages,
 * assigns the radio to MainFrm.CurrRadio and calls Glob.m_MsgMnt.DoChange. Message length is held
 * near 40 GB2312 bytes by a key press limit while typing and a byte cut after each edit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Windows.GridCtrl;
using System.Resources;
using JCommon;
using ZENTANIX.Dal;
using System.Core.Commons;
using System.Windows.Forms.Components;


namespace ZENTANIX
{
    public partial class WfmDmrMsg : WfmBase
    {
        /// <summary>
        /// Column 0 is "ID" and column 1 is "Msg", and the rest of the code reads cells by these
        /// indexes.
        /// </summary>
        readonly GridParam m_Grid;
        public WfmDmrMsg()
        {
            m_isAssign = true;
            InitializeComponent();

            m_Grid = new GridParam(panel1, new DataShownGridColumn[] 
            {
                new DataShownGridColumn("ID", string.Format(" {0} ",Glob.GetResString("UM_ID"))),
                new DataShownGridColumn
                {
                    Name = "Msg",
                    Text = string.Format("                       {0}                         ", Glob.GetResString("UM_TextMsg")),
                    Editable = true,
                }
            });
            m_Grid.ConstructGrid();
            m_Grid.AllowMultiSelect = false;
            // Limits btnAdd and sets the length to which StoreViews pads the message array.
            m_Grid.MaxRowsCount = 16;
            m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
            m_Grid.ColumnPerCharWidth = 30;
            // Runs on each key press, before the typed key is added. Any character that takes more
            // than one GB2312 byte drops the limit from 40 to 20 characters: "abc" allows 40,
            // "ab中" allows 20. Text already at or over the limit is cut to it, so 25 ASCII
            // characters followed by a Chinese character are cut to 20 on the next key press.
            m_Grid.SetsPressEventHandler("Msg", new KeyPressEventHandler((s, e) =>
            {
                TextBox tb = s as TextBox;
                if (tb != null)
                {
                    //检查是否有汉字
                    Encoding gb = Encoding.GetEncoding("GB2312");
                    char[] chars = tb.Text.ToCharArray();

                    bool hasChinese = false;
                    foreach (char one in chars)
                    {
                        if (gb.GetByteCount(new char[] { one }) > 1)
                        {
                            hasChinese = true;
                            break;
                        }
                    }

                    tb.MaxLength = hasChinese ? 20 : 40;
                    
                    if (tb.Text.Length >= tb.MaxLength)
                    {
                        tb.Text = tb.Text.Substring(0, tb.MaxLength);
                    }
                }
            }));
            m_Grid.CellValueChanged += m_Grid_CellValueChanged;
            ViewMng.GetInstance().ViewElementChanged += WfmDmrMsg_ViewElementChanged;
            Shown += new EventHandler(WfmDmrMsg_Shown);
            Glob.m_LangMnt.ViewElementChanged += m_LangMnt_ViewElementChanged;
        }

        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(),this, typeof(WfmDmrMsg));
        }

        /// <summary>
        /// In the Msg column, text over 40 GB2312 bytes keeps only its first 40 bytes, and
        /// MaxLength becomes the resulting character count. For example, 25 Chinese characters (50
        /// bytes) become 20 characters. Edits in any column are then stored.
        /// </summary>
        void m_Grid_CellValueChanged(object sender, GridParamCellEventArgs e)
        {
            if (e.ParaData.ParamName == "Msg")
            {
                string txt = e.ParaData.ParamValue;
                Byte[] data = Encoding.GetEncoding("GB2312").GetBytes(txt);
                if (data.Length > 40)
                {
                    Byte[] newData = new Byte[40];
                    Array.Copy(data, newData, newData.Length);
                    e.ParaData.ParamValue = Encoding.GetEncoding("GB2312").GetString(newData);
                    e.ParaData.MaxLength = e.ParaData.ParamValue.Length;
                    e.GridCell.Value = e.ParaData.ParamValue;
                }
                else
                {
                    e.ParaData.MaxLength = 40;
                }
            }
            StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }
        void WfmDmrMsg_Shown(object sender, EventArgs e)
        {
            // Loads the current radio before clearing m_isAssign.
            WfmDmrMsg_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
            m_isAssign = false;
        }

        /// <summary>
        /// Empty messages get no row, and IDs come from the running row count, so they stay
        /// consecutive: messages A, "", B give rows 1:A and 2:B. On an exception, the rows added so
        /// far remain and a warning is logged.
        /// </summary>
        void WfmDmrMsg_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio element = (SRadio)e.Element;
            try
            {
                m_Grid.Clear();
                for (int i = 0; i < element.DMR.Messages.Length; i++)
                {
                    if (!string.IsNullOrEmpty( element.DMR.Messages[i].GetMsg()))
                    {
                        m_Grid.AddRow(new Param[]{new Param(){ParamName = "ID", ParamValue = (1 + m_Grid.RowsCount).ToString(), EditType = CtrlStyle.TextBox, ReadOnly = true },
                        new Param(){ParamName = "Msg", ParamValue = element.DMR.Messages[i].GetMsg(), EditType = CtrlStyle.TextBox, ReadOnly = false, MaxLength = 40},
                    });
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn("WfmDmrMsg.WfmDmrMsg_ViewElementChanged:",new Exception (ex.Message));
            }
        }

        /// <summary>
        /// Refused once the grid holds MaxRowsCount rows. Both Params are built before AddRow, so
        /// the ID and the number in the default text match: with 3 rows, the new ID is "4" and the
        /// text is the UM_TextMsg string followed by 4.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (m_Grid.RowsCount == m_Grid.MaxRowsCount)
            {
                Glob.Print(Glob.GetString("UM_MaxPreMsg"));
                return;
            }
            m_Grid.AddRow(new Param[] { new Param { ParamName = "ID", ParamValue = (1+m_Grid.RowsCount).ToString(), EditType = CtrlStyle.TextBox, ReadOnly = true }, 
                new Param { ParamName = "Msg", ParamValue = Glob.GetResString("UM_TextMsg") + (m_Grid.RowsCount+1), EditType = CtrlStyle.TextBox, ReadOnly = false, MaxLength = 40 },
            });
            StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }

        /// <summary>
        /// Deletes only when one row or one cell is selected, then renumbers column 0 from 1.
        /// StoreViews runs in either case.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (m_Grid.SelectType == GridParam.GridSelectStyle.SingleRow 
                || m_Grid.SelectType == GridParam.GridSelectStyle.SingleCell)
            {
                m_Grid.DeleteRow(m_Grid.CurrentRowIndex);
                for (int i = 0; i < m_Grid.RowsCount; i++)
                {
                    Param par = m_Grid.GetCellData(i, 0);
                    par.ParamValue = (i + 1).ToString();
                    m_Grid.SetCellValue(i, 0, par);
                }
            }
            else
            {
                Glob.PrintMsg(Glob.GetString("WM_DoubClickSelTabRow"), false);
            }
         
            StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }

        /// <summary>
        /// Only column 1 is read. Null becomes "", and text over 40 characters is cut to 40
        /// characters. Then the list is padded with SMessage(null) up to MaxRowsCount: 3 rows give
        /// 3 messages plus 13 empty ones. A row left empty is stored empty, so the next load skips
        /// it.
        /// </summary>
        private void StoreViews()
        {
            //构建16条消息
            SRadio radio = MainFrm.CurrRadio;
            List<SMessage> msgs = new List<SMessage>();
            for (int i = 0; i < m_Grid.RowsCount; i++)
            {
                Param par = m_Grid.GetCellData(i, 1);
                if (string.IsNullOrEmpty(par.ParamValue))
                {
                    par.ParamValue = "";
                }
                if (par.ParamValue.Length > 40)
                {
                    par.ParamValue = par.ParamValue.Substring(0, 40);
                }
                SMessage msc=new SMessage ();
                msc.SetMsg(par.ParamValue);
                msgs.Add(msc);
            }
            while (msgs.Count < m_Grid.MaxRowsCount)
            {
                msgs.Add(new SMessage(null));
            }
            radio.DMR.Messages = msgs.ToArray();
            MainFrm.CurrRadio = radio;
            Glob.m_MsgMnt.DoChange(null);
        }

        /// <summary>
        /// Unsubscribes from the long-lived publishers so they no longer reach this form, then
        /// calls MainFrm.ReleaseObj with the form's name.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= WfmDmrMsg_ViewElementChanged;
            Glob.m_LangMnt.ViewElementChanged -= m_LangMnt_ViewElementChanged;
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
