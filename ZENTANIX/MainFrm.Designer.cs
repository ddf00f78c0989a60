namespace ZENTANIX
{
    partial class MainFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rwParaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.printMemoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MachineModelToolstripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ProductInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBaseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBaseSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBtnKey = new System.Windows.Forms.ToolStripMenuItem();
            this.channelSetsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuZone1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuZone2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPublilcSet = new System.Windows.Forms.ToolStripMenuItem();
            this.emergencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuAlarmSys_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuAlarmSys_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuAlarmSys_3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuAlarmSys_4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuAlarmSys_5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuAlarmSys_6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuAlarmSys_7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMenuAlarmSys_8 = new System.Windows.Forms.ToolStripMenuItem();
            this.scanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanlistMenu_1 = new System.Windows.Forms.ToolStripMenuItem();
            this.scanlistMenu_2 = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表7ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表9ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表11ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表14ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.扫描列表13ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enhanceEncryptToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDMREncrypt = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMessage = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteCtrlToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dtmfSignalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dtmfSequenceToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dtmfSysToolMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuToneSet = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDMRBaseset = new System.Windows.Forms.ToolStripMenuItem();
            this.programToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tuneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.radioInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passwdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.treeviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.chsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPortSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeIconsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.newStripSplitButton1 = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRead = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWrite = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusMsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.treeMenu = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contMenuAddArea = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contMenuEditZone = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCHToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addAnalogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDigitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delZoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contMenuAddUrgSys = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AddUrgSysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAnaContactContMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.AnaContactAddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddAnaPrivateCall = new System.Windows.Forms.ToolStripMenuItem();
            this.AddAnaGroupCall = new System.Windows.Forms.ToolStripMenuItem();
            this.AddAnaAllCall = new System.Windows.Forms.ToolStripMenuItem();
            this.addDigContactMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDigContactToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDigPcallPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDigGroupCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDigAllCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddDigNoAddrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDigRawdataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDefineDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSPDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFullDplexVoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addScanListContMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addScanListToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addPttTempContMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addPttTempToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addDigGrpListContMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDigGrpListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDtmfListContMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addDtmfListToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.spt = new System.Windows.Forms.Splitter();
            this.delChContMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delCHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delCallContMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delContactMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wbs = new System.Windows.Forms.WebBrowser();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.delUrgSyscontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.delUrgSystoolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contMenuAddArea.SuspendLayout();
            this.contMenuEditZone.SuspendLayout();
            this.contMenuAddUrgSys.SuspendLayout();
            this.addAnaContactContMenu.SuspendLayout();
            this.addDigContactMenu.SuspendLayout();
            this.addScanListContMenu.SuspendLayout();
            this.addPttTempContMenu.SuspendLayout();
            this.addDigGrpListContMenu.SuspendLayout();
            this.addDtmfListContMenu.SuspendLayout();
            this.delChContMenu.SuspendLayout();
            this.delCallContMenu.SuspendLayout();
            this.delUrgSyscontextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.MachineModelToolstripMenuItem,
            this.editMenu,
            this.programToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.viewMenu,
            this.toolsMenu,
            this.windowsMenu,
            this.helpMenu});
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.toolTip.SetToolTip(this.menuStrip, resources.GetString("menuStrip.ToolTip"));
            // 
            // fileMenu
            // 
            resources.ApplyResources(this.fileMenu, "fileMenu");
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenu,
            this.openToolStripMenuItem,
            this.toolStripSeparator3,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.rwParaToolStripMenuItem,
            this.toolStripSeparator4,
            this.printMemoryToolStripMenuItem,
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            this.printSetupToolStripMenuItem,
            this.toolStripSeparator5,
            this.exitToolStripMenuItem});
            this.fileMenu.Name = "fileMenu";
            // 
            // newToolStripMenu
            // 
            resources.ApplyResources(this.newToolStripMenu, "newToolStripMenu");
            this.newToolStripMenu.Name = "newToolStripMenu";
            this.newToolStripMenu.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.OpenFile);
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // saveToolStripMenuItem
            // 
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // rwParaToolStripMenuItem
            // 
            resources.ApplyResources(this.rwParaToolStripMenuItem, "rwParaToolStripMenuItem");
            this.rwParaToolStripMenuItem.Name = "rwParaToolStripMenuItem";
            this.rwParaToolStripMenuItem.Click += new System.EventHandler(this.rwParaToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // printMemoryToolStripMenuItem
            // 
            resources.ApplyResources(this.printMemoryToolStripMenuItem, "printMemoryToolStripMenuItem");
            this.printMemoryToolStripMenuItem.Name = "printMemoryToolStripMenuItem";
            this.printMemoryToolStripMenuItem.Click += new System.EventHandler(this.printMemoryToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printPreviewToolStripMenuItem
            // 
            resources.ApplyResources(this.printPreviewToolStripMenuItem, "printPreviewToolStripMenuItem");
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            // 
            // printSetupToolStripMenuItem
            // 
            resources.ApplyResources(this.printSetupToolStripMenuItem, "printSetupToolStripMenuItem");
            this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // exitToolStripMenuItem
            // 
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
            // 
            // MachineModelToolstripMenuItem
            // 
            resources.ApplyResources(this.MachineModelToolstripMenuItem, "MachineModelToolstripMenuItem");
            this.MachineModelToolstripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProductInfoMenuItem});
            this.MachineModelToolstripMenuItem.Name = "MachineModelToolstripMenuItem";
            // 
            // ProductInfoMenuItem
            // 
            resources.ApplyResources(this.ProductInfoMenuItem, "ProductInfoMenuItem");
            this.ProductInfoMenuItem.Name = "ProductInfoMenuItem";
            this.ProductInfoMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // editMenu
            // 
            resources.ApplyResources(this.editMenu, "editMenu");
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator6,
            this.pasteToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.menuBaseInfo,
            this.generalToolStripMenuItem,
            this.menuBaseSet,
            this.menuBtnKey,
            this.channelSetsMenuItem,
            this.menuPublilcSet,
            this.emergencyToolStripMenuItem,
            this.scanToolStripMenuItem,
            this.enhanceEncryptToolMenu,
            this.menuDMREncrypt,
            this.menuMessage,
            this.remoteCtrlToolMenu,
            this.dtmfSignalToolStripMenuItem,
            this.dtmfSequenceToolMenu,
            this.dtmfSysToolMenu,
            this.menuToneSet,
            this.menuDMRBaseset});
            this.editMenu.Name = "editMenu";
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // pasteToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            // 
            // menuBaseInfo
            // 
            resources.ApplyResources(this.menuBaseInfo, "menuBaseInfo");
            this.menuBaseInfo.Name = "menuBaseInfo";
            this.menuBaseInfo.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // generalToolStripMenuItem
            // 
            resources.ApplyResources(this.generalToolStripMenuItem, "generalToolStripMenuItem");
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // menuBaseSet
            // 
            resources.ApplyResources(this.menuBaseSet, "menuBaseSet");
            this.menuBaseSet.Name = "menuBaseSet";
            this.menuBaseSet.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // menuBtnKey
            // 
            resources.ApplyResources(this.menuBtnKey, "menuBtnKey");
            this.menuBtnKey.Name = "menuBtnKey";
            this.menuBtnKey.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // channelSetsMenuItem
            // 
            resources.ApplyResources(this.channelSetsMenuItem, "channelSetsMenuItem");
            this.channelSetsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuZone1,
            this.toolMenuZone2});
            this.channelSetsMenuItem.Name = "channelSetsMenuItem";
            this.channelSetsMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // toolMenuZone1
            // 
            resources.ApplyResources(this.toolMenuZone1, "toolMenuZone1");
            this.toolMenuZone1.Name = "toolMenuZone1";
            this.toolMenuZone1.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // toolMenuZone2
            // 
            resources.ApplyResources(this.toolMenuZone2, "toolMenuZone2");
            this.toolMenuZone2.Name = "toolMenuZone2";
            this.toolMenuZone2.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // menuPublilcSet
            // 
            resources.ApplyResources(this.menuPublilcSet, "menuPublilcSet");
            this.menuPublilcSet.Name = "menuPublilcSet";
            this.menuPublilcSet.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // emergencyToolStripMenuItem
            // 
            resources.ApplyResources(this.emergencyToolStripMenuItem, "emergencyToolStripMenuItem");
            this.emergencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuAlarmSys_1,
            this.toolMenuAlarmSys_2,
            this.toolMenuAlarmSys_3,
            this.toolMenuAlarmSys_4,
            this.toolMenuAlarmSys_5,
            this.toolMenuAlarmSys_6,
            this.toolMenuAlarmSys_7,
            this.toolMenuAlarmSys_8});
            this.emergencyToolStripMenuItem.Name = "emergencyToolStripMenuItem";
            // 
            // toolMenuAlarmSys_1
            // 
            resources.ApplyResources(this.toolMenuAlarmSys_1, "toolMenuAlarmSys_1");
            this.toolMenuAlarmSys_1.Name = "toolMenuAlarmSys_1";
            this.toolMenuAlarmSys_1.Click += new System.EventHandler(this.toolMenuAlarmSysClicked);
            // 
            // toolMenuAlarmSys_2
            // 
            resources.ApplyResources(this.toolMenuAlarmSys_2, "toolMenuAlarmSys_2");
            this.toolMenuAlarmSys_2.Name = "toolMenuAlarmSys_2";
            this.toolMenuAlarmSys_2.Click += new System.EventHandler(this.toolMenuAlarmSysClicked);
            // 
            // toolMenuAlarmSys_3
            // 
            resources.ApplyResources(this.toolMenuAlarmSys_3, "toolMenuAlarmSys_3");
            this.toolMenuAlarmSys_3.Name = "toolMenuAlarmSys_3";
            this.toolMenuAlarmSys_3.Click += new System.EventHandler(this.toolMenuAlarmSysClicked);
            // 
            // toolMenuAlarmSys_4
            // 
            resources.ApplyResources(this.toolMenuAlarmSys_4, "toolMenuAlarmSys_4");
            this.toolMenuAlarmSys_4.Name = "toolMenuAlarmSys_4";
            this.toolMenuAlarmSys_4.Click += new System.EventHandler(this.toolMenuAlarmSysClicked);
            // 
            // toolMenuAlarmSys_5
            // 
            resources.ApplyResources(this.toolMenuAlarmSys_5, "toolMenuAlarmSys_5");
            this.toolMenuAlarmSys_5.Name = "toolMenuAlarmSys_5";
            this.toolMenuAlarmSys_5.Click += new System.EventHandler(this.toolMenuAlarmSysClicked);
            // 
            // toolMenuAlarmSys_6
            // 
            resources.ApplyResources(this.toolMenuAlarmSys_6, "toolMenuAlarmSys_6");
            this.toolMenuAlarmSys_6.Name = "toolMenuAlarmSys_6";
            this.toolMenuAlarmSys_6.Click += new System.EventHandler(this.toolMenuAlarmSysClicked);
            // 
            // toolMenuAlarmSys_7
            // 
            resources.ApplyResources(this.toolMenuAlarmSys_7, "toolMenuAlarmSys_7");
            this.toolMenuAlarmSys_7.Name = "toolMenuAlarmSys_7";
            this.toolMenuAlarmSys_7.Click += new System.EventHandler(this.toolMenuAlarmSysClicked);
            // 
            // toolMenuAlarmSys_8
            // 
            resources.ApplyResources(this.toolMenuAlarmSys_8, "toolMenuAlarmSys_8");
            this.toolMenuAlarmSys_8.Name = "toolMenuAlarmSys_8";
            this.toolMenuAlarmSys_8.Click += new System.EventHandler(this.toolMenuAlarmSysClicked);
            // 
            // scanToolStripMenuItem
            // 
            resources.ApplyResources(this.scanToolStripMenuItem, "scanToolStripMenuItem");
            this.scanToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanlistMenu_1,
            this.scanlistMenu_2,
            this.扫描列表3ToolStripMenuItem,
            this.扫描列表4ToolStripMenuItem,
            this.扫描列表5ToolStripMenuItem,
            this.扫描列表6ToolStripMenuItem,
            this.扫描列表7ToolStripMenuItem,
            this.扫描列表8ToolStripMenuItem,
            this.扫描列表9ToolStripMenuItem,
            this.扫描列表10ToolStripMenuItem,
            this.扫描列表11ToolStripMenuItem,
            this.扫描列表12ToolStripMenuItem,
            this.扫描列表14ToolStripMenuItem,
            this.扫描列表13ToolStripMenuItem});
            this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
            // 
            // scanlistMenu_1
            // 
            resources.ApplyResources(this.scanlistMenu_1, "scanlistMenu_1");
            this.scanlistMenu_1.Name = "scanlistMenu_1";
            this.scanlistMenu_1.Click += new System.EventHandler(this.scanlistMenu_Click);
            // 
            // scanlistMenu_2
            // 
            resources.ApplyResources(this.scanlistMenu_2, "scanlistMenu_2");
            this.scanlistMenu_2.Name = "scanlistMenu_2";
            this.scanlistMenu_2.Click += new System.EventHandler(this.scanlistMenu_Click);
            // 
            // 扫描列表3ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表3ToolStripMenuItem, "扫描列表3ToolStripMenuItem");
            this.扫描列表3ToolStripMenuItem.Name = "扫描列表3ToolStripMenuItem";
            // 
            // 扫描列表4ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表4ToolStripMenuItem, "扫描列表4ToolStripMenuItem");
            this.扫描列表4ToolStripMenuItem.Name = "扫描列表4ToolStripMenuItem";
            // 
            // 扫描列表5ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表5ToolStripMenuItem, "扫描列表5ToolStripMenuItem");
            this.扫描列表5ToolStripMenuItem.Name = "扫描列表5ToolStripMenuItem";
            // 
            // 扫描列表6ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表6ToolStripMenuItem, "扫描列表6ToolStripMenuItem");
            this.扫描列表6ToolStripMenuItem.Name = "扫描列表6ToolStripMenuItem";
            // 
            // 扫描列表7ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表7ToolStripMenuItem, "扫描列表7ToolStripMenuItem");
            this.扫描列表7ToolStripMenuItem.Name = "扫描列表7ToolStripMenuItem";
            // 
            // 扫描列表8ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表8ToolStripMenuItem, "扫描列表8ToolStripMenuItem");
            this.扫描列表8ToolStripMenuItem.Name = "扫描列表8ToolStripMenuItem";
            // 
            // 扫描列表9ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表9ToolStripMenuItem, "扫描列表9ToolStripMenuItem");
            this.扫描列表9ToolStripMenuItem.Name = "扫描列表9ToolStripMenuItem";
            // 
            // 扫描列表10ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表10ToolStripMenuItem, "扫描列表10ToolStripMenuItem");
            this.扫描列表10ToolStripMenuItem.Name = "扫描列表10ToolStripMenuItem";
            // 
            // 扫描列表11ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表11ToolStripMenuItem, "扫描列表11ToolStripMenuItem");
            this.扫描列表11ToolStripMenuItem.Name = "扫描列表11ToolStripMenuItem";
            // 
            // 扫描列表12ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表12ToolStripMenuItem, "扫描列表12ToolStripMenuItem");
            this.扫描列表12ToolStripMenuItem.Name = "扫描列表12ToolStripMenuItem";
            // 
            // 扫描列表14ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表14ToolStripMenuItem, "扫描列表14ToolStripMenuItem");
            this.扫描列表14ToolStripMenuItem.Name = "扫描列表14ToolStripMenuItem";
            // 
            // 扫描列表13ToolStripMenuItem
            // 
            resources.ApplyResources(this.扫描列表13ToolStripMenuItem, "扫描列表13ToolStripMenuItem");
            this.扫描列表13ToolStripMenuItem.Name = "扫描列表13ToolStripMenuItem";
            // 
            // enhanceEncryptToolMenu
            // 
            resources.ApplyResources(this.enhanceEncryptToolMenu, "enhanceEncryptToolMenu");
            this.enhanceEncryptToolMenu.Name = "enhanceEncryptToolMenu";
            this.enhanceEncryptToolMenu.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // menuDMREncrypt
            // 
            resources.ApplyResources(this.menuDMREncrypt, "menuDMREncrypt");
            this.menuDMREncrypt.Name = "menuDMREncrypt";
            this.menuDMREncrypt.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // menuMessage
            // 
            resources.ApplyResources(this.menuMessage, "menuMessage");
            this.menuMessage.Name = "menuMessage";
            this.menuMessage.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // remoteCtrlToolMenu
            // 
            resources.ApplyResources(this.remoteCtrlToolMenu, "remoteCtrlToolMenu");
            this.remoteCtrlToolMenu.Name = "remoteCtrlToolMenu";
            this.remoteCtrlToolMenu.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // dtmfSignalToolStripMenuItem
            // 
            resources.ApplyResources(this.dtmfSignalToolStripMenuItem, "dtmfSignalToolStripMenuItem");
            this.dtmfSignalToolStripMenuItem.Name = "dtmfSignalToolStripMenuItem";
            this.dtmfSignalToolStripMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // dtmfSequenceToolMenu
            // 
            resources.ApplyResources(this.dtmfSequenceToolMenu, "dtmfSequenceToolMenu");
            this.dtmfSequenceToolMenu.Name = "dtmfSequenceToolMenu";
            this.dtmfSequenceToolMenu.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // dtmfSysToolMenu
            // 
            resources.ApplyResources(this.dtmfSysToolMenu, "dtmfSysToolMenu");
            this.dtmfSysToolMenu.Name = "dtmfSysToolMenu";
            this.dtmfSysToolMenu.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // menuToneSet
            // 
            resources.ApplyResources(this.menuToneSet, "menuToneSet");
            this.menuToneSet.Name = "menuToneSet";
            this.menuToneSet.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // menuDMRBaseset
            // 
            resources.ApplyResources(this.menuDMRBaseset, "menuDMRBaseset");
            this.menuDMRBaseset.Name = "menuDMRBaseset";
            this.menuDMRBaseset.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // programToolStripMenuItem
            // 
            resources.ApplyResources(this.programToolStripMenuItem, "programToolStripMenuItem");
            this.programToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.readToolStripMenuItem,
            this.writeToolStripMenuItem,
            this.tuneToolStripMenuItem});
            this.programToolStripMenuItem.Name = "programToolStripMenuItem";
            // 
            // readToolStripMenuItem
            // 
            resources.ApplyResources(this.readToolStripMenuItem, "readToolStripMenuItem");
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            this.readToolStripMenuItem.Click += new System.EventHandler(this.tsbtnRead_Click);
            // 
            // writeToolStripMenuItem
            // 
            resources.ApplyResources(this.writeToolStripMenuItem, "writeToolStripMenuItem");
            this.writeToolStripMenuItem.Name = "writeToolStripMenuItem";
            this.writeToolStripMenuItem.Click += new System.EventHandler(this.tsbtnWrite_Click);
            // 
            // tuneToolStripMenuItem
            // 
            resources.ApplyResources(this.tuneToolStripMenuItem, "tuneToolStripMenuItem");
            this.tuneToolStripMenuItem.Name = "tuneToolStripMenuItem";
            this.tuneToolStripMenuItem.Click += new System.EventHandler(this.tuneToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.radioInfoToolStripMenuItem,
            this.passwdToolStripMenuItem,
            this.processModeToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            // 
            // radioInfoToolStripMenuItem
            // 
            resources.ApplyResources(this.radioInfoToolStripMenuItem, "radioInfoToolStripMenuItem");
            this.radioInfoToolStripMenuItem.Name = "radioInfoToolStripMenuItem";
            this.radioInfoToolStripMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // passwdToolStripMenuItem
            // 
            resources.ApplyResources(this.passwdToolStripMenuItem, "passwdToolStripMenuItem");
            this.passwdToolStripMenuItem.Name = "passwdToolStripMenuItem";
            this.passwdToolStripMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // processModeToolStripMenuItem
            // 
            resources.ApplyResources(this.processModeToolStripMenuItem, "processModeToolStripMenuItem");
            this.processModeToolStripMenuItem.Name = "processModeToolStripMenuItem";
            this.processModeToolStripMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // viewMenu
            // 
            resources.ApplyResources(this.viewMenu, "viewMenu");
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.treeviewToolStripMenuItem,
            this.toolStripSeparator7,
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem});
            this.viewMenu.Name = "viewMenu";
            // 
            // treeviewToolStripMenuItem
            // 
            resources.ApplyResources(this.treeviewToolStripMenuItem, "treeviewToolStripMenuItem");
            this.treeviewToolStripMenuItem.CheckOnClick = true;
            this.treeviewToolStripMenuItem.Name = "treeviewToolStripMenuItem";
            this.treeviewToolStripMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolBarToolStripMenuItem
            // 
            resources.ApplyResources(this.toolBarToolStripMenuItem, "toolBarToolStripMenuItem");
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.ToolBarToolStripMenuItem_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            resources.ApplyResources(this.statusBarToolStripMenuItem, "statusBarToolStripMenuItem");
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
            // 
            // toolsMenu
            // 
            resources.ApplyResources(this.toolsMenu, "toolsMenu");
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chsToolStripMenuItem,
            this.englishToolStripMenuItem,
            this.serialPortSettingToolStripMenuItem,
            this.languageToolStripMenuItem});
            this.toolsMenu.Name = "toolsMenu";
            // 
            // chsToolStripMenuItem
            // 
            resources.ApplyResources(this.chsToolStripMenuItem, "chsToolStripMenuItem");
            this.chsToolStripMenuItem.Name = "chsToolStripMenuItem";
            this.chsToolStripMenuItem.Click += new System.EventHandler(this.chsToolStripMenuItem_Click);
            // 
            // englishToolStripMenuItem
            // 
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.chsToolStripMenuItem_Click);
            // 
            // serialPortSettingToolStripMenuItem
            // 
            resources.ApplyResources(this.serialPortSettingToolStripMenuItem, "serialPortSettingToolStripMenuItem");
            this.serialPortSettingToolStripMenuItem.Name = "serialPortSettingToolStripMenuItem";
            this.serialPortSettingToolStripMenuItem.Click += new System.EventHandler(this.serialPortSettingToolStripMenuItem_Click);
            // 
            // languageToolStripMenuItem
            // 
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.menuItemClicked);
            // 
            // windowsMenu
            // 
            resources.ApplyResources(this.windowsMenu, "windowsMenu");
            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.tileVerticalToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.arrangeIconsToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            // 
            // cascadeToolStripMenuItem
            // 
            resources.ApplyResources(this.cascadeToolStripMenuItem, "cascadeToolStripMenuItem");
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            resources.ApplyResources(this.tileVerticalToolStripMenuItem, "tileVerticalToolStripMenuItem");
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.TileVerticalToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            resources.ApplyResources(this.tileHorizontalToolStripMenuItem, "tileHorizontalToolStripMenuItem");
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            resources.ApplyResources(this.closeAllToolStripMenuItem, "closeAllToolStripMenuItem");
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.CloseAllToolStripMenuItem_Click);
            // 
            // arrangeIconsToolStripMenuItem
            // 
            resources.ApplyResources(this.arrangeIconsToolStripMenuItem, "arrangeIconsToolStripMenuItem");
            this.arrangeIconsToolStripMenuItem.Name = "arrangeIconsToolStripMenuItem";
            this.arrangeIconsToolStripMenuItem.Click += new System.EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
            // 
            // helpMenu
            // 
            resources.ApplyResources(this.helpMenu, "helpMenu");
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.toolStripSeparator8,
            this.aboutToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            // 
            // contentsToolStripMenuItem
            // 
            resources.ApplyResources(this.contentsToolStripMenuItem, "contentsToolStripMenuItem");
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            // 
            // indexToolStripMenuItem
            // 
            resources.ApplyResources(this.indexToolStripMenuItem, "indexToolStripMenuItem");
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            // 
            // searchToolStripMenuItem
            // 
            resources.ApplyResources(this.searchToolStripMenuItem, "searchToolStripMenuItem");
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            // 
            // toolStripSeparator8
            // 
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // aboutToolStripMenuItem
            // 
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newStripSplitButton1,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator1,
            this.tsbtnRead,
            this.tsbtnWrite});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Stretch = true;
            this.toolTip.SetToolTip(this.toolStrip, resources.GetString("toolStrip.ToolTip"));
            // 
            // newStripSplitButton1
            // 
            resources.ApplyResources(this.newStripSplitButton1, "newStripSplitButton1");
            this.newStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newStripSplitButton1.Name = "newStripSplitButton1";
            this.newStripSplitButton1.Click += new System.EventHandler(this.OpenNewClick);
            // 
            // openToolStripButton
            // 
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.OpenFile);
            // 
            // saveToolStripButton
            // 
            resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsbtnRead
            // 
            resources.ApplyResources(this.tsbtnRead, "tsbtnRead");
            this.tsbtnRead.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnRead.Name = "tsbtnRead";
            this.tsbtnRead.Click += new System.EventHandler(this.tsbtnRead_Click);
            // 
            // tsbtnWrite
            // 
            resources.ApplyResources(this.tsbtnWrite, "tsbtnWrite");
            this.tsbtnWrite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnWrite.Name = "tsbtnWrite";
            this.tsbtnWrite.Click += new System.EventHandler(this.tsbtnWrite_Click);
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusMsg});
            this.statusStrip.Name = "statusStrip";
            this.toolTip.SetToolTip(this.statusStrip, resources.GetString("statusStrip.ToolTip"));
            // 
            // statusMsg
            // 
            resources.ApplyResources(this.statusMsg, "statusMsg");
            this.statusMsg.Name = "statusMsg";
            this.statusMsg.Spring = true;
            // 
            // treeMenu
            // 
            resources.ApplyResources(this.treeMenu, "treeMenu");
            this.treeMenu.ImageList = this.imageList1;
            this.treeMenu.Name = "treeMenu";
            this.treeMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("treeMenu.Nodes")))});
            this.toolTip.SetToolTip(this.treeMenu, resources.GetString("treeMenu.ToolTip"));
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "alarm.ico");
            this.imageList1.Images.SetKeyName(1, "ana_all.ico");
            this.imageList1.Images.SetKeyName(2, "ana_group.ico");
            this.imageList1.Images.SetKeyName(3, "ana_pcall.ico");
            this.imageList1.Images.SetKeyName(4, "analog.ico");
            this.imageList1.Images.SetKeyName(5, "dig_pcall.ico");
            this.imageList1.Images.SetKeyName(6, "digit.ico");
            this.imageList1.Images.SetKeyName(7, "digit_all.ico");
            this.imageList1.Images.SetKeyName(8, "digit_group.ico");
            this.imageList1.Images.SetKeyName(9, "digit_grouplist.ico");
            this.imageList1.Images.SetKeyName(10, "digit_noaddr.ico");
            this.imageList1.Images.SetKeyName(11, "digit_raw.ico");
            this.imageList1.Images.SetKeyName(12, "encrypt.ico");
            this.imageList1.Images.SetKeyName(13, "fold.ico");
            this.imageList1.Images.SetKeyName(14, "fold_expand.ico");
            this.imageList1.Images.SetKeyName(15, "ico00001.ico");
            this.imageList1.Images.SetKeyName(16, "msg.ico");
            this.imageList1.Images.SetKeyName(17, "scanlist.ico");
            this.imageList1.Images.SetKeyName(18, "set.ico");
            this.imageList1.Images.SetKeyName(19, "tone.ico");
            this.imageList1.Images.SetKeyName(20, "base.ico");
            this.imageList1.Images.SetKeyName(21, "Dtmf.ico");
            // 
            // contMenuAddArea
            // 
            resources.ApplyResources(this.contMenuAddArea, "contMenuAddArea");
            this.contMenuAddArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addZoneToolStripMenuItem});
            this.contMenuAddArea.Name = "contMenuAddArea";
            this.toolTip.SetToolTip(this.contMenuAddArea, resources.GetString("contMenuAddArea.ToolTip"));
            // 
            // addZoneToolStripMenuItem
            // 
            resources.ApplyResources(this.addZoneToolStripMenuItem, "addZoneToolStripMenuItem");
            this.addZoneToolStripMenuItem.Name = "addZoneToolStripMenuItem";
            this.addZoneToolStripMenuItem.Click += new System.EventHandler(this.addZoneToolStripMenuItem_Click);
            // 
            // contMenuEditZone
            // 
            resources.ApplyResources(this.contMenuEditZone, "contMenuEditZone");
            this.contMenuEditZone.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameZoneToolStripMenuItem,
            this.addCHToolStripMenuItem1,
            this.delZoneToolStripMenuItem});
            this.contMenuEditZone.Name = "contMenuEditZone";
            this.toolTip.SetToolTip(this.contMenuEditZone, resources.GetString("contMenuEditZone.ToolTip"));
            // 
            // renameZoneToolStripMenuItem
            // 
            resources.ApplyResources(this.renameZoneToolStripMenuItem, "renameZoneToolStripMenuItem");
            this.renameZoneToolStripMenuItem.Name = "renameZoneToolStripMenuItem";
            this.renameZoneToolStripMenuItem.Click += new System.EventHandler(this.renameZoneToolStripMenuItem_Click);
            // 
            // addCHToolStripMenuItem1
            // 
            resources.ApplyResources(this.addCHToolStripMenuItem1, "addCHToolStripMenuItem1");
            this.addCHToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAnalogToolStripMenuItem,
            this.addDigitToolStripMenuItem});
            this.addCHToolStripMenuItem1.Name = "addCHToolStripMenuItem1";
            // 
            // addAnalogToolStripMenuItem
            // 
            resources.ApplyResources(this.addAnalogToolStripMenuItem, "addAnalogToolStripMenuItem");
            this.addAnalogToolStripMenuItem.Name = "addAnalogToolStripMenuItem";
            this.addAnalogToolStripMenuItem.Click += new System.EventHandler(this.RghtmenuZnToolStripMenuItem_Click);
            // 
            // addDigitToolStripMenuItem
            // 
            resources.ApplyResources(this.addDigitToolStripMenuItem, "addDigitToolStripMenuItem");
            this.addDigitToolStripMenuItem.Name = "addDigitToolStripMenuItem";
            this.addDigitToolStripMenuItem.Click += new System.EventHandler(this.RghtmenuZnToolStripMenuItem_Click);
            // 
            // delZoneToolStripMenuItem
            // 
            resources.ApplyResources(this.delZoneToolStripMenuItem, "delZoneToolStripMenuItem");
            this.delZoneToolStripMenuItem.Name = "delZoneToolStripMenuItem";
            this.delZoneToolStripMenuItem.Click += new System.EventHandler(this.delZoneToolStripMenuItem_Click);
            // 
            // contMenuAddUrgSys
            // 
            resources.ApplyResources(this.contMenuAddUrgSys, "contMenuAddUrgSys");
            this.contMenuAddUrgSys.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddUrgSysToolStripMenuItem});
            this.contMenuAddUrgSys.Name = "contMenuAddUrgSys";
            this.toolTip.SetToolTip(this.contMenuAddUrgSys, resources.GetString("contMenuAddUrgSys.ToolTip"));
            // 
            // AddUrgSysToolStripMenuItem
            // 
            resources.ApplyResources(this.AddUrgSysToolStripMenuItem, "AddUrgSysToolStripMenuItem");
            this.AddUrgSysToolStripMenuItem.Name = "AddUrgSysToolStripMenuItem";
            this.AddUrgSysToolStripMenuItem.Click += new System.EventHandler(this.AddUrgSysToolStripMenuItem_Click);
            // 
            // addAnaContactContMenu
            // 
            resources.ApplyResources(this.addAnaContactContMenu, "addAnaContactContMenu");
            this.addAnaContactContMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AnaContactAddToolStripMenuItem});
            this.addAnaContactContMenu.Name = "addAnaContactContMenu";
            this.toolTip.SetToolTip(this.addAnaContactContMenu, resources.GetString("addAnaContactContMenu.ToolTip"));
            // 
            // AnaContactAddToolStripMenuItem
            // 
            resources.ApplyResources(this.AnaContactAddToolStripMenuItem, "AnaContactAddToolStripMenuItem");
            this.AnaContactAddToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddAnaPrivateCall,
            this.AddAnaGroupCall,
            this.AddAnaAllCall});
            this.AnaContactAddToolStripMenuItem.Name = "AnaContactAddToolStripMenuItem";
            // 
            // AddAnaPrivateCall
            // 
            resources.ApplyResources(this.AddAnaPrivateCall, "AddAnaPrivateCall");
            this.AddAnaPrivateCall.Name = "AddAnaPrivateCall";
            this.AddAnaPrivateCall.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // AddAnaGroupCall
            // 
            resources.ApplyResources(this.AddAnaGroupCall, "AddAnaGroupCall");
            this.AddAnaGroupCall.Name = "AddAnaGroupCall";
            this.AddAnaGroupCall.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // AddAnaAllCall
            // 
            resources.ApplyResources(this.AddAnaAllCall, "AddAnaAllCall");
            this.AddAnaAllCall.Name = "AddAnaAllCall";
            this.AddAnaAllCall.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // addDigContactMenu
            // 
            resources.ApplyResources(this.addDigContactMenu, "addDigContactMenu");
            this.addDigContactMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDigContactToolStripMenuItem});
            this.addDigContactMenu.Name = "addDigContactMenu";
            this.toolTip.SetToolTip(this.addDigContactMenu, resources.GetString("addDigContactMenu.ToolTip"));
            // 
            // addDigContactToolStripMenuItem
            // 
            resources.ApplyResources(this.addDigContactToolStripMenuItem, "addDigContactToolStripMenuItem");
            this.addDigContactToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddDigPcallPToolStripMenuItem,
            this.addDigGroupCallToolStripMenuItem,
            this.AddDigAllCallToolStripMenuItem,
            this.AddDigNoAddrToolStripMenuItem,
            this.addDigRawdataToolStripMenuItem,
            this.addDefineDataToolStripMenuItem,
            this.addSPDataToolStripMenuItem,
            this.addFullDplexVoiceToolStripMenuItem});
            this.addDigContactToolStripMenuItem.Name = "addDigContactToolStripMenuItem";
            // 
            // AddDigPcallPToolStripMenuItem
            // 
            resources.ApplyResources(this.AddDigPcallPToolStripMenuItem, "AddDigPcallPToolStripMenuItem");
            this.AddDigPcallPToolStripMenuItem.Name = "AddDigPcallPToolStripMenuItem";
            this.AddDigPcallPToolStripMenuItem.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // addDigGroupCallToolStripMenuItem
            // 
            resources.ApplyResources(this.addDigGroupCallToolStripMenuItem, "addDigGroupCallToolStripMenuItem");
            this.addDigGroupCallToolStripMenuItem.Name = "addDigGroupCallToolStripMenuItem";
            this.addDigGroupCallToolStripMenuItem.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // AddDigAllCallToolStripMenuItem
            // 
            resources.ApplyResources(this.AddDigAllCallToolStripMenuItem, "AddDigAllCallToolStripMenuItem");
            this.AddDigAllCallToolStripMenuItem.Name = "AddDigAllCallToolStripMenuItem";
            this.AddDigAllCallToolStripMenuItem.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // AddDigNoAddrToolStripMenuItem
            // 
            resources.ApplyResources(this.AddDigNoAddrToolStripMenuItem, "AddDigNoAddrToolStripMenuItem");
            this.AddDigNoAddrToolStripMenuItem.Name = "AddDigNoAddrToolStripMenuItem";
            this.AddDigNoAddrToolStripMenuItem.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // addDigRawdataToolStripMenuItem
            // 
            resources.ApplyResources(this.addDigRawdataToolStripMenuItem, "addDigRawdataToolStripMenuItem");
            this.addDigRawdataToolStripMenuItem.Name = "addDigRawdataToolStripMenuItem";
            this.addDigRawdataToolStripMenuItem.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // addDefineDataToolStripMenuItem
            // 
            resources.ApplyResources(this.addDefineDataToolStripMenuItem, "addDefineDataToolStripMenuItem");
            this.addDefineDataToolStripMenuItem.Name = "addDefineDataToolStripMenuItem";
            this.addDefineDataToolStripMenuItem.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // addSPDataToolStripMenuItem
            // 
            resources.ApplyResources(this.addSPDataToolStripMenuItem, "addSPDataToolStripMenuItem");
            this.addSPDataToolStripMenuItem.Name = "addSPDataToolStripMenuItem";
            this.addSPDataToolStripMenuItem.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // addFullDplexVoiceToolStripMenuItem
            // 
            resources.ApplyResources(this.addFullDplexVoiceToolStripMenuItem, "addFullDplexVoiceToolStripMenuItem");
            this.addFullDplexVoiceToolStripMenuItem.Name = "addFullDplexVoiceToolStripMenuItem";
            this.addFullDplexVoiceToolStripMenuItem.Click += new System.EventHandler(this.AddAnaContact_Click);
            // 
            // addScanListContMenu
            // 
            resources.ApplyResources(this.addScanListContMenu, "addScanListContMenu");
            this.addScanListContMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addScanListToolStripMenuItem1});
            this.addScanListContMenu.Name = "addScanListContMenu";
            this.toolTip.SetToolTip(this.addScanListContMenu, resources.GetString("addScanListContMenu.ToolTip"));
            // 
            // addScanListToolStripMenuItem1
            // 
            resources.ApplyResources(this.addScanListToolStripMenuItem1, "addScanListToolStripMenuItem1");
            this.addScanListToolStripMenuItem1.Name = "addScanListToolStripMenuItem1";
            this.addScanListToolStripMenuItem1.Click += new System.EventHandler(this.addScanListToolStripMenuItem1_Click);
            // 
            // addPttTempContMenu
            // 
            resources.ApplyResources(this.addPttTempContMenu, "addPttTempContMenu");
            this.addPttTempContMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addPttTempToolStripMenuItem1});
            this.addPttTempContMenu.Name = "addPttTempContMenu";
            this.toolTip.SetToolTip(this.addPttTempContMenu, resources.GetString("addPttTempContMenu.ToolTip"));
            // 
            // addPttTempToolStripMenuItem1
            // 
            resources.ApplyResources(this.addPttTempToolStripMenuItem1, "addPttTempToolStripMenuItem1");
            this.addPttTempToolStripMenuItem1.Name = "addPttTempToolStripMenuItem1";
            this.addPttTempToolStripMenuItem1.Click += new System.EventHandler(this.addPttTempToolStripMenuItem1_Click);
            // 
            // addDigGrpListContMenu
            // 
            resources.ApplyResources(this.addDigGrpListContMenu, "addDigGrpListContMenu");
            this.addDigGrpListContMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDigGrpListToolStripMenuItem});
            this.addDigGrpListContMenu.Name = "addDigGrpListContMenu";
            this.toolTip.SetToolTip(this.addDigGrpListContMenu, resources.GetString("addDigGrpListContMenu.ToolTip"));
            // 
            // addDigGrpListToolStripMenuItem
            // 
            resources.ApplyResources(this.addDigGrpListToolStripMenuItem, "addDigGrpListToolStripMenuItem");
            this.addDigGrpListToolStripMenuItem.Name = "addDigGrpListToolStripMenuItem";
            this.addDigGrpListToolStripMenuItem.Click += new System.EventHandler(this.addDigGrpListToolStripMenuItem_Click);
            // 
            // addDtmfListContMenu
            // 
            resources.ApplyResources(this.addDtmfListContMenu, "addDtmfListContMenu");
            this.addDtmfListContMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDtmfListToolStripMenuItem1});
            this.addDtmfListContMenu.Name = "addDtmfListContMenu";
            this.toolTip.SetToolTip(this.addDtmfListContMenu, resources.GetString("addDtmfListContMenu.ToolTip"));
            // 
            // addDtmfListToolStripMenuItem1
            // 
            resources.ApplyResources(this.addDtmfListToolStripMenuItem1, "addDtmfListToolStripMenuItem1");
            this.addDtmfListToolStripMenuItem1.Name = "addDtmfListToolStripMenuItem1";
            this.addDtmfListToolStripMenuItem1.Click += new System.EventHandler(this.addDtmfListToolStripMenuItem1_Click);
            // 
            // spt
            // 
            resources.ApplyResources(this.spt, "spt");
            this.spt.Name = "spt";
            this.spt.TabStop = false;
            this.toolTip.SetToolTip(this.spt, resources.GetString("spt.ToolTip"));
            // 
            // delChContMenu
            // 
            resources.ApplyResources(this.delChContMenu, "delChContMenu");
            this.delChContMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delCHToolStripMenuItem});
            this.delChContMenu.Name = "delChContMenu";
            this.toolTip.SetToolTip(this.delChContMenu, resources.GetString("delChContMenu.ToolTip"));
            // 
            // delCHToolStripMenuItem
            // 
            resources.ApplyResources(this.delCHToolStripMenuItem, "delCHToolStripMenuItem");
            this.delCHToolStripMenuItem.Name = "delCHToolStripMenuItem";
            this.delCHToolStripMenuItem.Click += new System.EventHandler(this.delCHToolStripMenuItem_Click);
            // 
            // delCallContMenu
            // 
            resources.ApplyResources(this.delCallContMenu, "delCallContMenu");
            this.delCallContMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delContactMenuItem});
            this.delCallContMenu.Name = "delCallContMenu";
            this.toolTip.SetToolTip(this.delCallContMenu, resources.GetString("delCallContMenu.ToolTip"));
            // 
            // delContactMenuItem
            // 
            resources.ApplyResources(this.delContactMenuItem, "delContactMenuItem");
            this.delContactMenuItem.Name = "delContactMenuItem";
            this.delContactMenuItem.Click += new System.EventHandler(this.delContactMenuItem_Click);
            // 
            // wbs
            // 
            resources.ApplyResources(this.wbs, "wbs");
            this.wbs.Name = "wbs";
            this.wbs.ScrollBarsEnabled = false;
            this.toolTip.SetToolTip(this.wbs, resources.GetString("wbs.ToolTip"));
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            this.toolTip.SetToolTip(this.splitter1, resources.GetString("splitter1.ToolTip"));
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            this.toolTip.SetToolTip(this.splitter2, resources.GetString("splitter2.ToolTip"));
            // 
            // delUrgSyscontextMenuStrip
            // 
            resources.ApplyResources(this.delUrgSyscontextMenuStrip, "delUrgSyscontextMenuStrip");
            this.delUrgSyscontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.delUrgSystoolStripMenuItem1});
            this.delUrgSyscontextMenuStrip.Name = "delChContMenu";
            this.toolTip.SetToolTip(this.delUrgSyscontextMenuStrip, resources.GetString("delUrgSyscontextMenuStrip.ToolTip"));
            this.delUrgSyscontextMenuStrip.Click += new System.EventHandler(this.delUrgSyscontextMenuStrip_Click);
            // 
            // delUrgSystoolStripMenuItem1
            // 
            resources.ApplyResources(this.delUrgSystoolStripMenuItem1, "delUrgSystoolStripMenuItem1");
            this.delUrgSystoolStripMenuItem1.Name = "delUrgSystoolStripMenuItem1";
            // 
            // MainFrm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.wbs);
            this.Controls.Add(this.spt);
            this.Controls.Add(this.treeMenu);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainFrm";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFrm_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contMenuAddArea.ResumeLayout(false);
            this.contMenuEditZone.ResumeLayout(false);
            this.contMenuAddUrgSys.ResumeLayout(false);
            this.addAnaContactContMenu.ResumeLayout(false);
            this.addDigContactMenu.ResumeLayout(false);
            this.addScanListContMenu.ResumeLayout(false);
            this.addPttTempContMenu.ResumeLayout(false);
            this.addDigGrpListContMenu.ResumeLayout(false);
            this.addDtmfListContMenu.ResumeLayout(false);
            this.delChContMenu.ResumeLayout(false);
            this.delCallContMenu.ResumeLayout(false);
            this.delUrgSyscontextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem printSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripStatusLabel statusMsg;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewMenu;
        private System.Windows.Forms.ToolStripMenuItem toolBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsMenu;
        private System.Windows.Forms.ToolStripMenuItem chsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsMenu;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem arrangeIconsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TreeView treeMenu;
        private System.Windows.Forms.ToolStripButton tsbtnRead;
        private System.Windows.Forms.ToolStripButton tsbtnWrite;
        private System.Windows.Forms.ContextMenuStrip contMenuAddArea;
        private System.Windows.Forms.ToolStripMenuItem addZoneToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contMenuEditZone;
        private System.Windows.Forms.ToolStripMenuItem renameZoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCHToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addAnalogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDigitToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contMenuAddUrgSys;
        private System.Windows.Forms.ToolStripMenuItem AddUrgSysToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip addAnaContactContMenu;
        private System.Windows.Forms.ToolStripMenuItem AnaContactAddToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddAnaPrivateCall;
        private System.Windows.Forms.ToolStripMenuItem AddAnaGroupCall;
        private System.Windows.Forms.ToolStripMenuItem AddAnaAllCall;
        private System.Windows.Forms.ContextMenuStrip addDigContactMenu;
        private System.Windows.Forms.ToolStripMenuItem addDigContactToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddDigPcallPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDigGroupCallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddDigAllCallToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AddDigNoAddrToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDigRawdataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDefineDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addSPDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFullDplexVoiceToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip addScanListContMenu;
        private System.Windows.Forms.ToolStripMenuItem addScanListToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip addPttTempContMenu;
        private System.Windows.Forms.ToolStripMenuItem addPttTempToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip addDigGrpListContMenu;
        private System.Windows.Forms.ToolStripMenuItem addDigGrpListToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip addDtmfListContMenu;
        private System.Windows.Forms.ToolStripMenuItem addDtmfListToolStripMenuItem1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Splitter spt;
        private System.Windows.Forms.ContextMenuStrip delChContMenu;
        private System.Windows.Forms.ToolStripMenuItem delCHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rwParaToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton newStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem menuBaseSet;
        private System.Windows.Forms.ToolStripMenuItem menuBaseInfo;
        private System.Windows.Forms.ToolStripMenuItem menuToneSet;
        private System.Windows.Forms.ToolStripMenuItem menuBtnKey;
        private System.Windows.Forms.ToolStripMenuItem menuPublilcSet;
        private System.Windows.Forms.ToolStripMenuItem menuDMRBaseset;
        private System.Windows.Forms.ToolStripMenuItem menuDMREncrypt;
        private System.Windows.Forms.ToolStripMenuItem menuMessage;
        private System.Windows.Forms.ContextMenuStrip delCallContMenu;
        private System.Windows.Forms.ToolStripMenuItem delContactMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem writeToolStripMenuItem;
        private System.Windows.Forms.WebBrowser wbs;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ToolStripMenuItem printMemoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delZoneToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip delUrgSyscontextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem delUrgSystoolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tuneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem channelSetsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolMenuZone1;
        private System.Windows.Forms.ToolStripMenuItem toolMenuZone2;
        private System.Windows.Forms.ToolStripMenuItem remoteCtrlToolMenu;
        private System.Windows.Forms.ToolStripMenuItem dtmfSysToolMenu;
        private System.Windows.Forms.ToolStripMenuItem dtmfSequenceToolMenu;
        private System.Windows.Forms.ToolStripMenuItem enhanceEncryptToolMenu;
        private System.Windows.Forms.ToolStripMenuItem emergencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolMenuAlarmSys_1;
        private System.Windows.Forms.ToolStripMenuItem toolMenuAlarmSys_2;
        private System.Windows.Forms.ToolStripMenuItem toolMenuAlarmSys_3;
        private System.Windows.Forms.ToolStripMenuItem toolMenuAlarmSys_4;
        private System.Windows.Forms.ToolStripMenuItem toolMenuAlarmSys_5;
        private System.Windows.Forms.ToolStripMenuItem toolMenuAlarmSys_6;
        private System.Windows.Forms.ToolStripMenuItem toolMenuAlarmSys_7;
        private System.Windows.Forms.ToolStripMenuItem toolMenuAlarmSys_8;
        private System.Windows.Forms.ToolStripMenuItem MachineModelToolstripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ProductInfoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem generalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanlistMenu_1;
        private System.Windows.Forms.ToolStripMenuItem scanlistMenu_2;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表7ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表9ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表11ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表12ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表14ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 扫描列表13ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passwdToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serialPortSettingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem treeviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem dtmfSignalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem radioInfoToolStripMenuItem;
    }
}
