/*
 * Edits a radio's button-key assignments and a grid of up to five one-touch-call rows, reading
 * from and writing back to MainFrm.CurrRadio. The constructor fills the key combos, builds the
 * grid and subscribes to view, contact, message, DTMF-code and language change events. Loading
 * runs through WfmBtnSet_ViewElementChanged, which pushes SRadio values into the controls and then
 * clears m_isAssign. After that, control and cell edits call StoreViews, which reads every control
 * back into the radio. Contact, message and DTMF changes only re-register the grid's combo lists.
 * A language change rebuilds the whole grid and reloads it, and Dispose removes every subscription
 * the constructor added.
 */
using System;
using System.Windows.GridCtrl;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Components;
using ZENTANIX.Dal;
using JCommon;

namespace ZENTANIX
{
    /// <summary>
    /// 按键设置界面
    /// </summary>
    public class WfmBtnSet : WfmBase
    {
        /// <summary>
        /// Grid column indexes. Column 0 is the ID label and column 1 the call mode; the mode
        /// column is addressed by the literal 1 throughout. The order must match the column array
        /// in InitializeGrid and the cell reads in StoreViews.
        /// </summary>
        const int COL_CALL = 2;//call
        const int COL_CALLTYPE = 3;//calltype
        const int COL_CALLMSG = 4;//callmsg

        /// <summary>
        /// Replaced by each InitializeGrid call, so any combo data source registered on an older
        /// instance is lost; InitializeGrid therefore re-registers every list itself.
        /// </summary>
        GridParam m_Grid;

        public WfmBtnSet()
        {
            // Set before any control is filled so that SelectedIndexChanged events raised during
            // setup return early in StoreViews instead of writing half-loaded values back to the
            // radio; it is cleared only at the end of WfmBtnSet_ViewElementChanged.
            m_isAssign = true;
            InitializeComponent();

            //初始化comb数据源
            Glob.Comb.ConstructCombox(this.cmbBlackLong, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbBlackShort, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbBlueLong, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbBlueShort, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbP1Long, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbP1Short, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbP2Long, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbP2Short, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbYellowLong, "BtnKeySet", false);
            Glob.Comb.ConstructCombox(this.cmbYellowShort, "BtnKeySet", false);
            // Must run before the first load, because loading selects cmbLongBtnTime by a key that
            // only exists once this list is bound.
            InitCtrlBtnLongTime();

            // With no argument the grid's combo structure comes from the en-US XML file until a
            // language change supplies another name.
            InitializeGrid();

            // This handler and the ones below cast or use e.Element; WfmBtnSet_ViewElementChanged
            // requires it to be an SRadio.
            ViewMng.GetInstance().ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(WfmBtnSet_ViewElementChanged);

            this.Shown += new EventHandler(WfmBtnSet_Shown);

            Glob.m_MsgMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_MsgMnt_ViewElementChanged);

            Glob.m_DigCallMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);

            // Analog and digital contact changes share one handler because both only rebuild the
            // AllCalls list, which SetCalls reads from the radio's ContactList.
            Glob.m_AnaCallMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);

            Glob.m_DTMFCodeMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_DTMFCodeMnt_ViewElementChanged);

            Glob.m_LangMnt.ViewElementChanged += new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
        }

        /// <summary>
        /// Applies the new language to the form's resources, refreshes the ten key combos, then
        /// rebuilds the grid with the matching combo XML. Because the rebuilt grid starts empty, it
        /// reloads everything from MainFrm.CurrRadio at the end.
        /// </summary>
        private void m_LangMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            ChangLanguage.SetLang(e.Element.ToString(), this, typeof(WfmBtnSet));

            // 更新界面语言
            ComboBox[] combos = new ComboBox[] { 
                this.cmbBlackLong, 
                this.cmbBlackShort, 
                this.cmbBlueLong,
                this.cmbBlueShort,
                this.cmbP1Long,
                this.cmbP1Short,
                this.cmbP2Long,
                this.cmbP2Short,
                this.cmbYellowLong,
                this.cmbYellowShort
            };
            // Parallel arrays: the n-th combo is refreshed from the n-th list name, so both arrays
            // must keep the same length and order.
            Glob.UpdateCombobox(combos, new string[]{
                "BtnKeySet",
                "BtnKeySet",
                "BtnKeySet",
                "BtnKeySet",
                "BtnKeySet",
                "BtnKeySet",
                "BtnKeySet",
                "BtnKeySet",
                "BtnKeySet",
                "BtnKeySet"
            });

            // The element's string form serves both as the language passed to SetLang and as the
            // suffix of the combo XML file name.
            InitializeGrid(e.Element.ToString());

            // The element from the language event is not a radio, so the reload builds its own
            // event args around MainFrm.CurrRadio.
            WfmBtnSet_ViewElementChanged(this,new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        /// <summary>
        /// Clears the host panel, creates a fresh GridParam, registers the AllCalls, CallMsgs and
        /// DTMFCodes lists, and only then constructs the grid. Calling ConstructGrid before the
        /// lists are registered would leave the combo cells without sources.
        /// </summary>
        private void InitializeGrid(string obj = null)
        {
            // 清空控件
            this.plOneTouchCall.Controls.Clear();

            //初始化Grid列表
            var cols = new DataShownGridColumn[]
            {
               new DataShownGridColumn("ID",Glob.GetString("GR_ID")),
               new DataShownGridColumn{ Name = "Msg",Text = Glob.GetString("GR_Mode"), Editable = true },
               new DataShownGridColumn{ Name = "Msg",Text = Glob.GetString("GR_Call"), Editable = true },
               new DataShownGridColumn{ Name = "Msg",Text = Glob.GetString("GR_CallType"), Editable = true },
               new DataShownGridColumn{ Name = "Msg",Text = Glob.GetString("GR_CallMsg"), Editable = true }
            };
            // The five columns map onto COL_CALL, COL_CALLTYPE and COL_CALLMSG plus the literal 1
            // for mode; adding or reordering columns shifts every index used in this class.
            m_Grid = new GridParam(plOneTouchCall, cols);

            this.SetCalls();
            this.SetMsgs();
            this.SetDTMFCodes();
            this.SetDTMFLists();

            m_Grid.ConstructGrid();

            m_Grid.AllowMultiSelect = false;
            // Five rows matches the cap of five applied in the load loop.
            m_Grid.MaxRowsCount = (uint)5;
            m_Grid.SelectMode = DataGridViewSelectionMode.RowHeaderSelect;
            // After this, the combo structures are loaded from Comb_<name>.xml in the startup
            // folder. A null obj gives Comb_en-US.xml, and obj "zh-CN" would give Comb_zh-CN.xml.
            m_Grid.ColumnPerCharWidth = 30;//字符宽

            //从XML文件加载下拉框结构
            m_Grid.CmbUtil = new ComboxUtil(Application.StartupPath + 
                string.Format(@"\Comb_{0}.xml",obj == null?
                "en-US"
                :obj));
            // Subscribed on every rebuild; the handler reshapes dependent cells and then stores.
            m_Grid.CellValueChanged += new EventHandler<GridParamCellEventArgs>(m_Grid_CellValueChanged);
        }

        private void m_DTMFCodeMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            this.SetDTMFCodes();
        }

        private void m_DigCallMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            this.SetCalls();
        }

        private void m_MsgMnt_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            this.SetMsgs();
        }

        /// <summary>
        /// grid常规模式与dtmf模式切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_Grid_CellValueChanged(object sender, GridParamCellEventArgs e)
        {
            // Changing the mode cell reshapes the row. Mode "1" unlocks Call and CallType with the
            // OneTouCallType list, and makes CallMsg editable with the CallMsgs list only when
            // CallType is "2". Mode "2" locks Call and switches CallType to DTMFList and CallMsg
            // to DTMFCodes. Any other mode locks all three and leaves their values as they are.
            if (1 == e.GridCell.ColumnIndex)
            {
                if ("1" == e.ParaData.ParamValue)
                {
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALL, true);
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLTYPE, true);

                    // Only the combo list name changes; the stored value stays, and SetCellValue
                    // writes the cell back with the new list.
                    var ct = m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLTYPE);
                    ct.ComboxName = "OneTouCallType";
                    m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLTYPE, ct);
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, "2" == ct.ParamValue);
                    if (ct.ParamValue == "2")
                    {
                        var msg = m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLMSG);
                        msg.ComboxName = "CallMsgs";
                        m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLMSG, msg);
                    }
                }
                else if ("2" == e.ParaData.ParamValue)
                {
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALL, false);
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLTYPE, true);
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, true);

                    var ct = m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLTYPE);
                    ct.ComboxName = "DTMFList";
                    m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLTYPE, ct);

                    var msg = m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLMSG);
                    msg.ComboxName = "DTMFCodes";
                    m_Grid.SetCellValue(e.GridCell.RowIndex,COL_CALLMSG,msg);
                }
                else
                {
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALL, false);
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLTYPE, false);
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, false);
                }
            }
            else if (3 == e.GridCell.ColumnIndex)
            {
                var mode = m_Grid.GetCellData(e.GridCell.RowIndex, 1);
                if (mode.ParamValue == "1")
                {
                    if (e.ParaData.ParamValue == "2")
                    {
                        var msg = m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLMSG);
                        msg.ComboxName = "CallMsgs";
                        m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLMSG, msg);
                    }

                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, e.ParaData.ParamValue == "2");
                }
                else
                {
                    var msg = m_Grid.GetCellData(e.GridCell.RowIndex, COL_CALLMSG);
                    msg.ComboxName = "DTMFCodes";
                    m_Grid.SetCellValue(e.GridCell.RowIndex, COL_CALLMSG, msg);
                    m_Grid.SetCellEditable(e.GridCell.RowIndex, COL_CALLMSG, true);
                }
            }

            // Runs after every cell edit, including changes to Call and CallMsg that need no
            // reshaping.
            StoreViews();
        }

        /// <summary>
        /// Builds the AllCalls list: a leading "None" item with value "0", then contacts in array
        /// order. Each item's value is the contact's CttIndex, not its array position. The scan
        /// stops at the first entry whose CallType or CttIndex is 0, so later contacts never
        /// appear. For example, CttIndex 3, 7 and then an empty entry give items 0, 3 and 7.
        /// </summary>
        private void SetCalls()
        {
            List<ComboxItem> lstCalls = new List<ComboxItem>
            {
                new ComboxItem("0","None")
            };

            var radio = MainFrm.CurrRadio;

            for (int i = 0; i < radio.ContactList.Length; i++)
            {
                if (radio.ContactList[i].CallType == 0 || radio.ContactList[i].CttIndex == 0)
                {
                    break;
                }

                lstCalls.Add(new ComboxItem(
                    radio.ContactList[i].CttIndex.ToString(),
                    radio.ContactList[i].ContactName));
            }

            m_Grid.RegisterComboBoxDataSource("AllCalls", lstCalls);
        }

        private void SetDTMFLists()
        {
        }

        /// <summary>
        /// 初始化按键长按时长combobox
        /// </summary>
        private void InitCtrlBtnLongTime()
        {
            // Offers 32 long-press choices whose key is the index and whose text is half of it to
            // one decimal place. Key "3" shows 1.5 and key "31" shows 15.5. The stored byte is the
            // key, not the seconds, and the decimal separator follows the current culture.
            List<System.Collections.DictionaryEntry> lst = new List<System.Collections.DictionaryEntry>();

            var radio = MainFrm.CurrRadio;

            for (int i = 0; i <= 31; i++)
            {
                lst.Add(new System.Collections.DictionaryEntry(i.ToString(), (i * 0.5f).ToString("f1")));
            }

            cmbLongBtnTime.DataSource = lst;
            cmbLongBtnTime.ValueMember = "key";
            cmbLongBtnTime.DisplayMember = "value";
        }

        /// <summary>
        /// Values are 1-based positions in DTMFCodeDiagram, and the text is the localized WM_Code
        /// label plus that number. The scan stops at the first empty code. With codes at positions
        /// 0 and 1 filled and position 2 empty, the list is None(0), code 1(1), code 2(2).
        /// </summary>
        private void SetDTMFCodes()
        {
            List<ComboxItem> lstCodes = new List<ComboxItem>();
            lstCodes.Add(new ComboxItem("0", "None"));

            var radio = MainFrm.CurrRadio;

            for (int i = 0; i < radio.DTMFCodeDiagram.Length; i++)
            {
                if (radio.DTMFCodeDiagram[i].Length == 0)
                {
                    break;
                }

                lstCodes.Add(new ComboxItem(
                    (i + 1).ToString(),
                    Glob.GetString("WM_Code") + (i + 1)));
            }

            m_Grid.RegisterComboBoxDataSource("DTMFCodes", lstCodes);
        }

        /// <summary>
        /// Same pattern as SetDTMFCodes: values are 1-based message positions, "0" means none, and
        /// the first null or empty message ends the list.
        /// </summary>
        private void SetMsgs()
        {
            List<ComboxItem> lstMsg = new List<ComboxItem>
            {
                new ComboxItem("0","None")
            };

            var radio = MainFrm.CurrRadio;
            for (int i = 0; i < radio.DMR.Messages.Length; i++)
            {
                if (string.IsNullOrEmpty(radio.DMR.Messages[i].Msg))
                {
                    break;
                }

                lstMsg.Add(new ComboxItem(
                    (i + 1).ToString(),
                    radio.DMR.Messages[i].Msg));
            }

            m_Grid.RegisterComboBoxDataSource("CallMsgs", lstMsg);
        }

        /// <summary>
        /// Shown triggers the first load, after which m_isAssign is cleared and edits start to be
        /// stored.
        /// </summary>
        private void WfmBtnSet_Shown(object sender, EventArgs e)
        {
            WfmBtnSet_ViewElementChanged(this, new ViewElementChangedEventArgs(MainFrm.CurrRadio));
        }

        /// <summary>
        /// Selects each key combo by the stored byte as an index key, then clears the grid and adds
        /// one row per one-touch entry. Each row is locked in the same way m_Grid_CellValueChanged
        /// would lock it for that mode, so a loaded row and an edited row behave alike.
        /// </summary>
        private void WfmBtnSet_ViewElementChanged(object sender, ViewElementChangedEventArgs e)
        {
            SRadio radioInfo = (SRadio)e.Element;

            //设置comb选中项
            Glob.Comb.SetSelectedItem(this.cmbLongBtnTime, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnLongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBlackLong, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnBlackLongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBlackShort, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnBlackShortTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBlueLong, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnBlueLongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbBlueShort, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnBlueShortTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbP1Long, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnP1LongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbP1Short, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnP1ShortTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbP2Long, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnP2LongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbP2Short, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnP2ShortTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbYellowLong, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnYellowLongTime.ToString());
            Glob.Comb.SetSelectedItem(this.cmbYellowShort, ComboxUtil.ComboFieldType.IndexField, radioInfo.ButtonKey.BtnYellowShortTime.ToString());
            // Without clearing, each reload would append rows after the existing ones.
            m_Grid.Clear();
            for (int i = 0; i < radioInfo.OneTouchCall.Length; i++)
            {
                // Only the first five entries are shown; the array may hold more because
                // StoreViews can pad it to six.
                if (i == 5)
                {
                    break;
                }

                var oneTouch = radioInfo.OneTouchCall[i];

                // Mode 0: only the mode cell is editable, so the user must pick a mode before the
                // other cells unlock.
                if (oneTouch.CallMode == 0)
                {
                    m_Grid.AddRow(new Param[] { 
                        new Param{ParamName="ID",ParamValue=(1+m_Grid.RowsCount).ToString(),EditType = CtrlStyle.Label, ReadOnly = true},
                        new Param{ParamName="OneTouCallMode",ParamValue=oneTouch.CallMode.ToString(), EditType = CtrlStyle.Comb, ComboxName = "OneTouCallMode", ReadOnly = false},
                        new Param{
                            ParamName="Call", 
                            ParamValue = oneTouch.Call.ToString(),
                            ComboxName = "AllCalls",
                            EditType = CtrlStyle.Comb,
                            ReadOnly = true
                        },
                        new Param{
                            ParamName="CallType", 
                            ParamValue = oneTouch.CallType.ToString(),
                            ComboxName = "OneTouCallType",
                            EditType = CtrlStyle.Comb, 
                            ReadOnly = true
                        },
                        new Param{
                            ParamName="CallMsg",
                            ParamValue = oneTouch.CallMessage.ToString(),
                            EditType = CtrlStyle.Comb, 
                            ComboxName = "CallMsgs", 
                            ReadOnly = true 
                        }
                     });
                }
                else if (1 == oneTouch.CallMode)
                {
                    // bCall and bCallType are assigned but not read; only bCallMsg affects the
                    // row, and CallMsg is editable just for CallType 2.
                    bool bCall, bCallType, bCallMsg;
                    bCall = bCallType = true;
                    if (2 == oneTouch.CallType)
                    {
                        bCallMsg = true;
                    }
                    else
                    {
                        bCallMsg = false;
                    }

                    m_Grid.AddRow(new Param[] { 
                        new Param{ParamName="ID",ParamValue=(1+m_Grid.RowsCount).ToString(),EditType = CtrlStyle.Label, ReadOnly = true},
                        new Param{ParamName="OneTouCallMode",ParamValue=oneTouch.CallMode.ToString(), EditType = CtrlStyle.Comb, ComboxName = "OneTouCallMode", ReadOnly = false},
                        new Param{
                            ParamName="Call", 
                            ParamValue = oneTouch.Call.ToString(),
                            ComboxName = "AllCalls",
                            EditType = CtrlStyle.Comb,
                            ReadOnly = false
                        },
                        new Param{
                            ParamName="CallType", 
                            ParamValue = oneTouch.CallType.ToString(),
                            ComboxName = "OneTouCallType",
                            EditType = CtrlStyle.Comb, 
                            ReadOnly = false
                        },
                        new Param{
                            ParamName="CallMsg",
                            ParamValue = oneTouch.CallMessage.ToString(),
                            EditType = CtrlStyle.Comb, 
                            ComboxName = "CallMsgs", 
                            ReadOnly = !bCallMsg 
                        }
                     });
                }
                else //DTMF
                {
                    // Every mode other than 0 and 1 is loaded as DTMF. Call is locked, and
                    // CallType and CallMsg use the DTMFList and DTMFCodes lists.
                    bool bCall, bCallType, bCallMsg;
                    bCall = false;
                    bCallMsg = bCallType = true;

                    m_Grid.AddRow(new Param[] { 
                        new Param{ParamName="ID",ParamValue=(1+m_Grid.RowsCount).ToString(),EditType = CtrlStyle.Label, ReadOnly = true},
                        new Param{ParamName="OneTouCallMode",ParamValue=oneTouch.CallMode.ToString(), EditType = CtrlStyle.Comb, ComboxName = "OneTouCallMode", ReadOnly = false},
                        new Param{
                            ParamName="Call", 
                            ParamValue = oneTouch.Call.ToString(),
                            ComboxName = "AllCalls",
                            EditType = CtrlStyle.Comb,
                            ReadOnly = !bCall
                        },
                        new Param{
                            ParamName="CallType", 
                            ParamValue = oneTouch.CallType.ToString(),
                            ComboxName = "DTMFList",
                            EditType = CtrlStyle.Comb, 
                            ReadOnly = !bCallType
                        },
                        new Param{
                            ParamName="CallMsg",
                            ParamValue = oneTouch.CallMessage.ToString(),
                            EditType = CtrlStyle.Comb, 
                            ComboxName = "DTMFCodes", 
                            ReadOnly = !bCallMsg 
                        }
                     });
                }
            }

            // Only from here on do control events write back through StoreViews.
            m_isAssign = false; 
        }

        /// <summary>
        /// Copies every control and grid cell into the current radio and assigns it back to
        /// MainFrm.CurrRadio. It returns early while loading or while the view manager reports a
        /// change in progress.
        /// </summary>
        private void StoreViews()
        {
            //查看数据是否有变更，如无变更不保存
            if (m_isAssign == true || JCommon.ViewMng.GetInstance().IsOnChanging)
                return;

            // Reused for every parse. byte.TryParse leaves 0 on failure, so a null, empty or
            // out-of-range value such as "300" is stored as 0.
            byte bv = 0;

            SRadio radioInfo = MainFrm.CurrRadio;

            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbLongBtnTime), out bv);
            radioInfo.ButtonKey.BtnLongTime = bv;
            
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBlackLong), out bv);
            radioInfo.ButtonKey.BtnBlackLongTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBlackShort), out bv);
            radioInfo.ButtonKey.BtnBlackShortTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBlueLong), out bv);
            radioInfo.ButtonKey.BtnBlueLongTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbBlueShort), out bv);
            radioInfo.ButtonKey.BtnBlueShortTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbP1Long), out bv);
            radioInfo.ButtonKey.BtnP1LongTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbP1Short), out bv);
            radioInfo.ButtonKey.BtnP1ShortTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbP2Long), out bv);
            radioInfo.ButtonKey.BtnP2LongTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbP2Short), out bv);
            radioInfo.ButtonKey.BtnP2ShortTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbYellowLong), out bv);
            radioInfo.ButtonKey.BtnYellowLongTime = bv;
            byte.TryParse(Glob.Comb.GetSelectedValue(this.cmbYellowShort), out bv);
            radioInfo.ButtonKey.BtnYellowShortTime = bv;

            // Grid rows are rebuilt into fresh SOneTouchCall entries in row order, reading columns
            // 1 to 4 as mode, call, call type and message.
            List<SOneTouchCall> lstOneTouch = new List<SOneTouchCall>();
            for (int i = 0; i < m_Grid.RowsCount; i++)
            {
                SOneTouchCall oneTouch = new SOneTouchCall(null);
                //OneTouchMode
                byte.TryParse(m_Grid.GetCellData(i, 1).ParamValue, out bv);
                oneTouch.CallMode = bv;

                //CALL
                byte.TryParse(m_Grid.GetCellData(i, 2).ParamValue, out bv);
                oneTouch.Call = bv;

                //CallType
                byte.TryParse(m_Grid.GetCellData(i, 3).ParamValue, out bv);
                oneTouch.CallType = bv;

                //CallMsg
                byte.TryParse(m_Grid.GetCellData(i, 4).ParamValue, out bv);
                oneTouch.CallMessage = bv;
                lstOneTouch.Add(oneTouch);
            }

            // A full grid of five rows gains a sixth default entry, so the stored array has six
            // elements. Any other row count is stored unpadded, and the load loop never shows the
            // sixth.
            if (lstOneTouch.Count == 5)
            {
                lstOneTouch.Add(new SOneTouchCall(null));
            }
            radioInfo.OneTouchCall = lstOneTouch.ToArray();
            MainFrm.CurrRadio = radioInfo;
        }

        /// <summary>
        /// All eleven combos in the designer code route SelectedIndexChanged here.
        /// </summary>
        private void BtnKeySelectedIndexChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        private void nupdLongBtnTime_ValueChanged(object sender, EventArgs e)
        {
            StoreViews();
        }

        /// <summary>
        /// 帮助文档呼叫
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocRequiredOccured(object sender, MouseEventArgs e)
        {
            // Maps the clicked combo to a help topic key. A sender that matches none of them
            // leaves the key empty before ShowHelp is called.
            string strkey = "";

            if (sender == this.cmbLongBtnTime)
            {
                strkey = "KEEPONTIME";
            }
            else if (sender == this.cmbBlackLong)
            {
                strkey = "BLACKLONG";
            }
            else if (sender == this.cmbBlackShort)
            {
                strkey = "BLACKSHORT";
            }
            else if (sender == this.cmbBlueLong)
            {
                strkey = "ORANGELONG";
            }
            else if (sender == this.cmbBlueShort)
            {
                strkey = "ORANGESHORT";
            }
            else if (sender == this.cmbP1Long)
            {
                strkey = "P1LONG";
            }
            else if (sender == this.cmbP1Short)
            {
                strkey = "P1SHORT";
            }
            else if (sender == this.cmbP2Long)
            {
                strkey = "P2LONG";
            }
            else if (sender == this.cmbP2Short)
            {
                strkey = "P2SHORT";
            }
            else if (sender == this.cmbYellowLong)
            {
                strkey = "ORANGELONG";
            }
            else if (sender == this.cmbYellowShort)
            {
                strkey = "ORANGESHORT";
            }

            Glob.ShowHelp(strkey);
        }

        /// <summary>
        /// Each removal must mirror a subscription in the constructor, including the analog contact
        /// manager sharing m_DigCallMnt_ViewElementChanged. Otherwise these long-lived managers
        /// keep calling into a disposed form. Removing a newly created delegate works because
        /// delegates compare equal by target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ViewMng.GetInstance().ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(WfmBtnSet_ViewElementChanged);
            Glob.m_MsgMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_MsgMnt_ViewElementChanged);
            Glob.m_DigCallMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);
            Glob.m_AnaCallMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_DigCallMnt_ViewElementChanged);
            Glob.m_DTMFCodeMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_DTMFCodeMnt_ViewElementChanged);
            Glob.m_LangMnt.ViewElementChanged -= new EventHandler<ViewElementChangedEventArgs>(m_LangMnt_ViewElementChanged);
            MainFrm.ReleaseObj(this.Name);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WfmBtnSet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbBlackLong = new System.Windows.Forms.ComboBox();
            this.cmbBlueLong = new System.Windows.Forms.ComboBox();
            this.cmbYellowLong = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbP1Long = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbP2Long = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbYellowShort = new System.Windows.Forms.ComboBox();
            this.cmbBlueShort = new System.Windows.Forms.ComboBox();
            this.cmbBlackShort = new System.Windows.Forms.ComboBox();
            this.cmbP1Short = new System.Windows.Forms.ComboBox();
            this.cmbP2Short = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.plOneTouchCall = new System.Windows.Forms.Panel();
            this.cmbLongBtnTime = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmbBlackLong
            // 
            resources.ApplyResources(this.cmbBlackLong, "cmbBlackLong");
            this.cmbBlackLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlackLong.FormattingEnabled = true;
            this.cmbBlackLong.Name = "cmbBlackLong";
            this.cmbBlackLong.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbBlackLong.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbBlueLong
            // 
            resources.ApplyResources(this.cmbBlueLong, "cmbBlueLong");
            this.cmbBlueLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlueLong.FormattingEnabled = true;
            this.cmbBlueLong.Name = "cmbBlueLong";
            this.cmbBlueLong.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbBlueLong.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbYellowLong
            // 
            resources.ApplyResources(this.cmbYellowLong, "cmbYellowLong");
            this.cmbYellowLong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYellowLong.FormattingEnabled = true;
            this.cmbYellowLong.Name = "cmbYellowLong";
            this.cmbYellowLong.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbYellowLong.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.DimGray;
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Name = "label19";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbP1Long
            // 
            resources.ApplyResources(this.cmbP1Long, "cmbP1Long");
            this.cmbP1Long.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP1Long.FormattingEnabled = true;
            this.cmbP1Long.Name = "cmbP1Long";
            this.cmbP1Long.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbP1Long.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbP2Long
            // 
            resources.ApplyResources(this.cmbP2Long, "cmbP2Long");
            this.cmbP2Long.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP2Long.FormattingEnabled = true;
            this.cmbP2Long.Name = "cmbP2Long";
            this.cmbP2Long.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbP2Long.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmbYellowShort
            // 
            resources.ApplyResources(this.cmbYellowShort, "cmbYellowShort");
            this.cmbYellowShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYellowShort.FormattingEnabled = true;
            this.cmbYellowShort.Name = "cmbYellowShort";
            this.cmbYellowShort.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbYellowShort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbBlueShort
            // 
            resources.ApplyResources(this.cmbBlueShort, "cmbBlueShort");
            this.cmbBlueShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlueShort.FormattingEnabled = true;
            this.cmbBlueShort.Name = "cmbBlueShort";
            this.cmbBlueShort.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbBlueShort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbBlackShort
            // 
            resources.ApplyResources(this.cmbBlackShort, "cmbBlackShort");
            this.cmbBlackShort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlackShort.FormattingEnabled = true;
            this.cmbBlackShort.Name = "cmbBlackShort";
            this.cmbBlackShort.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbBlackShort.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbP1Short
            // 
            resources.ApplyResources(this.cmbP1Short, "cmbP1Short");
            this.cmbP1Short.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP1Short.FormattingEnabled = true;
            this.cmbP1Short.Name = "cmbP1Short";
            this.cmbP1Short.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbP1Short.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // cmbP2Short
            // 
            resources.ApplyResources(this.cmbP2Short, "cmbP2Short");
            this.cmbP2Short.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbP2Short.FormattingEnabled = true;
            this.cmbP2Short.Name = "cmbP2Short";
            this.cmbP2Short.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbP2Short.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.cmbP2Short);
            this.groupBox2.Controls.Add(this.cmbP2Long);
            this.groupBox2.Controls.Add(this.cmbP1Short);
            this.groupBox2.Controls.Add(this.cmbP1Long);
            this.groupBox2.Controls.Add(this.cmbBlackShort);
            this.groupBox2.Controls.Add(this.cmbBlackLong);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbBlueShort);
            this.groupBox2.Controls.Add(this.cmbBlueLong);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cmbYellowShort);
            this.groupBox2.Controls.Add(this.cmbYellowLong);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.plOneTouchCall);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // plOneTouchCall
            // 
            resources.ApplyResources(this.plOneTouchCall, "plOneTouchCall");
            this.plOneTouchCall.Name = "plOneTouchCall";
            // 
            // cmbLongBtnTime
            // 
            resources.ApplyResources(this.cmbLongBtnTime, "cmbLongBtnTime");
            this.cmbLongBtnTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLongBtnTime.FormattingEnabled = true;
            this.cmbLongBtnTime.Name = "cmbLongBtnTime";
            this.cmbLongBtnTime.SelectedIndexChanged += new System.EventHandler(this.BtnKeySelectedIndexChanged);
            this.cmbLongBtnTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DocRequiredOccured);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbLongBtnTime);
            this.Name = "WfmBtnSet";
            this.ShowIcon = false;
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;

        /// <summary>
        /// The ten key combos are each bound to one ButtonKey field in both the load and store
        /// paths, filled from the BtnKeySet list and selected by index key.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBlackLong;
        private System.Windows.Forms.ComboBox cmbBlueLong;
        private System.Windows.Forms.ComboBox cmbYellowLong;
        private System.Windows.Forms.Label label8;        
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbP1Long;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbP2Long;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbYellowShort;
        private System.Windows.Forms.ComboBox cmbBlueShort;
        private System.Windows.Forms.ComboBox cmbBlackShort;
        private System.Windows.Forms.ComboBox cmbP1Short;
        private System.Windows.Forms.ComboBox cmbP2Short;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Holds the long-press time key 0 to 31 stored in ButtonKey.BtnLongTime.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbLongBtnTime;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Host for the one-touch grid; InitializeGrid clears its controls before each rebuild.
        /// </summary>
        private System.Windows.Forms.Panel plOneTouchCall;
    }
}
