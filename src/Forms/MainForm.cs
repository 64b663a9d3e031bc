/*
 * Holds the state of a Windows Forms window. Its fields are a menu strip with its menu items,
 * several context menus, a tree view, a list box, a rich text box subclass, a grid, a list view,
 * split containers, tab pages, sliders, timers and file and folder dialogs. It also keeps the
 * runtime values shared by the form's methods: speech and application settings objects, recording
 * and edit flags, counters, a stopwatch and a worker thread handle. The only behavior is the
 * Dispose override, which frees the components container when disposal is explicit and then passes
 * control to Form's own disposal. Many controls and state fields are public, so other types can
 * read and change them directly.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using System.Speech.Synthesis;

using JukeDoX2.Properties;
using JukeDoX2.Settings;
using JukeDoX2.Functions;
using JukeDoX2.DocumentReader;

namespace JukeDoX2.Forms
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Being const, the value 5 is substituted at compile time wherever this class uses it, and
		/// being private, only this class can refer to it.
		/// </summary>
		private const int IMAGE_COUNT = 5;

		/// <summary>
		/// Only objects added to this container are released by the Dispose override below. It can
		/// stay null, and Dispose checks for that.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private JDButton buttonModify;
		private JDButton buttonSubWindow;
		/// <summary>
		/// Public, unlike most controls here, so code outside the form can read or change this grid
		/// directly. The same holds for the other public control fields in this class.
		/// </summary>
		public JDDataGridView dataGridViewTest;
		public MyRichTextBox richTextBoxMain;
		public System.Windows.Forms.TextBox textBoxTitle;
		private JDSplitContainer splitContainerTop;
		
		/// <summary>
		/// Windows Forms timers raise Tick on the UI thread, so their handlers can touch controls
		/// without Invoke. timerPlay below is public, so other types can start or stop it.
		/// </summary>
		private System.Windows.Forms.Timer timerWaitPlay;
		public System.Windows.Forms.Timer timerPlay;
		
		private System.Windows.Forms.ToolTip toolTip1;
		private JDButton buttonParagraphAfter;
		private JDButton buttonParagraphBefore;
		/// <summary>
		/// The menu hierarchy comes from how items are added to this strip's Items and to each
		/// item's DropDownItems, not from the order of the fields below.
		/// </summary>
		private System.Windows.Forms.MenuStrip AltMenu;
		/// <summary>
		/// C# allows non-ASCII letters in identifiers, so these menu item names are used exactly as
		/// written. Any reference to them must match character for character.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem ファイルFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ファイルを追加ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem フォルダを追加ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 新規テキスト作成ToolStripMenuItem;
		private JDButton button_close;
		private System.Windows.Forms.ToolStripMenuItem 設定SToolStripMenuItem;
		private JDButton button_maximize;
		private JDButton button_minimize;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem プレイリストを開くLToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem プレイリストを保存SToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem 終了QToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem タイトルを読み上げるTToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ルビを取り除くRToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem ユーザー辞書DToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 操作CToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 再生PToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 再生PToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 停止SToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem 前のファイルBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 次のファイルNToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem 前の見出しMToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 次の見出しTToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 録音SToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ファイル録音FToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 見出し録音PToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem セル録音CToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 区切り録音SToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 編集EToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem リピートRToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RepeatOff;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RepeatOne;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RepeatAll;
		private System.Windows.Forms.ToolStripMenuItem シャッフルFToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ShuffleOff;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ShuffleOn;
		private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ヘルプHToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem 最新版の有無をチェックVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem jukeDoXのホームページJToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem バージョン情報AToolStripMenuItem;
		/// <summary>
		/// The only ToolStripMenuItem field declared public, so other types can change its state,
		/// such as Enabled or Text, without going through the form.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem ユーザー認証UToolStripMenuItem;
		private System.Windows.Forms.TabControl tabControlMain;
		private System.Windows.Forms.TabPage tabPageMain;
		public TreeView treeViewParagraph;
		private System.Windows.Forms.CheckBox checkBoxSuspendNext;
		private System.Windows.Forms.Label labelChapterList;
		private System.Windows.Forms.Label labelPlayList;
		public System.Windows.Forms.ListBox listBoxFile;
		private System.Windows.Forms.TabPage tabPageSound;
		private JDButton buttonApply;
		private JDButton buttonDefaultVoice;
		/// <summary>
		/// A radio button with AutoCheck unchecks only its siblings in the same parent container,
		/// so this pair is exclusive only if both share a parent.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonFS;
		private System.Windows.Forms.RadioButton radioButtonSAPI;
		private System.Windows.Forms.GroupBox groupBoxSAPI;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// In this group the pitch and speed sliders are public and the volume slider is private,
		/// so outside code can reach only the first two directly.
		/// </summary>
		public ColorSlider trackBarSAPIPitch;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private ColorSlider trackBarSAPIVolume;
		private System.Windows.Forms.Label labelSAPIVolume;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		public ColorSlider trackBarSAPISpeed;
		private System.Windows.Forms.Label labelSAPISpeed;
		private System.Windows.Forms.Label labelSAPIVoice;
		private System.Windows.Forms.ComboBox comboBoxSAPIVoice;
		private System.Windows.Forms.GroupBox groupBoxFS;
		private System.Windows.Forms.CheckBox checkBoxSignMode;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// In this second slider group only trackBarSpeed is public. Volume, intonation and pitch
		/// are reachable only from inside the form.
		/// </summary>
		private ColorSlider trackBarVolume;
		private System.Windows.Forms.Label labelVolume;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private ColorSlider trackBarIntonation;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private ColorSlider trackBarPitch;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label labelIntonation;
		private System.Windows.Forms.Label label11;
		public ColorSlider trackBarSpeed;
		private System.Windows.Forms.Label labelPitch;
		private System.Windows.Forms.Label labelSpeed;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label labelRate;
		/// <summary>
		/// Public, so other types can read or set the selected rate directly. Setting SelectedIndex
		/// outside -1 to Items.Count - 1 throws ArgumentOutOfRangeException.
		/// </summary>
		public System.Windows.Forms.ComboBox comboBoxRate;
		private System.Windows.Forms.Label labelVoice;
		private System.Windows.Forms.ComboBox comboBoxVoice;
		private System.Windows.Forms.CheckBox checkBoxBilingual;
		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.TabPage tabPage1;
		private JDSplitContainer splitContainerTextAndCell;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label labelkbps;
		private System.Windows.Forms.ComboBox comboBoxFormat;
		private System.Windows.Forms.Label labelBitRate;
		private System.Windows.Forms.ComboBox comboBoxBitRate;
		private System.Windows.Forms.Label labelFormat;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox checkBoxParagraph;
		private System.Windows.Forms.GroupBox SettingGroupBox;
		private JDButton buttonApplySave;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox checkBoxDispTag;
		private JDPanel panelMouseOver;
		public JDButton button1;
		public JDButton button2;
		public JDButton button3;
		public JDButton button6;
		public JDButton button4;
		public JDButton button5;
		/// <summary>
		/// A dialog's ShowDialog result has to be checked before its FileName or SelectedPath is
		/// used. Those properties keep their old values when the user cancels.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialogAddFile;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripFile;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_Property;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_Delete;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_ModifyText;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_Paste;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogAddFolder;
		private System.Windows.Forms.ComboBox comboBoxTextColor;
		private System.Windows.Forms.Label labelTextColor;
		private System.Windows.Forms.ComboBox comboBoxTextBackGroundColor;
		private System.Windows.Forms.Label labelTextBackGroundColor;
		private System.Windows.Forms.ComboBox comboBoxHighlightColor;
		private System.Windows.Forms.Label labelHighlightColor;
		private System.Windows.Forms.ToolStripMenuItem ルビを辞書に登録するEToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem foxitを起動FToolStripMenuItem;
		private System.Windows.Forms.TrackBar trackBarZoomText;
		private System.Windows.Forms.TrackBar trackBarZoomPicture;
		private System.Windows.Forms.Button buttonMenuHide;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripParagraph;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_PlayParagraph;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_RecPerCell;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_CheckAll;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_CheckCancelAll;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_CheckNode;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_CheckCancelNode;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_CheckNodeMostDepth;
		/// <summary>
		/// The playback buttons, time progress bar and time label declared after this panel are
		/// public, so other types can enable, disable or update them directly.
		/// </summary>
		private JDPanel panelControl;
		public JDButton buttonRecFile;
		public JDButton buttonFastForward;
		public JDButton buttonRewind;
		public JDButton buttonNext;
		public JDButton buttonPrev;
		public JDButton buttonStop;
		public JDButton buttonPlay;
		/// <summary>
		/// Value must stay within Minimum to Maximum. Setting it outside that range throws
		/// ArgumentOutOfRangeException, so any derived position has to be clamped first.
		/// </summary>
		public System.Windows.Forms.ProgressBar progressBarTime;
		public System.Windows.Forms.Label labelTime;
		private JDSplitContainer splitContainerFileAndParagraph;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_Play;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_Copy;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_Paste;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_RecFile;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_Cut;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_Copy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_Property;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripTextRead;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_PlayFromHere;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_RecFromHere;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_Cut;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_Copy;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_Paste;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_Property;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripMainForm;
		private System.Windows.Forms.ToolStripMenuItem 貼り付けPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EditListViewMenuItem;
		private JDPanel panelPictureAndZoom;
		private JDButton buttonZoomOut;
		private JDButton buttonZoomIn;
		private JDPanel panelImage;
		private JDButton buttonImageZoomIn;
		private JDButton buttonImageZoomOut;
		private JDProgressBar progressBarZoomPicture;
		private JDProgressBar progressBarZoomText;
		private System.Windows.Forms.TextBox textBoxLanguage;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_Up;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemFile_Down;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private JDButton buttonVoicePriorityDown;
		private JDButton buttonVoicePriorityUp;
		private System.Windows.Forms.CheckBox checkBoxAutoLocale;
		private System.Windows.Forms.Label label17;
		private ColorSlider trackBarPictureZoom2;
		private ColorSlider trackBarTextZoom2;
		private System.Windows.Forms.Label label18;
		private JDButton button7;
		private JDButton buttonPlayListRepeat;
		private JDButton buttonPlayListShuffle;
		public JDButton buttonPlayListNext;
		public JDButton buttonPlayListPrev;
		public JDButton buttonParagraphFastForward;
		public JDButton buttonParagraphRewind;
		private JDButton buttonParagraphRepeat;
		private JDButton buttonParagraphShuffle;
		private System.Windows.Forms.CheckBox checkBoxHideImageErea;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_AddParagraph;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_AddDownParagraph;
		private JDButton buttonMaxDown;
		private JDButton buttonDown;
		private JDButton buttonUp;
		private JDButton buttonMaxUp;
		private JDButton buttonRefresh;
		private System.Windows.Forms.PictureBox pictureBoxMeterSpeed;
		private System.Windows.Forms.PictureBox pictureBoxMeterVolume;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_AddUserDic;
		private System.Windows.Forms.Timer timerMouseOver;
		private System.Windows.Forms.Timer timerMouseOverOut;
		private JDButton buttonDefaultSave;
		private JDPanel panelTextAndZoom;
		private JDSplitContainer splitContainerRight;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_PlaySelected;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_PlaySelectedLoop;
		private System.Windows.Forms.ContextMenuStrip contextMenuAddTag;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTag_PlayHere;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTag_AddUserDic;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		private System.Windows.Forms.ToolStrip toolStripModifyText;
		/// <summary>
		/// Two cancel items with near-identical names but different types: toolStripButtonCancel0
		/// is a plain ToolStripButton and toolStripButtonCancel is a JDToolStripDropDownButton.
		/// Check which one a change is meant for.
		/// </summary>
		private System.Windows.Forms.ToolStripButton toolStripButtonCancel0;
		private System.Windows.Forms.ToolStripMenuItem 区切り録音KToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripParagraphMenuItem_Edit;
		private System.Windows.Forms.ToolStripMenuItem 文書のプロパティPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTag_Paste;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTag_Cut;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTag_Copy;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogRec;
		private System.Windows.Forms.SaveFileDialog saveFileDialogRec;
		private System.Windows.Forms.ComboBox comboBoxBackGroundColor;
		private System.Windows.Forms.Label labelBackGroundColor;
		private JDButton buttonDefaultVoiceSave;
		private System.Windows.Forms.Button buttonMainBackGround;
		private System.Windows.Forms.CheckBox checkBoxMainBackGround;
		private System.Windows.Forms.TextBox textBoxMainBackGround;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripDataGridView;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ReadSelectedItems;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_RecSelectedItems;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.ComboBox comboBoxLocale;
		private System.Windows.Forms.TextBox textBoxLocale;
		private System.Windows.Forms.TextBox textBoxSpeed;
		private System.Windows.Forms.TextBox textBoxVolume;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		/// <summary>
		/// Volume and speed use two different dial types, JDPanelJogDial and JDPanelJogDial20. A
		/// member used on one is not guaranteed to exist on the other.
		/// </summary>
		public JDPanelJogDial panelVolume;
		public JDPanelJogDial20 panelSpeed;
		private System.Windows.Forms.GroupBox groupBoxBGM;
		private System.Windows.Forms.TextBox textBoxBgm;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Button buttonSavePath;
		/// <summary>
		/// A ColumnHeader takes effect only once added to a ListView's Columns collection. The
		/// field order here does not set column order.
		/// </summary>
		private System.Windows.Forms.ColumnHeader columnHeaderText;
		private System.Windows.Forms.ColumnHeader columnHeaderAttr;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private System.Windows.Forms.ColumnHeader columnHeader13;
		private System.Windows.Forms.ColumnHeader columnHeader14;
		private System.Windows.Forms.ColumnHeader columnHeader15;
		private System.Windows.Forms.ColumnHeader columnHeader16;
		private System.Windows.Forms.ColumnHeader columnHeader17;
		private System.Windows.Forms.Panel panelDocx;
		/// <summary>
		/// Public, so other types can fill or read the list view's items directly.
		/// </summary>
		public JDListView listViewEditDocx;
		private System.Windows.Forms.ColumnHeader columnHeader18;
		private System.Windows.Forms.ColumnHeader columnHeader19;
		private System.Windows.Forms.Panel panelText;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textBoxBgmVolume;
		private JDButton jdButtonTestPlay;
		private JDButton buttonRemove;
		private ColorSlider colorSliderVolume;
		private System.Windows.Forms.TextBox textBoxSAPIPitch;
		private System.Windows.Forms.TextBox textBoxSAPIVolume;
		private System.Windows.Forms.TextBox textBoxSAPISpeed;
		private System.Windows.Forms.TextBox textBoxFSVolume;
		private System.Windows.Forms.TextBox textBoxFSIntonation;
		private System.Windows.Forms.TextBox textBoxFSPitch;
		private System.Windows.Forms.TextBox textBoxFSSpeed;
		private System.Windows.Forms.TextBox textBoxPictureZoom;
		private System.Windows.Forms.TextBox textBoxTextZoom;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripPanelControl;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_EditCurrentText;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_QuitMiniControl;
		private JDButton ButtonCancelSave;
		private JDButton ButtonCancelVoice;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemText_RecSelected;
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTag_PlaySelected;
		private System.Windows.Forms.CheckBox checkBoxSAPIAutoChange;
		private System.Windows.Forms.ToolStripMenuItem チェックCToolStripMenuItem;
		private JDToolStripDropDownButton toolStripButtonCancel;
		/// <summary>
		/// A modeless Form shown with Show is disposed when closed. A kept reference in one of
		/// these fields then cannot be shown again and needs a new instance.
		/// </summary>
		public UserDicForm userDicForm;
		public PropertyForm propForm;
		public ProcessingForm processingForm;
		public Playing playing;
		/// <summary>
		/// Until the form's code assigns them, numeric fields start at 0, bool fields at false and
		/// references at null. That includes the forms above and the settings objects below.
		/// </summary>
		public int nImageIndex;
		public bool bNotRead;
		public bool bForceClose;
		public bool bDenyDoubleClick;
		
		public bool bAllParagraphEditMode;
		public int iEditMode;
		
		/// <summary>
		/// Two references of the same type. Assigning one to the other copies only the reference,
		/// so both fields would then point at one object and edits through either would show in
		/// both.
		/// </summary>
		public ApplicationSetting app_setting;
		public ApplicationSetting app_setting_temp;
		
		private float fBaseFontSize;

		/// <summary>
		/// A Managed DirectX audio playback object, null until created.
		/// </summary>
		private Microsoft.DirectX.AudioVideoPlayback.Audio bgmAudio;
		private bool bEdit;
		private string textBeforeModify;
		
		private System.Windows.Forms.Timer timerActivationForm;
		private ActivationSelectForm actSelectForm;
		public bool bActivation;

		/// <summary>
		/// Point is a struct, so this field starts at (0, 0) and is copied by value on every read.
		/// Changing X or Y on a copy does not change the field.
		/// </summary>
		private System.Drawing.Point mousePoint;
		private bool bIsReadOnly;
		/// <summary>
		/// The array reference starts as null, and its length is fixed once created. Indexing past
		/// that length throws IndexOutOfRangeException.
		/// </summary>
		private PictureBox[] pictureBoxImage;
		public JukeDoXReader openxml;
		private string docxTemporaryFileName;
		private bool keyInput;
		private int iWindowMode;
		private bool bEditFromMiniWindow;
		private bool bIsInitialize;
		
		private int iOldSelectedIndex;
		/// <summary>
		/// A Thread object cannot be restarted after it ends, so each run needs a new instance.
		/// Code on it must not touch the controls above directly, because controls have to be used
		/// from the thread that created them, through Invoke or BeginInvoke.
		/// </summary>
		public System.Threading.Thread xdoc2txtThread;
		public bool xdoc2txtRunning;
		private bool xdoc2txtGetTextOnly;
		
		private int cursorType;
		
		// 音声 Voice
		public VoiceControl vc;
		/// <summary>
		/// Like the application settings pair above, these two are separate references of one type.
		/// Assigning one to the other shares a single object rather than copying values.
		/// </summary>
		public VoiceSetting voice_setting;
		public VoiceSetting voice_setting_temp;
		public SaveSettings save_setting;
		/// <summary>
		/// Elapsed adds up across Start and Stop calls until Reset or Restart. It reads zero before
		/// the first Start.
		/// </summary>
		public System.Diagnostics.Stopwatch sw;
		private int SAPIVoiceCount;		// SAPI音声の総数
		private int SAPIEnglishVoiceCount;	// SAPIの英語音声の総数

		/// <summary>
		/// Plain public flags that any type can set. Nothing in these declarations ties them
		/// together, so each one's state depends only on the assignments the code makes.
		/// </summary>
		public bool bRecFlag;
		public bool bRecMulti;
		public bool bRecFailed;
		public bool bRecFlagSAPI;
		
		/// <summary>
		/// Called with disposing true from Dispose() and with false from a finalizer. Managed
		/// objects are released only in the true case, because during finalization they may already
		/// have been finalized.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The null check lets Dispose run when the container was never created.
				if (components != null)
				{
					// Disposing the container disposes each component that was added to it.
					components.Dispose();
				}
			}
			// Runs in both cases and does Form's own cleanup, including disposing the child
			// controls in its Controls collection when disposing is true.
			base.Dispose(disposing);
		}
	}
}
