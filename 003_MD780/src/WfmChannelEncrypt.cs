/*
 * Binds the current radio's channel encryption settings to a form: a combo box holds the
 * encryption type and a grid inside panel1 holds one hex key per row. The keys are loaded from
 * MainFrm.CurrRadio when the form is shown and rebuilt whenever the view element changes. Every
 * edit to the combo or a cell, and every add or delete, calls StoreViews, which writes the whole
 * grid and type back into the radio and then raises Glob.m_ChEncrypt.DoChange.
 */
using System;
using System.Windows.GridCtrl;
using System.Windows.Forms;
using JCommon;
using ZENTANIX.Dal;
using System.Text;
using System.Globalization;

namespace ZENTANIX
{
    public partial class WfmChannelEncrypt : WfmBase
    {
        /// <summary>
        /// Default eight-hex-digit key, used for blank rows, for rows past the grid's end and for
        /// any cell that does not parse as hex.
        /// </summary>
        const string DEF_CODE = "FFFFFFFF";
        private GridParam m_Grid;

        public WfmChannelEncrypt()
        {
            // Stays true while the form is being built; the Shown handler clears it before loading
            // data.
            m_isAssign = true;
            InitializeComponent();
            
            // The grid has two columns: a read-only row number "ID" and an editable key column
            // "Msg". The padded header strings set the widths of the columns.
            m_Grid = new GridParam(panel1, new DataShownGridColumn[]{new DataShownGridColumn("ID", 
                string.Format(" {0} ", Glob.GetResString("UM_ID"))),
            new DataShownGridColumn(){Name = "Msg",Text  =string.Format("                       {0}                         ", 
                Glob.GetResString("UM_EncryptKey")), Editable = true}
            });
            m_Grid.ConstructGrid();

            m_Grid.AllowMultiSelect = false;
            // Caps the grid at 16 keys; btnAdd_Click checks this limit before adding a row.
            m_Grid.MaxRowsCount = 16u;
            m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
            m_Grid.ColumnPerCharWidth = 30;
            m_Grid.CellValueChanged += new EventHandler<GridParamCellEventArgs>(m_Grid_CellValueChanged);

            Glob.Comb.ConstructCombox(cmbEncryptType,"EncryptType", false);
            cmbEncryptType.SelectedIndexChanged += new EventHandler(cmbEncryptType_SelectedIndexChanged);
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmDmrMsg_ViewElementChanged);
            this.Shown += new EventHandler(WfmDmrMsg_Shown);
            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);

            cmbEncryptType.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// An unparsable selection leaves id at 0, so it counts the same as type 0 and disables the
        /// key grid. The new type is stored right away.
        /// </summary>
        void cmbEncryptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id = 0;
            string value = Glob.Comb.GetSelectedValue(cmbEncryptType);
            int.TryParse(value, out id);
            if (id == 0)
            {
                panel1.Enabled = false;
            }
            else
            {
                panel1.Enabled = true;
            }
            StoreViews();
        }

        /// <summary>
        /// Adds one row per radio key slot. A code whose hex text trims to "0" is shown as
        /// DEF_CODE. Row IDs start at 1.
        /// </summary>
        private void ConstructGridKeyValues()
        {
            SRadio radio = MainFrm.CurrRadio;
            string value = "";
            for (int i = 0; i < radio.EncryptChannel.EncryptCodes.Length; i++)
            {
                value = Glob.EncryptCodeBytesToHexString(radio.EncryptChannel.EncryptCodes[i].Code);
                if (value.Trim() == "0")
                {
                    value = DEF_CODE;
                }
                this.m_Grid.AddRow(new Param[]{ 
                        new Param(){ParamName = "ID", ParamValue =(1 +i).ToString(), EditType = CtrlStyle.GTComb, ReadOnly = true},
                        new Param(){ParamName = "Msg", ParamValue = value,EditType = CtrlStyle.GTComb, ReadOnly = false, MaxLength = 8},
                    });
            }
        }

        void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmChannelEncrypt));
        }

        void m_Grid_CellValueChanged(object sender, GridParamCellEventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// Clears the assign flag and fills the grid, then runs the combo handler by hand. This
        /// sets whether panel1 is enabled and writes the loaded state back to the radio.
        /// </summary>
        void WfmDmrMsg_Shown(object sender, EventArgs e)
        {
            m_isAssign = false;
            ConstructGridKeyValues();
            cmbEncryptType_SelectedIndexChanged(cmbEncryptType, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads the grid from the current radio; any exception during the rebuild is ignored.
        /// </summary>
        void WfmDmrMsg_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            try
            {
                this.m_Grid.Clear();
                ConstructGridKeyValues();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Add code
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Refuses a seventeenth row once RowsCount reaches the 16-row MaxRowsCount.
            if (this.m_Grid.RowsCount == this.m_Grid.MaxRowsCount)
            {
                Glob.Print(Glob.GetString("UM_MaxPreMsg"));
                return;
            }
            this.m_Grid.AddRow(new Param[]{ 
                        new Param(){ParamName = "ID", ParamValue = (1 +this.m_Grid.RowsCount).ToString(), EditType = CtrlStyle.GTComb, ReadOnly = true},
                        new Param(){ParamName = "Msg", ParamValue = Glob.GetResString("UM_TextMsg")
                            + (this.m_Grid.RowsCount+1),EditType = CtrlStyle.GTComb, ReadOnly = false, MaxLength = 20},
                    });
            StoreViews();
            Glob.ShowHelp("NOTEBOOK2");
        }

        /// <summary>
        /// Delete code
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Works only when a whole row is selected. After the delete, the ID column is
            // renumbered from 1, so deleting row 2 of 4 leaves IDs 1, 2, 3.
            if (this.m_Grid.SelectType == GridParam.GridSelectStyle.Row_Select)
            {
                this.m_Grid.DeleteRow(this.m_Grid.CurrentRowIndex);
                for (int i = 0; i < this.m_Grid.RowsCount; i++)
                {
                    Param p = this.m_Grid.GetCellData(i, 0);
                    p.ParamValue = (i + 1).ToString();
                    this.m_Grid.SetCellValue(i, 0, p);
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
        /// Copies the type into EncryptChannel.Enabled; byte.TryParse stores 0 for text that is not
        /// a number from 0 to 255. Grid row i goes to EncryptCodes[i].
        /// </summary>
        private void StoreViews()
        {
            SRadio radio = MainFrm.CurrRadio;
            byte b = 0;
            byte.TryParse(Glob.Comb.GetSelectedValue(cmbEncryptType), out b);
            radio.EncryptChannel.Enabled = b;
            uint val;
            for (int i = 0; i < this.m_Grid.RowsCount; i++)
            {
                Param param = this.m_Grid.GetCellData(i, 1);

                // Hex parse into a uint: "12AB" is kept, while "12G4", blank text, or more than
                // eight hex digits (overflow) are replaced by DEF_CODE.
                if (!uint.TryParse(param.ParamValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out val))
                {
                    param.ParamValue = DEF_CODE;
                }
                radio.EncryptChannel.EncryptCodes[i].Code = Glob.ConvertBytesArray(Glob.EncrypCodeStringToBytes(param.ParamValue), 8);

            }
            // Slots beyond the grid's row count are reset to DEF_CODE, so deleted rows do not keep
            // their old keys.
            for (int i = (int)this.m_Grid.RowsCount; i < radio.EncryptChannel.EncryptCodes.Length; i++)
            {
                radio.EncryptChannel.EncryptCodes[i].Code = Glob.ConvertBytesArray(Glob.EncrypCodeStringToBytes(DEF_CODE), 8);
            }
            MainFrm.CurrRadio = radio;
            Glob.m_ChEncrypt.DoChange(null);
        }

        protected override void Dispose(bool disposing)
        {
            // Detaches from ViewMng and releases this form's entry in MainFrm before disposing the
            // designer components.
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(WfmDmrMsg_ViewElementChanged);
            MainFrm.ReleaseObj(Name);
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
