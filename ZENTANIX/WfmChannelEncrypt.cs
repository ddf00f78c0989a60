/*
 * Edits the current radio's channel encryption: a combo picks the encryption type, and a grid of
 * up to 16 rows holds eight-character hex keys. When the form is shown, ConstructGridKeyValues
 * fills the grid from MainFrm.CurrRadio while m_isAssign is set, so the events it causes do not
 * write back. After that, combo changes, cell edits, Add and Delete call StoreViews. StoreViews
 * copies the combo value and every key into EncryptChannel, marks named digital channels in
 * ChEncryptCode, stores the radio and signals Glob.m_ChEncrypt. Events on the view manager and
 * language manager are subscribed in the constructor and removed in Dispose.
 */
using System;
using System.Windows.GridCtrl;
using System.Windows.Forms;
using ZENTANIX.Dal;
using System.Reflection;
using log4net;
using ZENTANIX.Pol.Internal;
using System.Globalization;
using System.Text;
namespace ZENTANIX
{
    public partial class WfmChannelEncrypt : WfmBase
    {
        /// <summary>
        /// The catch in the combo handler is the only place this logger is used.
        /// </summary>
        static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        readonly GridParam m_Grid;
        /// <summary>
        /// Written in place of keys that are blank, "0" or not valid hex; its eight characters
        /// match the grid's MaxLength of 8 and the length 8 passed to Glob.ConvertBytesArray.
        /// </summary>
        public const string DEF_CODE = "FFFFFFFF"; 
        public WfmChannelEncrypt()
        {
            // Keeps StoreViews from writing while the form is being built; only the Shown handler
            // clears it.
            m_isAssign = true;
            InitializeComponent();

            //Grid
            m_Grid = new GridParam(panel1, new DataShownGridColumn[] { 
                new DataShownGridColumn("ID", string.Format(" {0} ",Glob.GetResString("UM_ID"))),
                new DataShownGridColumn(){		
				Name="Msg",
				Text=string.Format("                       {0}                         ",Glob.GetResString("UM_EncryptKey")),
				Editable=true
			}
                ,
            });
            m_Grid.ConstructGrid();
            m_Grid.AllowMultiSelect = false;
            // btnAdd_Click checks against this cap before it adds a row.
            m_Grid.MaxRowsCount = 16;
            m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
            m_Grid.ColumnPerCharWidth = 30;
            // Each edited key is checked as hex before anything is stored.
            m_Grid.CellValueChanged += new System.EventHandler<GridParamCellEventArgs>(m_Grid_CellValueChanged);

            Glob.Comb.ConstructCombox(cmbEncryptType, "EncryptType", false);
            // The handler is attached after ConstructCombox, so selection changes made while the
            // combo is filled do not reach it.
            cmbEncryptType.SelectedIndexChanged += new EventHandler(cmbEncryptType_SelectedIndexChanged);
            //Events
            JCommon.ViewMng.GetInstance().ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmChannelEncrypt_ViewElementChanged);
            this.Shown += new System.EventHandler(WfmChannelEncrypt_Shown);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            // DropDownList lets the user pick only listed items, so the selected value always
            // comes from the "EncryptType" list.
            cmbEncryptType.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        void cmbEncryptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // If TryParse fails, nIndex stays 0, so a missing or non-numeric value disables
                // the key grid just as "0" does; "1" enables it.
                int nIndex = 0;
                string strMode = Glob.Comb.GetSelectedValue(cmbEncryptType);
                int.TryParse(strMode, out nIndex);
                if (nIndex == 0)
                {
                    panel1.Enabled = false;
                }
                else
                {
                    panel1.Enabled = true;
                }
                // While m_isAssign is set, as during Shown, this call returns without writing, so
                // only the panel state changes.
                StoreViews();
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Clears the grid and adds one row per EncryptCodes slot, numbered from 1. It then selects
        /// the combo item that matches EncryptChannel.Enabled and signals m_ChEncrypt.
        /// </summary>
        void ConstructGridKeyValues()
        {
            SRadio rd = MainFrm.CurrRadio;
            string strCode = "";
            m_Grid.Clear();
            for (int i = 0; i < rd.EncryptChannel.EncryptCodes.Length; i++)
            {
                // The code bytes are turned into hex text, and every NUL character is removed.
                strCode = Glob.EncryptCodeBytesToHexString(rd.EncryptChannel.EncryptCodes[i].Code).Replace("\0", "");
                // A slot that reads as "" or "0" shows DEF_CODE, and longer text is cut to 8
                // characters, for example "0123456789" becomes "01234567".
                if (strCode.Trim() == "0" || string.IsNullOrEmpty(strCode))
                {
                    strCode = DEF_CODE;
                }
                else if (strCode.Length > 8)
                {
                    strCode = strCode.Substring(0, 8);
                }
                m_Grid.AddRow(new Param[]{
                    new Param() { ParamName="ID", ParamValue=(1+i).ToString(), EditType=CtrlStyle.CE_TextBox,ReadOnly=true},
                    new Param() { ParamName="Msg", ParamValue=strCode, EditType= CtrlStyle.CE_TextBox,ReadOnly=false,MaxLength=8},
                });
            }
            // Matches on the item's Value, so Enabled 1 selects the item whose value is "1".
            Glob.Comb.SetSelectedItem(cmbEncryptType, System.Windows.Forms.Components.ComboxUtil.ComboFieldType.Value, rd.EncryptChannel.Enabled.ToString());
            Glob.m_ChEncrypt.DoChange(null);
        }

        void m_LangMnt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmChannelEncrypt));
        }

        void m_Grid_CellValueChanged(object sender, GridParamCellEventArgs e)
        {
            uint nCode;
            // HexNumber accepts digits only, without a prefix: "1A2B" passes, but "0x1A", "G1" or
            // "" fail. A failed value is reset to DEF_CODE in both the param and the visible cell,
            // and the return skips StoreViews.
            if (uint.TryParse(e.ParaData.ParamValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out nCode) == false)
            {
                e.ParaData.ParamValue = DEF_CODE;
                e.GridCell.Value = DEF_CODE;
                return;
            }
            StoreViews();
        }

        void WfmChannelEncrypt_Shown(object sender, EventArgs e)
        {
            // The guard stays set while the grid loads. The handler is then called directly, so
            // the panel's enabled state follows the loaded value even when SetSelectedItem leaves
            // the index unchanged.
            m_isAssign = true;
            ConstructGridKeyValues();
            this.cmbEncryptType_SelectedIndexChanged(cmbEncryptType, EventArgs.Empty);
            m_isAssign = false;
        }

        void WfmChannelEncrypt_ViewElementChanged(object sender, JCommon.ViewElementChangedEventArgs e)
        {
            // The grid is rebuilt from the newly current radio.
            ConstructGridKeyValues();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (m_Grid.RowsCount == m_Grid.MaxRowsCount)
            {
                Glob.Print(Glob.GetString("UM_MaxPreMsg"));
                return ;
            }
            // The row count is read before the add, so with 3 rows the new ID is "4" and the
            // default text ends in "4". StoreViews stores that text as DEF_CODE unless it parses
            // as hex.
            m_Grid.AddRow(new Param[]{
                    new Param() { ParamName="ID", ParamValue=(1+m_Grid.RowsCount).ToString(), EditType= CtrlStyle.CE_TextBox,ReadOnly=true},
                    new Param() { ParamName="Msg", ParamValue= Glob.GetResString("UM_TextMsg")+(m_Grid.RowsCount+1), EditType=CtrlStyle.CE_TextBox,ReadOnly=false,MaxLength=20},
                });
            StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A row is deleted only in cell-select mode. The IDs are then renumbered, so deleting
            // row 2 of 4 turns IDs 1,3,4 into 1,2,3.
            if (m_Grid.SelectType == GridParam.GridSelectStyle.GridCellSelect)
            {
                m_Grid.DeleteRow(m_Grid.CurrentRowIndex);
                for (int i = 0; i < m_Grid.RowsCount; i++)
                {
                    Param p = m_Grid.GetCellData(i, 0);
                    p.ParamValue = (i+1).ToString ();
                    m_Grid.SetCellValue(i, 0, p);
                }
            }
            else
            {
                Glob.PrintMsg(Glob.GetString("WM_DoubClickSelTabRow"), false);
            }
            // This runs in both branches, so the slot of a deleted row is reset to DEF_CODE.
            StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }

        void StoreViews()
        {
            if (m_isAssign == false && JCommon.ViewMng.GetInstance().IsOnChanging == false)
            {
                SRadio rd = MainFrm.CurrRadio;                                
                byte val;
                // If TryParse fails, val stays 0 and Enabled is stored as 0.
                byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncryptType), out val);                
                rd.EncryptChannel.Enabled = val;
                // Row i writes EncryptCodes[i], so the number of rows must not exceed the number
                // of slots.
                for (int i = 0; i < m_Grid.RowsCount; i++)
                {
                    uint nCode;
                    Param pm = m_Grid.GetCellData(i, 1);
                    if (uint.TryParse(pm.ParamValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out nCode) == false)
                    {
                        pm.ParamValue = DEF_CODE;
                    }
                    // The key is stored as its ASCII characters, not as decoded hex: "1A2B3C4D"
                    // stores the character bytes '1','A','2',… with length 8.
                    rd.EncryptChannel.EncryptCodes[i].Code = Glob.ConvertBytesArray(System.Text.Encoding.ASCII.GetBytes(pm.ParamValue),8);
                }
                // Slots with no row, such as those left after a delete, are reset to DEF_CODE.
                for (int i = m_Grid.RowsCount; i < rd.EncryptChannel.EncryptCodes.Length; i++)
                {
                    rd.EncryptChannel.EncryptCodes[i].Code = Glob.ConvertBytesArray(System.Text.Encoding.ASCII.GetBytes(DEF_CODE),8);
                }
                MainFrm.CurrRadio = rd;
                for (int i = 0; i < rd.ZoneList.Zones.Length; i++)
                {
                    for (int j = 0; j < rd.ZoneList.Zones[i].Channels.Length; j++)
                    {
                        // Every digital channel with a nonzero number and a non-empty alias gets
                        // 255 in ChEncryptCode. Both indices are 1-based: ZoneNo 2 and ChannelNo 5
                        // set ZoneCodes[1].ChannelCode[4], so ZoneNo must be at least 1.
                        if (rd.ZoneList.Zones[i].Channels[j].GetChannelType() == ChannelType.Digit)
                        {
                            SDigitalChannel digchn = (SDigitalChannel)BytesConverter.BytesToStuct(rd.ZoneList.Zones[i].Channels[j].ChanDatas, typeof(SDigitalChannel));
                            if (digchn.ChannelNo != 0 && (!string.IsNullOrEmpty(digchn.ChannelAlias)))
                            {                                
                                rd.ChEncryptCode.ZoneCodes[rd.ZoneList.Zones[i].ZoneNo-1].ChannelCode[digchn.ChannelNo - 1] = 255;
                            }
                        }
                    }
                }
                // Listeners learn of the change only after the radio has been stored.
                Glob.m_ChEncrypt.DoChange(null);
            }
        }

        /// <summary>
        /// Both singleton subscriptions are removed, because the managers would otherwise keep
        /// calling into this form. A new delegate with the same target and method removes the one
        /// that was added.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Events
            JCommon.ViewMng.GetInstance().ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(WfmChannelEncrypt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<JCommon.ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
