namespace JukeDoX2.Forms
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.contextMenuStripDataGridView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ReadSelectedItems = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RecSelectedItems = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripFile = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemFile_Play = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFile_RecFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemFile_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFile_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFile_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFile_Delete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemFile_Up = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFile_Down = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemFile_Property = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemFile_ModifyText = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripParagraph = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripParagraphMenuItem_PlayParagraph = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_RecPerCell = new System.Windows.Forms.ToolStripMenuItem();
            this.区切り録音KToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.チェックCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_CheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_CheckCancelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_CheckNode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_CheckCancelNode = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_CheckNodeMostDepth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripParagraphMenuItem_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripParagraphMenuItem_AddParagraph = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_AddDownParagraph = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripParagraphMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripParagraphMenuItem_Property = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMainForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.貼り付けPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditListViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripTextRead = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemText_PlayFromHere = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemText_RecFromHere = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemText_PlaySelected = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemText_RecSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemText_PlaySelectedLoop = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemText_AddUserDic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemText_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemText_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemText_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemText_Property = new System.Windows.Forms.ToolStripMenuItem();
            this.timerWaitPlay = new System.Windows.Forms.Timer(this.components);
            this.timerPlay = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_close = new JukeDoX2.Forms.JDButton();
            this.button_maximize = new JukeDoX2.Forms.JDButton();
            this.button_minimize = new JukeDoX2.Forms.JDButton();
            this.textBoxSpeed = new System.Windows.Forms.TextBox();
            this.textBoxVolume = new System.Windows.Forms.TextBox();
            this.textBoxLocale = new System.Windows.Forms.TextBox();
            this.buttonPlay = new JukeDoX2.Forms.JDButton();
            this.buttonFastForward = new JukeDoX2.Forms.JDButton();
            this.buttonRewind = new JukeDoX2.Forms.JDButton();
            this.buttonNext = new JukeDoX2.Forms.JDButton();
            this.buttonPrev = new JukeDoX2.Forms.JDButton();
            this.buttonStop = new JukeDoX2.Forms.JDButton();
            this.buttonRecFile = new JukeDoX2.Forms.JDButton();
            this.progressBarTime = new System.Windows.Forms.ProgressBar();
            this.labelTime = new System.Windows.Forms.Label();
            this.buttonRefresh = new JukeDoX2.Forms.JDButton();
            this.buttonMaxDown = new JukeDoX2.Forms.JDButton();
            this.buttonDown = new JukeDoX2.Forms.JDButton();
            this.buttonUp = new JukeDoX2.Forms.JDButton();
            this.buttonMaxUp = new JukeDoX2.Forms.JDButton();
            this.buttonPlayListRepeat = new JukeDoX2.Forms.JDButton();
            this.buttonPlayListShuffle = new JukeDoX2.Forms.JDButton();
            this.buttonPlayListNext = new JukeDoX2.Forms.JDButton();
            this.buttonPlayListPrev = new JukeDoX2.Forms.JDButton();
            this.buttonParagraphFastForward = new JukeDoX2.Forms.JDButton();
            this.buttonParagraphRewind = new JukeDoX2.Forms.JDButton();
            this.buttonParagraphRepeat = new JukeDoX2.Forms.JDButton();
            this.buttonParagraphShuffle = new JukeDoX2.Forms.JDButton();
            this.buttonDefaultVoice = new JukeDoX2.Forms.JDButton();
            this.buttonApply = new JukeDoX2.Forms.JDButton();
            this.checkBoxSignMode = new System.Windows.Forms.CheckBox();
            this.checkBoxBilingual = new System.Windows.Forms.CheckBox();
            this.checkBoxSuspendNext = new System.Windows.Forms.CheckBox();
            this.ButtonCancelSave = new JukeDoX2.Forms.JDButton();
            this.jdButtonTestPlay = new JukeDoX2.Forms.JDButton();
            this.buttonRemove = new JukeDoX2.Forms.JDButton();
            this.buttonDefaultSave = new JukeDoX2.Forms.JDButton();
            this.buttonApplySave = new JukeDoX2.Forms.JDButton();
            this.checkBoxHideImageErea = new System.Windows.Forms.CheckBox();
            this.checkBoxDispTag = new System.Windows.Forms.CheckBox();
            this.checkBoxParagraph = new System.Windows.Forms.CheckBox();
            this.checkBoxMainBackGround = new System.Windows.Forms.CheckBox();
            this.buttonSubWindow = new JukeDoX2.Forms.JDButton();
            this.buttonZoomOut = new JukeDoX2.Forms.JDButton();
            this.trackBarZoomText = new System.Windows.Forms.TrackBar();
            this.buttonZoomIn = new JukeDoX2.Forms.JDButton();
            this.trackBarZoomPicture = new System.Windows.Forms.TrackBar();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.buttonParagraphAfter = new JukeDoX2.Forms.JDButton();
            this.buttonParagraphBefore = new JukeDoX2.Forms.JDButton();
            this.buttonModify = new JukeDoX2.Forms.JDButton();
            this.button1 = new JukeDoX2.Forms.JDButton();
            this.button2 = new JukeDoX2.Forms.JDButton();
            this.button3 = new JukeDoX2.Forms.JDButton();
            this.button6 = new JukeDoX2.Forms.JDButton();
            this.button4 = new JukeDoX2.Forms.JDButton();
            this.button5 = new JukeDoX2.Forms.JDButton();
            this.buttonImageZoomIn = new JukeDoX2.Forms.JDButton();
            this.buttonImageZoomOut = new JukeDoX2.Forms.JDButton();
            this.openFileDialogAddFile = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialogAddFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.timerMouseOver = new System.Windows.Forms.Timer(this.components);
            this.timerMouseOverOut = new System.Windows.Forms.Timer(this.components);
            this.contextMenuAddTag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemTag_PlayHere = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTag_PlaySelected = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTag_AddUserDic = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemTag_Cut = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTag_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTag_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.folderBrowserDialogRec = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialogRec = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.columnHeaderText = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAttr = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.toolStripButtonCancel0 = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStripPanelControl = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_EditCurrentText = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_QuitMiniControl = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerTop = new JukeDoX2.Forms.JDSplitContainer();
            this.AltMenu = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイルを追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.フォルダを追加ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新規テキスト作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.プレイリストを開くLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.プレイリストを保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.文書のプロパティPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了QToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.設定SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.タイトルを読み上げるTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ルビを取り除くRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ルビを辞書に登録するEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.ユーザー辞書DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.再生PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.再生PToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.停止SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.前のファイルBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.次のファイルNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.前の見出しMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.次の見出しTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.録音SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ファイル録音FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.見出し録音PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.セル録音CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.区切り録音SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.編集EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.リピートRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RepeatOff = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RepeatOne = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RepeatAll = new System.Windows.Forms.ToolStripMenuItem();
            this.シャッフルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ShuffleOff = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ShuffleOn = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.foxitを起動FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.最新版の有無をチェックVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jukeDoXのホームページJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ユーザー認証UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControl = new JukeDoX2.Forms.JDPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panelVolume = new JukeDoX2.Forms.JDPanelJogDial();
            this.panelSpeed = new JukeDoX2.Forms.JDPanelJogDial20();
            this.pictureBoxMeterVolume = new System.Windows.Forms.PictureBox();
            this.pictureBoxMeterSpeed = new System.Windows.Forms.PictureBox();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageMain = new System.Windows.Forms.TabPage();
            this.splitContainerFileAndParagraph = new JukeDoX2.Forms.JDSplitContainer();
            this.labelPlayList = new System.Windows.Forms.Label();
            this.listBoxFile = new System.Windows.Forms.ListBox();
            this.labelChapterList = new System.Windows.Forms.Label();
            this.treeViewParagraph = new System.Windows.Forms.TreeView();
            this.tabPageSound = new System.Windows.Forms.TabPage();
            this.ButtonCancelVoice = new JukeDoX2.Forms.JDButton();
            this.checkBoxAutoLocale = new System.Windows.Forms.CheckBox();
            this.radioButtonFS = new System.Windows.Forms.RadioButton();
            this.radioButtonSAPI = new System.Windows.Forms.RadioButton();
            this.groupBoxSAPI = new System.Windows.Forms.GroupBox();
            this.textBoxSAPIPitch = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxSAPIVolume = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxSAPISpeed = new System.Windows.Forms.TextBox();
            this.trackBarSAPIPitch = new JukeDoX2.Forms.ColorSlider();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.trackBarSAPIVolume = new JukeDoX2.Forms.ColorSlider();
            this.labelSAPIVolume = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.trackBarSAPISpeed = new JukeDoX2.Forms.ColorSlider();
            this.labelSAPISpeed = new System.Windows.Forms.Label();
            this.labelSAPIVoice = new System.Windows.Forms.Label();
            this.comboBoxSAPIVoice = new System.Windows.Forms.ComboBox();
            this.groupBoxFS = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxFSVolume = new System.Windows.Forms.TextBox();
            this.textBoxFSIntonation = new System.Windows.Forms.TextBox();
            this.textBoxFSPitch = new System.Windows.Forms.TextBox();
            this.textBoxFSSpeed = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBarVolume = new JukeDoX2.Forms.ColorSlider();
            this.labelVolume = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trackBarIntonation = new JukeDoX2.Forms.ColorSlider();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.trackBarPitch = new JukeDoX2.Forms.ColorSlider();
            this.label4 = new System.Windows.Forms.Label();
            this.labelIntonation = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.trackBarSpeed = new JukeDoX2.Forms.ColorSlider();
            this.labelPitch = new System.Windows.Forms.Label();
            this.labelSpeed = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelRate = new System.Windows.Forms.Label();
            this.comboBoxRate = new System.Windows.Forms.ComboBox();
            this.labelVoice = new System.Windows.Forms.Label();
            this.comboBoxVoice = new System.Windows.Forms.ComboBox();
            this.comboBoxLocale = new System.Windows.Forms.ComboBox();
            this.checkBoxSAPIAutoChange = new System.Windows.Forms.CheckBox();
            this.buttonVoicePriorityDown = new JukeDoX2.Forms.JDButton();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonVoicePriorityUp = new JukeDoX2.Forms.JDButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBoxBGM = new System.Windows.Forms.GroupBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxBgmVolume = new System.Windows.Forms.TextBox();
            this.colorSliderVolume = new JukeDoX2.Forms.ColorSlider();
            this.buttonSavePath = new System.Windows.Forms.Button();
            this.textBoxBgm = new System.Windows.Forms.TextBox();
            this.SettingGroupBox = new System.Windows.Forms.GroupBox();
            this.textBoxPictureZoom = new System.Windows.Forms.TextBox();
            this.textBoxTextZoom = new System.Windows.Forms.TextBox();
            this.comboBoxBackGroundColor = new System.Windows.Forms.ComboBox();
            this.labelBackGroundColor = new System.Windows.Forms.Label();
            this.trackBarPictureZoom2 = new JukeDoX2.Forms.ColorSlider();
            this.trackBarTextZoom2 = new JukeDoX2.Forms.ColorSlider();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxTextColor = new System.Windows.Forms.ComboBox();
            this.labelTextColor = new System.Windows.Forms.Label();
            this.comboBoxTextBackGroundColor = new System.Windows.Forms.ComboBox();
            this.labelTextBackGroundColor = new System.Windows.Forms.Label();
            this.comboBoxHighlightColor = new System.Windows.Forms.ComboBox();
            this.labelHighlightColor = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.buttonDefaultVoiceSave = new JukeDoX2.Forms.JDButton();
            this.buttonMainBackGround = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelkbps = new System.Windows.Forms.Label();
            this.comboBoxFormat = new System.Windows.Forms.ComboBox();
            this.labelBitRate = new System.Windows.Forms.Label();
            this.comboBoxBitRate = new System.Windows.Forms.ComboBox();
            this.labelFormat = new System.Windows.Forms.Label();
            this.textBoxMainBackGround = new System.Windows.Forms.TextBox();
            this.splitContainerRight = new JukeDoX2.Forms.JDSplitContainer();
            this.panelTextAndZoom = new JukeDoX2.Forms.JDPanel();
            this.progressBarZoomText = new JukeDoX2.Forms.JDProgressBar();
            this.textBoxLanguage = new System.Windows.Forms.TextBox();
            this.splitContainerTextAndCell = new JukeDoX2.Forms.JDSplitContainer();
            this.panelDocx = new System.Windows.Forms.Panel();
            this.listViewEditDocx = new JukeDoX2.Forms.JDListView();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.panelText = new System.Windows.Forms.Panel();
            this.richTextBoxMain = new JukeDoX2.Forms.MyRichTextBox();
            this.toolStripModifyText = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonCancel = new JukeDoX2.Forms.JDToolStripDropDownButton();
            this.dataGridViewTest = new JukeDoX2.Forms.JDDataGridView();
            this.labelTitle = new System.Windows.Forms.Label();
            this.buttonMenuHide = new System.Windows.Forms.Button();
            this.panelMouseOver = new JukeDoX2.Forms.JDPanel();
            this.panelPictureAndZoom = new JukeDoX2.Forms.JDPanel();
            this.panelImage = new JukeDoX2.Forms.JDPanel();
            this.button7 = new JukeDoX2.Forms.JDButton();
            this.progressBarZoomPicture = new JukeDoX2.Forms.JDProgressBar();
            this.contextMenuStripDataGridView.SuspendLayout();
            this.contextMenuStripFile.SuspendLayout();
            this.contextMenuStripParagraph.SuspendLayout();
            this.contextMenuStripMainForm.SuspendLayout();
            this.contextMenuStripTextRead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoomText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoomPicture)).BeginInit();
            this.contextMenuAddTag.SuspendLayout();
            this.contextMenuStripPanelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTop)).BeginInit();
            this.splitContainerTop.Panel1.SuspendLayout();
            this.splitContainerTop.Panel2.SuspendLayout();
            this.splitContainerTop.SuspendLayout();
            this.AltMenu.SuspendLayout();
            this.panelControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeterVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMeterSpeed)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabPageMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerFileAndParagraph)).BeginInit();
            this.splitContainerFileAndParagraph.Panel1.SuspendLayout();
            this.splitContainerFileAndParagraph.Panel2.SuspendLayout();
            this.splitContainerFileAndParagraph.SuspendLayout();
            this.tabPageSound.SuspendLayout();
            this.groupBoxSAPI.SuspendLayout();
            this.groupBoxFS.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxBGM.SuspendLayout();
            this.SettingGroupBox.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.Panel2.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            this.panelTextAndZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTextAndCell)).BeginInit();
            this.splitContainerTextAndCell.Panel1.SuspendLayout();
            this.splitContainerTextAndCell.Panel2.SuspendLayout();
            this.splitContainerTextAndCell.SuspendLayout();
            this.panelDocx.SuspendLayout();
            this.panelText.SuspendLayout();
            this.toolStripModifyText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTest)).BeginInit();
            this.panelMouseOver.SuspendLayout();
            this.panelPictureAndZoom.SuspendLayout();
            this.panelImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripDataGridView
            // 
            this.contextMenuStripDataGridView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ReadSelectedItems,
            this.ToolStripMenuItem_RecSelectedItems});
            this.contextMenuStripDataGridView.Name = "contextMenuStripDataGridView";
            this.contextMenuStripDataGridView.Size = new System.Drawing.Size(185, 48);
            // 
            // ToolStripMenuItem_ReadSelectedItems
            // 
            this.ToolStripMenuItem_ReadSelectedItems.Name = "ToolStripMenuItem_ReadSelectedItems";
            this.ToolStripMenuItem_ReadSelectedItems.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_ReadSelectedItems.Text = "選択範囲を読み上げ";
            this.ToolStripMenuItem_ReadSelectedItems.Click += new System.EventHandler(this.ToolStripMenuItem_ReadSelectedItems_Click);
            // 
            // ToolStripMenuItem_RecSelectedItems
            // 
            this.ToolStripMenuItem_RecSelectedItems.Name = "ToolStripMenuItem_RecSelectedItems";
            this.ToolStripMenuItem_RecSelectedItems.Size = new System.Drawing.Size(184, 22);
            this.ToolStripMenuItem_RecSelectedItems.Text = "選択範囲を録音";
            this.ToolStripMenuItem_RecSelectedItems.Click += new System.EventHandler(this.ToolStripMenuItem_RecSelectedItems_Click);
            // 
            // contextMenuStripFile
            // 
            this.contextMenuStripFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemFile_Play,
            this.ToolStripMenuItemFile_RecFile,
            this.toolStripSeparator8,
            this.ToolStripMenuItemFile_Cut,
            this.ToolStripMenuItemFile_Copy,
            this.ToolStripMenuItemFile_Paste,
            this.ToolStripMenuItemFile_Delete,
            this.toolStripSeparator6,
            this.ToolStripMenuItemFile_Up,
            this.ToolStripMenuItemFile_Down,
            this.toolStripSeparator14,
            this.ToolStripMenuItemFile_Property,
            this.ToolStripMenuItemFile_ModifyText});
            this.contextMenuStripFile.Name = "contextMenuStripFile";
            this.contextMenuStripFile.Size = new System.Drawing.Size(169, 242);
            // 
            // ToolStripMenuItemFile_Play
            // 
            this.ToolStripMenuItemFile_Play.Name = "ToolStripMenuItemFile_Play";
            this.ToolStripMenuItemFile_Play.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_Play.Text = "再生(&P)";
            this.ToolStripMenuItemFile_Play.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // ToolStripMenuItemFile_RecFile
            // 
            this.ToolStripMenuItemFile_RecFile.Name = "ToolStripMenuItemFile_RecFile";
            this.ToolStripMenuItemFile_RecFile.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_RecFile.Text = "ファイル録音(&F)";
            this.ToolStripMenuItemFile_RecFile.Click += new System.EventHandler(this.ToolStripMenuItemFile_RecFile_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(165, 6);
            // 
            // ToolStripMenuItemFile_Cut
            // 
            this.ToolStripMenuItemFile_Cut.Enabled = false;
            this.ToolStripMenuItemFile_Cut.Name = "ToolStripMenuItemFile_Cut";
            this.ToolStripMenuItemFile_Cut.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_Cut.Text = "切り取り(&X)";
            this.ToolStripMenuItemFile_Cut.Visible = false;
            this.ToolStripMenuItemFile_Cut.Click += new System.EventHandler(this.ToolStripMenuItemFile_Cut_Click);
            // 
            // ToolStripMenuItemFile_Copy
            // 
            this.ToolStripMenuItemFile_Copy.Enabled = false;
            this.ToolStripMenuItemFile_Copy.Name = "ToolStripMenuItemFile_Copy";
            this.ToolStripMenuItemFile_Copy.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_Copy.Text = "コピー(&C)";
            this.ToolStripMenuItemFile_Copy.Visible = false;
            this.ToolStripMenuItemFile_Copy.Click += new System.EventHandler(this.ToolStripMenuItemFile_Copy_Click);
            // 
            // ToolStripMenuItemFile_Paste
            // 
            this.ToolStripMenuItemFile_Paste.Enabled = false;
            this.ToolStripMenuItemFile_Paste.Name = "ToolStripMenuItemFile_Paste";
            this.ToolStripMenuItemFile_Paste.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_Paste.Text = "貼り付け(&V)";
            this.ToolStripMenuItemFile_Paste.Click += new System.EventHandler(this.ToolStripMenuItemFile_Paste_Click);
            // 
            // ToolStripMenuItemFile_Delete
            // 
            this.ToolStripMenuItemFile_Delete.Enabled = false;
            this.ToolStripMenuItemFile_Delete.Name = "ToolStripMenuItemFile_Delete";
            this.ToolStripMenuItemFile_Delete.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_Delete.Text = "削除(&D)";
            this.ToolStripMenuItemFile_Delete.Click += new System.EventHandler(this.buttonDeleteFile_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(165, 6);
            // 
            // ToolStripMenuItemFile_Up
            // 
            this.ToolStripMenuItemFile_Up.Enabled = false;
            this.ToolStripMenuItemFile_Up.Name = "ToolStripMenuItemFile_Up";
            this.ToolStripMenuItemFile_Up.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_Up.Text = "上へ(&U)";
            this.ToolStripMenuItemFile_Up.Click += new System.EventHandler(this.ToolStripMenuItemFile_Up_Click);
            // 
            // ToolStripMenuItemFile_Down
            // 
            this.ToolStripMenuItemFile_Down.Enabled = false;
            this.ToolStripMenuItemFile_Down.Name = "ToolStripMenuItemFile_Down";
            this.ToolStripMenuItemFile_Down.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_Down.Text = "下へ(&D)";
            this.ToolStripMenuItemFile_Down.Click += new System.EventHandler(this.ToolStripMenuItemFile_Down_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(165, 6);
            // 
            // ToolStripMenuItemFile_Property
            // 
            this.ToolStripMenuItemFile_Property.Enabled = false;
            this.ToolStripMenuItemFile_Property.Name = "ToolStripMenuItemFile_Property";
            this.ToolStripMenuItemFile_Property.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_Property.Text = "プロパティ(&P)";
            this.ToolStripMenuItemFile_Property.Click += new System.EventHandler(this.ToolStripMenuItem_Property_Click);
            // 
            // ToolStripMenuItemFile_ModifyText
            // 
            this.ToolStripMenuItemFile_ModifyText.Enabled = false;
            this.ToolStripMenuItemFile_ModifyText.Name = "ToolStripMenuItemFile_ModifyText";
            this.ToolStripMenuItemFile_ModifyText.Size = new System.Drawing.Size(168, 22);
            this.ToolStripMenuItemFile_ModifyText.Text = "テキスト編集(&M)";
            this.ToolStripMenuItemFile_ModifyText.Click += new System.EventHandler(this.ToolStripMenuItemFile_ModifyText_Click);
            // 
            // contextMenuStripParagraph
            // 
            this.contextMenuStripParagraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripParagraphMenuItem_PlayParagraph,
            this.ToolStripParagraphMenuItem_RecPerCell,
            this.区切り録音KToolStripMenuItem,
            this.toolStripSeparator11,
            this.チェックCToolStripMenuItem,
            this.ToolStripParagraphMenuItem_CheckAll,
            this.ToolStripParagraphMenuItem_CheckCancelAll,
            this.ToolStripParagraphMenuItem_CheckNode,
            this.ToolStripParagraphMenuItem_CheckCancelNode,
            this.ToolStripParagraphMenuItem_CheckNodeMostDepth,
            this.toolStripSeparator9,
            this.ToolStripParagraphMenuItem_Copy,
            this.ToolStripParagraphMenuItem_Paste,
            this.toolStripSeparator10,
            this.ToolStripParagraphMenuItem_AddParagraph,
            this.ToolStripParagraphMenuItem_AddDownParagraph,
            this.toolStripSeparator15,
            this.ToolStripParagraphMenuItem_Edit,
            this.ToolStripParagraphMenuItem_Property});
            this.contextMenuStripParagraph.Name = "contextMenuStripFile";
            this.contextMenuStripParagraph.Size = new System.Drawing.Size(276, 358);
            // 
            // ToolStripParagraphMenuItem_PlayParagraph
            // 
            this.ToolStripParagraphMenuItem_PlayParagraph.Enabled = false;
            this.ToolStripParagraphMenuItem_PlayParagraph.Name = "ToolStripParagraphMenuItem_PlayParagraph";
            this.ToolStripParagraphMenuItem_PlayParagraph.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_PlayParagraph.Text = "再生(&P)";
            this.ToolStripParagraphMenuItem_PlayParagraph.Visible = false;
            this.ToolStripParagraphMenuItem_PlayParagraph.Click += new System.EventHandler(this.buttonPlay_Click);
            // 
            // ToolStripParagraphMenuItem_RecPerCell
            // 
            this.ToolStripParagraphMenuItem_RecPerCell.Enabled = false;
            this.ToolStripParagraphMenuItem_RecPerCell.Name = "ToolStripParagraphMenuItem_RecPerCell";
            this.ToolStripParagraphMenuItem_RecPerCell.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_RecPerCell.Text = "セル録音(&R)";
            this.ToolStripParagraphMenuItem_RecPerCell.Click += new System.EventHandler(this.ToolStripMenuItem_RecPerCell_Click);
            // 
            // 区切り録音KToolStripMenuItem
            // 
            this.区切り録音KToolStripMenuItem.Name = "区切り録音KToolStripMenuItem";
            this.区切り録音KToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.区切り録音KToolStripMenuItem.Text = "区切り録音(&K)";
            this.区切り録音KToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_SplitRec_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(272, 6);
            // 
            // チェックCToolStripMenuItem
            // 
            this.チェックCToolStripMenuItem.Name = "チェックCToolStripMenuItem";
            this.チェックCToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.チェックCToolStripMenuItem.Text = "チェック(&C)";
            this.チェックCToolStripMenuItem.Visible = false;
            // 
            // ToolStripParagraphMenuItem_CheckAll
            // 
            this.ToolStripParagraphMenuItem_CheckAll.Name = "ToolStripParagraphMenuItem_CheckAll";
            this.ToolStripParagraphMenuItem_CheckAll.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_CheckAll.Text = "すべてチェック(&A)";
            this.ToolStripParagraphMenuItem_CheckAll.Click += new System.EventHandler(this.ToolStripMenuItem_CheckAll_Click);
            // 
            // ToolStripParagraphMenuItem_CheckCancelAll
            // 
            this.ToolStripParagraphMenuItem_CheckCancelAll.Name = "ToolStripParagraphMenuItem_CheckCancelAll";
            this.ToolStripParagraphMenuItem_CheckCancelAll.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_CheckCancelAll.Text = "すべてチェック解除(&B)";
            this.ToolStripParagraphMenuItem_CheckCancelAll.Click += new System.EventHandler(this.ToolStripMenuItem_CheckCancelAll_Click);
            // 
            // ToolStripParagraphMenuItem_CheckNode
            // 
            this.ToolStripParagraphMenuItem_CheckNode.Name = "ToolStripParagraphMenuItem_CheckNode";
            this.ToolStripParagraphMenuItem_CheckNode.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_CheckNode.Text = "この下の階層の一括チェック(&K)";
            this.ToolStripParagraphMenuItem_CheckNode.Click += new System.EventHandler(this.ToolStripMenuItem_CheckNode_Click);
            // 
            // ToolStripParagraphMenuItem_CheckCancelNode
            // 
            this.ToolStripParagraphMenuItem_CheckCancelNode.Name = "ToolStripParagraphMenuItem_CheckCancelNode";
            this.ToolStripParagraphMenuItem_CheckCancelNode.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_CheckCancelNode.Text = "この下の階層の一括チェック解除(&D)";
            this.ToolStripParagraphMenuItem_CheckCancelNode.Click += new System.EventHandler(this.ToolStripMenuItem_CheckCancelNode_Click);
            // 
            // ToolStripParagraphMenuItem_CheckNodeMostDepth
            // 
            this.ToolStripParagraphMenuItem_CheckNodeMostDepth.Name = "ToolStripParagraphMenuItem_CheckNodeMostDepth";
            this.ToolStripParagraphMenuItem_CheckNodeMostDepth.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_CheckNodeMostDepth.Text = "最下層のみすべてチェック(&E)";
            this.ToolStripParagraphMenuItem_CheckNodeMostDepth.Click += new System.EventHandler(this.ToolStripMenuItem_CheckNodeMostDepth_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(272, 6);
            // 
            // ToolStripParagraphMenuItem_Copy
            // 
            this.ToolStripParagraphMenuItem_Copy.Name = "ToolStripParagraphMenuItem_Copy";
            this.ToolStripParagraphMenuItem_Copy.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_Copy.Text = "コピー(&C)";
            this.ToolStripParagraphMenuItem_Copy.Visible = false;
            // 
            // ToolStripParagraphMenuItem_Paste
            // 
            this.ToolStripParagraphMenuItem_Paste.Name = "ToolStripParagraphMenuItem_Paste";
            this.ToolStripParagraphMenuItem_Paste.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_Paste.Text = "貼り付け(&V)";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(272, 6);
            // 
            // ToolStripParagraphMenuItem_AddParagraph
            // 
            this.ToolStripParagraphMenuItem_AddParagraph.Name = "ToolStripParagraphMenuItem_AddParagraph";
            this.ToolStripParagraphMenuItem_AddParagraph.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_AddParagraph.Text = "見出し追加(&I)";
            this.ToolStripParagraphMenuItem_AddParagraph.Visible = false;
            this.ToolStripParagraphMenuItem_AddParagraph.Click += new System.EventHandler(this.ToolStripParagraphMenuItem_AddParagraph_Click);
            // 
            // ToolStripParagraphMenuItem_AddDownParagraph
            // 
            this.ToolStripParagraphMenuItem_AddDownParagraph.Enabled = false;
            this.ToolStripParagraphMenuItem_AddDownParagraph.Name = "ToolStripParagraphMenuItem_AddDownParagraph";
            this.ToolStripParagraphMenuItem_AddDownParagraph.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_AddDownParagraph.Text = "下の階層に見出し追加(&N)";
            this.ToolStripParagraphMenuItem_AddDownParagraph.Visible = false;
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(272, 6);
            // 
            // ToolStripParagraphMenuItem_Edit
            // 
            this.ToolStripParagraphMenuItem_Edit.Enabled = false;
            this.ToolStripParagraphMenuItem_Edit.Name = "ToolStripParagraphMenuItem_Edit";
            this.ToolStripParagraphMenuItem_Edit.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_Edit.Text = "編集(&T)";
            // 
            // ToolStripParagraphMenuItem_Property
            // 
            this.ToolStripParagraphMenuItem_Property.Name = "ToolStripParagraphMenuItem_Property";
            this.ToolStripParagraphMenuItem_Property.Size = new System.Drawing.Size(275, 22);
            this.ToolStripParagraphMenuItem_Property.Text = "プロパティ(&P)";
            this.ToolStripParagraphMenuItem_Property.Click += new System.EventHandler(this.ToolStripMenuItem_Property_Click);
            // 
            // contextMenuStripMainForm
            // 
            this.contextMenuStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.貼り付けPToolStripMenuItem,
            this.EditListViewMenuItem});
            this.contextMenuStripMainForm.Name = "contextMenuStripMainForm";
            this.contextMenuStripMainForm.Size = new System.Drawing.Size(142, 26);
            // 
            // 貼り付けPToolStripMenuItem
            // 
            this.貼り付けPToolStripMenuItem.Name = "貼り付けPToolStripMenuItem";
            this.貼り付けPToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.貼り付けPToolStripMenuItem.Text = "貼り付け(&P)";
            this.貼り付けPToolStripMenuItem.Click += new System.EventHandler(this.貼り付けPToolStripMenuItem_Click);
            // 
            // EditListViewMenuItem
            // 
            this.EditListViewMenuItem.Name = "EditListViewMenuItem";
            this.EditListViewMenuItem.Size = new System.Drawing.Size(141, 22);
            this.EditListViewMenuItem.Text = "編集(&E)";
            this.EditListViewMenuItem.Click += new System.EventHandler(this.listViewEditDocx.ListView_DoubleClick);
            // 
            // contextMenuStripTextRead
            // 
            this.contextMenuStripTextRead.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemText_PlayFromHere,
            this.ToolStripMenuItemText_RecFromHere,
            this.ToolStripMenuItemText_PlaySelected,
            this.ToolStripMenuItemText_RecSelected,
            this.ToolStripMenuItemText_PlaySelectedLoop,
            this.ToolStripMenuItemText_AddUserDic,
            this.toolStripSeparator12,
            this.ToolStripMenuItemText_Cut,
            this.ToolStripMenuItemText_Copy,
            this.ToolStripMenuItemText_Paste,
            this.toolStripSeparator13,
            this.ToolStripMenuItemText_Property});
            this.contextMenuStripTextRead.Name = "contextMenuStripTextRead";
            this.contextMenuStripTextRead.Size = new System.Drawing.Size(226, 236);
            // 
            // ToolStripMenuItemText_PlayFromHere
            // 
            this.ToolStripMenuItemText_PlayFromHere.Enabled = false;
            this.ToolStripMenuItemText_PlayFromHere.Name = "ToolStripMenuItemText_PlayFromHere";
            this.ToolStripMenuItemText_PlayFromHere.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_PlayFromHere.Text = "ここから再生(&S)";
            this.ToolStripMenuItemText_PlayFromHere.Click += new System.EventHandler(this.ToolStripMenuItem_PlayFromHere_Click);
            // 
            // ToolStripMenuItemText_RecFromHere
            // 
            this.ToolStripMenuItemText_RecFromHere.Enabled = false;
            this.ToolStripMenuItemText_RecFromHere.Name = "ToolStripMenuItemText_RecFromHere";
            this.ToolStripMenuItemText_RecFromHere.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_RecFromHere.Text = "ここから録音(&R)";
            this.ToolStripMenuItemText_RecFromHere.Click += new System.EventHandler(this.ToolStripMenuItem_RecFromHere_Click);
            // 
            // ToolStripMenuItemText_PlaySelected
            // 
            this.ToolStripMenuItemText_PlaySelected.Enabled = false;
            this.ToolStripMenuItemText_PlaySelected.Name = "ToolStripMenuItemText_PlaySelected";
            this.ToolStripMenuItemText_PlaySelected.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_PlaySelected.Text = "選択範囲を再生(&P)";
            this.ToolStripMenuItemText_PlaySelected.Click += new System.EventHandler(this.ToolStripMenuItemText_PlaySelected_Click);
            // 
            // ToolStripMenuItemText_RecSelected
            // 
            this.ToolStripMenuItemText_RecSelected.Enabled = false;
            this.ToolStripMenuItemText_RecSelected.Name = "ToolStripMenuItemText_RecSelected";
            this.ToolStripMenuItemText_RecSelected.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_RecSelected.Text = "選択範囲を録音(&E)";
            this.ToolStripMenuItemText_RecSelected.Click += new System.EventHandler(this.ToolStripMenuItemText_RecSelected_Click);
            // 
            // ToolStripMenuItemText_PlaySelectedLoop
            // 
            this.ToolStripMenuItemText_PlaySelectedLoop.Enabled = false;
            this.ToolStripMenuItemText_PlaySelectedLoop.Name = "ToolStripMenuItemText_PlaySelectedLoop";
            this.ToolStripMenuItemText_PlaySelectedLoop.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_PlaySelectedLoop.Text = "選択範囲を繰り返し再生(&L)";
            this.ToolStripMenuItemText_PlaySelectedLoop.Click += new System.EventHandler(this.ToolStripMenuItemText_PlaySelectedLoop_Click);
            // 
            // ToolStripMenuItemText_AddUserDic
            // 
            this.ToolStripMenuItemText_AddUserDic.Enabled = false;
            this.ToolStripMenuItemText_AddUserDic.Name = "ToolStripMenuItemText_AddUserDic";
            this.ToolStripMenuItemText_AddUserDic.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_AddUserDic.Text = "ユーザ辞書に追加(&D)";
            this.ToolStripMenuItemText_AddUserDic.Click += new System.EventHandler(this.ToolStripMenuItem_AddUserDic_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(222, 6);
            // 
            // ToolStripMenuItemText_Cut
            // 
            this.ToolStripMenuItemText_Cut.Enabled = false;
            this.ToolStripMenuItemText_Cut.Name = "ToolStripMenuItemText_Cut";
            this.ToolStripMenuItemText_Cut.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_Cut.Text = "切り取り(&X)";
            this.ToolStripMenuItemText_Cut.Visible = false;
            this.ToolStripMenuItemText_Cut.Click += new System.EventHandler(this.ToolStripMenuItemText_Cut_Click);
            // 
            // ToolStripMenuItemText_Copy
            // 
            this.ToolStripMenuItemText_Copy.Enabled = false;
            this.ToolStripMenuItemText_Copy.Name = "ToolStripMenuItemText_Copy";
            this.ToolStripMenuItemText_Copy.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_Copy.Text = "コピー(&C)";
            this.ToolStripMenuItemText_Copy.Click += new System.EventHandler(this.ToolStripMenuItemText_Copy_Click);
            // 
            // ToolStripMenuItemText_Paste
            // 
            this.ToolStripMenuItemText_Paste.Enabled = false;
            this.ToolStripMenuItemText_Paste.Name = "ToolStripMenuItemText_Paste";
            this.ToolStripMenuItemText_Paste.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_Paste.Text = "貼り付け(&V)";
            this.ToolStripMenuItemText_Paste.Click += new System.EventHandler(this.ToolStripMenuItem_Paste_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(222, 6);
            // 
            // ToolStripMenuItemText_Property
            // 
            this.ToolStripMenuItemText_Property.Name = "ToolStripMenuItemText_Property";
            this.ToolStripMenuItemText_Property.Size = new System.Drawing.Size(225, 22);
            this.ToolStripMenuItemText_Property.Text = "文章のプロパティ";
            this.ToolStripMenuItemText_Property.Click += new System.EventHandler(this.ToolStripMenuItem_Property_Click);
            // 
            // timerWaitPlay
            // 
            this.timerWaitPlay.Interval = 200;
            this.timerWaitPlay.Tick += new System.EventHandler(this.timerWaitPlay_Tick);
            // 
            // timerPlay
            // 
            this.timerPlay.Tick += new System.EventHandler(this.timerPlay_Tick);
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_close.BackColor = System.Drawing.Color.Transparent;
            this.button_close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_close.BackgroundImage")));
            this.button_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_close.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_close.Image = ((System.Drawing.Image)(resources.GetObject("button_close.Image")));
            this.button_close.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button_close.ImageMouseDown")));
            this.button_close.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button_close.ImageMouseEnter")));
            this.button_close.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button_close.ImageNormal")));
            this.button_close.Location = new System.Drawing.Point(870, 12);
            this.button_close.Name = "button_close";
            this.button_close.Pushed = false;
            this.button_close.Size = new System.Drawing.Size(35, 23);
            this.button_close.TabIndex = 2;
            this.button_close.Text = "閉じる";
            this.toolTip1.SetToolTip(this.button_close, "閉じる");
            this.button_close.UseVisualStyleBackColor = false;
            this.button_close.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // button_maximize
            // 
            this.button_maximize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_maximize.BackColor = System.Drawing.Color.Transparent;
            this.button_maximize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_maximize.BackgroundImage")));
            this.button_maximize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_maximize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_maximize.Image = ((System.Drawing.Image)(resources.GetObject("button_maximize.Image")));
            this.button_maximize.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button_maximize.ImageMouseDown")));
            this.button_maximize.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button_maximize.ImageMouseEnter")));
            this.button_maximize.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button_maximize.ImageNormal")));
            this.button_maximize.ImagePushed = ((System.Drawing.Image)(resources.GetObject("button_maximize.ImagePushed")));
            this.button_maximize.ImagePushedMouseDown = ((System.Drawing.Image)(resources.GetObject("button_maximize.ImagePushedMouseDown")));
            this.button_maximize.ImagePushedMouseEnter = ((System.Drawing.Image)(resources.GetObject("button_maximize.ImagePushedMouseEnter")));
            this.button_maximize.Location = new System.Drawing.Point(840, 12);
            this.button_maximize.Name = "button_maximize";
            this.button_maximize.Pushed = false;
            this.button_maximize.Size = new System.Drawing.Size(23, 23);
            this.button_maximize.TabIndex = 1;
            this.button_maximize.Text = "最大化";
            this.toolTip1.SetToolTip(this.button_maximize, "最大化");
            this.button_maximize.UseVisualStyleBackColor = false;
            this.button_maximize.Click += new System.EventHandler(this.button_maximize_Click);
            // 
            // button_minimize
            // 
            this.button_minimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_minimize.BackColor = System.Drawing.Color.Transparent;
            this.button_minimize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_minimize.BackgroundImage")));
            this.button_minimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_minimize.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_minimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_minimize.Image = ((System.Drawing.Image)(resources.GetObject("button_minimize.Image")));
            this.button_minimize.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("button_minimize.ImageMouseDown")));
            this.button_minimize.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("button_minimize.ImageMouseEnter")));
            this.button_minimize.ImageNormal = ((System.Drawing.Image)(resources.GetObject("button_minimize.ImageNormal")));
            this.button_minimize.Location = new System.Drawing.Point(810, 12);
            this.button_minimize.Name = "button_minimize";
            this.button_minimize.Pushed = false;
            this.button_minimize.Size = new System.Drawing.Size(23, 23);
            this.button_minimize.TabIndex = 0;
            this.button_minimize.Text = "最小化";
            this.toolTip1.SetToolTip(this.button_minimize, "最小化");
            this.button_minimize.UseVisualStyleBackColor = false;
            this.button_minimize.Click += new System.EventHandler(this.buttonMinimize_Click);
            // 
            // textBoxSpeed
            // 
            this.textBoxSpeed.AccessibleName = "速度";
            this.textBoxSpeed.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBoxSpeed.Location = new System.Drawing.Point(48, 101);
            this.textBoxSpeed.Name = "textBoxSpeed";
            this.textBoxSpeed.ReadOnly = true;
            this.textBoxSpeed.Size = new System.Drawing.Size(30, 19);
            this.textBoxSpeed.TabIndex = 11;
            this.textBoxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxSpeed, "速度");
            // 
            // textBoxVolume
            // 
            this.textBoxVolume.AccessibleName = "音量";
            this.textBoxVolume.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBoxVolume.Location = new System.Drawing.Point(122, 101);
            this.textBoxVolume.Name = "textBoxVolume";
            this.textBoxVolume.ReadOnly = true;
            this.textBoxVolume.Size = new System.Drawing.Size(30, 19);
            this.textBoxVolume.TabIndex = 13;
            this.textBoxVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBoxVolume, "音量");
            // 
            // textBoxLocale
            // 
            this.textBoxLocale.AccessibleName = "言語";
            this.textBoxLocale.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.textBoxLocale.Location = new System.Drawing.Point(12, 75);
            this.textBoxLocale.Name = "textBoxLocale";
            this.textBoxLocale.ReadOnly = true;
            this.textBoxLocale.Size = new System.Drawing.Size(140, 19);
            this.textBoxLocale.TabIndex = 9;
            this.toolTip1.SetToolTip(this.textBoxLocale, "言語");
            // 
            // buttonPlay
            // 
            this.buttonPlay.AccessibleName = "再生";
            this.buttonPlay.AllowDrop = true;
            this.buttonPlay.BackColor = System.Drawing.Color.Transparent;
            this.buttonPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonPlay.FlatAppearance.BorderSize = 0;
            this.buttonPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlay.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonPlay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonPlay.Image = ((System.Drawing.Image)(resources.GetObject("buttonPlay.Image")));
            this.buttonPlay.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonPlay.ImageMouseDown")));
            this.buttonPlay.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonPlay.ImageMouseEnter")));
            this.buttonPlay.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonPlay.ImageNormal")));
            this.buttonPlay.ImagePushed = ((System.Drawing.Image)(resources.GetObject("buttonPlay.ImagePushed")));
            this.buttonPlay.ImagePushedMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonPlay.ImagePushedMouseDown")));
            this.buttonPlay.ImagePushedMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonPlay.ImagePushedMouseEnter")));
            this.buttonPlay.Location = new System.Drawing.Point(135, 23);
            this.buttonPlay.MaximumSize = new System.Drawing.Size(50, 50);
            this.buttonPlay.MinimumSize = new System.Drawing.Size(50, 50);
            this.buttonPlay.Name = "buttonPlay";
            this.buttonPlay.Pushed = false;
            this.buttonPlay.Size = new System.Drawing.Size(50, 50);
            this.buttonPlay.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonPlay, "再生");
            this.buttonPlay.UseVisualStyleBackColor = true;
            this.buttonPlay.Click += new System.EventHandler(this.buttonPlay_Click);
            this.buttonPlay.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonPlay.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonFastForward
            // 
            this.buttonFastForward.AccessibleName = "次のチャプター";
            this.buttonFastForward.AllowDrop = true;
            this.buttonFastForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonFastForward.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonFastForward.FlatAppearance.BorderSize = 0;
            this.buttonFastForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFastForward.Image = ((System.Drawing.Image)(resources.GetObject("buttonFastForward.Image")));
            this.buttonFastForward.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonFastForward.ImageMouseDown")));
            this.buttonFastForward.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonFastForward.ImageMouseEnter")));
            this.buttonFastForward.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonFastForward.ImageNormal")));
            this.buttonFastForward.Location = new System.Drawing.Point(240, 36);
            this.buttonFastForward.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFastForward.MaximumSize = new System.Drawing.Size(25, 25);
            this.buttonFastForward.MinimumSize = new System.Drawing.Size(25, 25);
            this.buttonFastForward.Name = "buttonFastForward";
            this.buttonFastForward.Pushed = false;
            this.buttonFastForward.Size = new System.Drawing.Size(25, 25);
            this.buttonFastForward.TabIndex = 7;
            this.toolTip1.SetToolTip(this.buttonFastForward, "次のチャプター");
            this.buttonFastForward.UseVisualStyleBackColor = true;
            this.buttonFastForward.Click += new System.EventHandler(this.buttonFastForward_Click);
            this.buttonFastForward.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonFastForward.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonRewind
            // 
            this.buttonRewind.AccessibleName = "前のチャプター";
            this.buttonRewind.AllowDrop = true;
            this.buttonRewind.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonRewind.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonRewind.FlatAppearance.BorderSize = 0;
            this.buttonRewind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRewind.Image = ((System.Drawing.Image)(resources.GetObject("buttonRewind.Image")));
            this.buttonRewind.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonRewind.ImageMouseDown")));
            this.buttonRewind.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonRewind.ImageMouseEnter")));
            this.buttonRewind.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonRewind.ImageNormal")));
            this.buttonRewind.Location = new System.Drawing.Point(49, 36);
            this.buttonRewind.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRewind.MaximumSize = new System.Drawing.Size(25, 25);
            this.buttonRewind.MinimumSize = new System.Drawing.Size(25, 25);
            this.buttonRewind.Name = "buttonRewind";
            this.buttonRewind.Pushed = false;
            this.buttonRewind.Size = new System.Drawing.Size(25, 25);
            this.buttonRewind.TabIndex = 3;
            this.toolTip1.SetToolTip(this.buttonRewind, "前のチャプター");
            this.buttonRewind.UseVisualStyleBackColor = true;
            this.buttonRewind.Click += new System.EventHandler(this.buttonRewind_Click);
            this.buttonRewind.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonRewind.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonNext
            // 
            this.buttonNext.AccessibleName = "次のファイル";
            this.buttonNext.AllowDrop = true;
            this.buttonNext.FlatAppearance.BorderSize = 0;
            this.buttonNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonNext.ForeColor = System.Drawing.Color.Black;
            this.buttonNext.Image = ((System.Drawing.Image)(resources.GetObject("buttonNext.Image")));
            this.buttonNext.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonNext.ImageMouseDown")));
            this.buttonNext.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonNext.ImageMouseEnter")));
            this.buttonNext.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonNext.ImageNormal")));
            this.buttonNext.Location = new System.Drawing.Point(274, 35);
            this.buttonNext.MaximumSize = new System.Drawing.Size(25, 25);
            this.buttonNext.MinimumSize = new System.Drawing.Size(25, 25);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Pushed = false;
            this.buttonNext.Size = new System.Drawing.Size(25, 25);
            this.buttonNext.TabIndex = 8;
            this.buttonNext.Text = ">|";
            this.toolTip1.SetToolTip(this.buttonNext, "次のファイル");
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            this.buttonNext.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonNext.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonPrev
            // 
            this.buttonPrev.AccessibleName = "前のファイル";
            this.buttonPrev.AllowDrop = true;
            this.buttonPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonPrev.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonPrev.FlatAppearance.BorderSize = 0;
            this.buttonPrev.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPrev.ForeColor = System.Drawing.Color.Black;
            this.buttonPrev.Image = ((System.Drawing.Image)(resources.GetObject("buttonPrev.Image")));
            this.buttonPrev.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonPrev.ImageMouseDown")));
            this.buttonPrev.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonPrev.ImageMouseEnter")));
            this.buttonPrev.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonPrev.ImageNormal")));
            this.buttonPrev.Location = new System.Drawing.Point(14, 35);
            this.buttonPrev.Margin = new System.Windows.Forms.Padding(0);
            this.buttonPrev.MaximumSize = new System.Drawing.Size(25, 25);
            this.buttonPrev.MinimumSize = new System.Drawing.Size(25, 25);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Pushed = false;
            this.buttonPrev.Size = new System.Drawing.Size(25, 25);
            this.buttonPrev.TabIndex = 2;
            this.buttonPrev.Text = "|<";
            this.toolTip1.SetToolTip(this.buttonPrev, "前のファイル");
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            this.buttonPrev.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonPrev.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            // 
            // buttonStop
            // 
            this.buttonStop.AccessibleName = "停止";
            this.buttonStop.AllowDrop = true;
            this.buttonStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonStop.FlatAppearance.BorderSize = 0;
            this.buttonStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStop.Image = ((System.Drawing.Image)(resources.GetObject("buttonStop.Image")));
            this.buttonStop.ImageMouseDown = ((System.Drawing.Image)(resources.GetObject("buttonStop.ImageMouseDown")));
            this.buttonStop.ImageMouseEnter = ((System.Drawing.Image)(resources.GetObject("buttonStop.ImageMouseEnter")));
            this.buttonStop.ImageNormal = ((System.Drawing.Image)(resources.GetObject("buttonStop.ImageNormal")));
            this.buttonStop.Location = new System.Drawing.Point(85, 27);
            this.buttonStop.MaximumSize = new System.Drawing.Size(40, 40);
            this.buttonStop.MinimumSize = new System.Drawing.Size(40, 40);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Pushed = false;
            this.buttonStop.Size = new System.Drawing.Size(40, 40);
            this.buttonStop.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonStop, "停止");
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            this.buttonStop.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.buttonStop.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            //
            // buttonRecFile
            //
            this.buttonRecFile.AccessibleName = "録音";
            InitializeButtons();
            InitializeMenuBarAndLeftPane();
            InitializeSettingsTabsAndTextArea();
            InitializePicturePaneAndForm();
        }
    }
}
