/*
 * Sets up the main window and tears it down on close, with handlers for tag insertion,
 * drag-and-drop file opening, thumbnail browsing and dragging the frameless window. The
 * constructor fills the colour and voice combo boxes and the tag menus, and creates the settings,
 * voice control and sub-forms. MainForm_Load then restores the saved placement, records the normal
 * layout and checks registration. A one-shot Idle handler reads the command line and loads the
 * playlist once the window is up. Opened files pass through a FileList while the processing dialog
 * is shown modally, then are appended to listBoxFile as DictionaryEntry items; closing deletes
 * temporary files and saves the playlist, placement and settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Configuration;

using WMPLib;
using JukeDoX2.Functions;
using JukeDoX2.Settings;
using static JukeDoX2.Settings.Defines.Enums;
using JukeDoX2.DocumentReader;
using Application = JukeDoX2.Settings.Defines.Application;
using PlayMode = JukeDoX2.Settings.Defines.PlayMode;
using TemporaryType = JukeDoX2.Settings.Defines.TemporaryType;

namespace JukeDoX2.Forms
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Bitmaps for the image strip; ClearInformation empties this list and then redraws the strip
    /// from index 0.
    /// </summary>
    public List<Bitmap> bitmapList = new List<Bitmap>();

    //Media Player 活用のための宣言

    private WindowsMediaPlayer mediaPlayer = new WindowsMediaPlayer();
    private Timer timerSound = new Timer();
    /// <summary>
    /// Hover timer for thumbnails "1" and "2". pictureBox_MouseMove replaces it with a new instance
    /// on each move, so this field holds the latest one, which MouseLeave and the Tick handler
    /// stop.
    /// </summary>
    private Timer pictureTimer = new Timer();

    private SaveConfirmForm saveConfirmForm = new SaveConfirmForm();
    /// <summary>
    /// Shown while the sub-window panel is collapsed and hidden when it is expanded (see
    /// buttonSubWindow_Click).
    /// </summary>
    private SlertControlForm slertControlForm = new SlertControlForm();
    public listViewVoicePriorityForm voicePriorityForm = new listViewVoicePriorityForm();

    /// <summary>
    /// Filled once in MainForm_Load from the designer positions and sizes, including halved sizes
    /// of the speed and volume meters and panels.
    /// </summary>
    FormLocationAndSize formSizeAndLocation = new FormLocationAndSize();
    private Timer fileOpenTimer = new Timer();

    // イメージ表示用
    private PictureBox pictureBoxBig = new PictureBox();

    // 原本ファイル表示用
    private string xdoc2txtFileName = "";
    private int xdoc2txtIndex = -1;

    // シャッフル再生用
    private int nowSelectedFileIndex = -1;
    /// <summary>
    /// Rebuilt by MakeShuffleTable whenever files are added or the playlist is loaded while shuffle
    /// is on; the index starts at -1.
    /// </summary>
    public System.Collections.ArrayList shuffleList = new System.Collections.ArrayList();
    public int shufflePlayIndex = -1;

    private readonly int SettingDefaultSpeed = 6;
    private readonly int SettingDefaultPitch = 3;
    private readonly int SettingDefaultIntonation = 3;
    private readonly int SettingDefaultVolume = 8;

    /// <summary>
    /// MainFormを構築します。
    /// </summary>
    public MainForm()
    {
      // Must run first: everything below reads or fills designer controls such as comboBoxVoice
      // and richTextBoxMain.
      InitializeComponent();
      Text = Application.ProductNameShort;
      labelTitle.Image = global::JukeDoX2.Properties.Resources.jd2logo;

      //------------------------------
      // ユーザ音声コンボボックスの初期化

      //------------------------------
      comboBoxVoice.Items.Clear();
      // Items are added in the order of Application.Voices, so a combo index matches the position
      // in that list.
      foreach (string s in Application.Voices)
      {
        comboBoxVoice.Items.Add(s);
      }

      //------------------------------
      //グローバル変数の初期化 
      voice_setting = new VoiceSetting();
      voice_setting_temp = new VoiceSetting();
      save_setting = new SaveSettings();
      // Must follow the creation of voice_setting, because that same instance is handed in.
      // Reading this.Handle here forces the window handle to be created inside the constructor.
      vc = new Functions.VoiceControl(System.Windows.Forms.Application.StartupPath, JukeDoX2.Settings.Defines.Application.CommonAppDataPath, this.Handle, voice_setting);
      vc.mainForm = this;
      sw = new Stopwatch();

      //------------------------------
      // アプリケーションデータフォルダがなかったら作る
      if (!Directory.Exists(Application.AppDataPath))
      {
        Directory.CreateDirectory(Application.AppDataPath);
      }

      // user config がなかったら作る
      if (!File.Exists(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath))
      {
        // Runs only when the per-user config file is missing, so Upgrade is attempted once for
        // each fresh config.
        JukeDoX2.Properties.Settings.Default.Upgrade();
      }


      //------------------------------
      //グローバル変数の初期化 
      app_setting = new ApplicationSetting();
      app_setting_temp = new ApplicationSetting();
      playing = new Playing();

      //------------------------------
      //フォーム宣言
      userDicForm = new UserDicForm(this);
      // Each sub-form receives this form so it can call back into it.
      propForm = new PropertyForm(this);
      processingForm = new ProcessingForm(this);

      //------------------------------
      //MainFormを基準にする
      fBaseFontSize = richTextBoxMain.SelectionFont.Size;
      // Lets the form see key events before the focused control does.
      KeyPreview = true;

      //------------------------------
      string[] ColorName = { "黒", "白", "黄色", "青", "赤", "緑", "水色", "ピンク", "灰色" };
      DataTable dtab = new DataTable();
      dtab.Columns.Add("COLOR", typeof(System.Drawing.Color));
      dtab.Columns.Add("NAME", typeof(string));
      // Parallel to ColorName by index, with 9 entries each; for example, index 4 pairs Color.Red
      // with "赤".
      Color[] color = { Color.Black, Color.White, Color.Yellow, Color.Blue, Color.Red, Color.Green, Color.LightBlue, Color.Pink, Color.Gray };

      for (int i = 0; i < color.Length; i++)
      {
        DataRow row = dtab.NewRow();
        row["COLOR"] = color[i];
        row["NAME"] = ColorName[i];
        dtab.Rows.Add(row);
      }
      // Marks the rows as unchanged before the table is copied for the other two combos.
      dtab.AcceptChanges();

      // Each colour combo gets its own copy because controls bound to one DataTable share a
      // CurrencyManager, and choosing a colour in one would move the others too.
      DataTable dtab2 = dtab.Copy();
      DataTable dtab3 = dtab.Copy();

      // SelectedValue returns the Color from the COLOR column, while the list shows the NAME text.
      comboBoxHighlightColor.DataSource = dtab;
      comboBoxHighlightColor.DisplayMember = "NAME";
      comboBoxHighlightColor.ValueMember = "COLOR";
      comboBoxTextBackGroundColor.DataSource = dtab2;
      comboBoxTextBackGroundColor.DisplayMember = "NAME";
      comboBoxTextBackGroundColor.ValueMember = "COLOR";
      comboBoxTextColor.DataSource = dtab3;
      comboBoxTextColor.DisplayMember = "NAME";
      comboBoxTextColor.ValueMember = "COLOR";

      //------------------------------
      // 背景色
      DataTable selectableTable = new DataTable();
      selectableTable.Columns.Add("COLOR", typeof(Color));
      selectableTable.Columns.Add("NAME", typeof(string));

      // Parallel to selectableColorName by index, 11 entries each; index 0 pairs Color.Transparent
      // with "デフォルト".
      Color[] selectableColor = { Color.Transparent, Color.Black, Color.Gray, Color.White, Color.Yellow, Color.Blue, Color.Red, Color.Green, Color.LightBlue, Color.Pink, Color.DarkGray };
      string[] selectableColorName = { "デフォルト", "黒", "ガンメタ", "白", "黄色", "青", "赤", "緑", "水色", "ピンク", "グレー" };

      for (int idx = 0; idx < selectableColor.Length; idx++)
      {
        DataRow row = selectableTable.NewRow();
        row["COLOR"] = selectableColor[idx];
        row["NAME"] = selectableColorName[idx];
        selectableTable.Rows.Add(row);
      }
      selectableTable.AcceptChanges();

      comboBoxBackGroundColor.DataSource = selectableTable;
      comboBoxBackGroundColor.DisplayMember = "NAME";
      comboBoxBackGroundColor.ValueMember = "COLOR";

      //------------------------------
      comboBoxSAPIVoice.DisplayMember = "Key";
      comboBoxSAPIVoice.ValueMember = "Value";

      //感情タグボタンの追加
      {
        // Two passes over the same tag list: the first builds the editor context menu, the second
        // builds the toolbar drop-down buttons and the thumbnail boxes.
        TagList taglist = new TagList();
        foreach (VoiceTag tag in taglist.List)
        {
          // Only tags passing both tests get a context-menu entry; topItem.Tag holds the VoiceTag
          // that contextMenuAddTag_Click and _Opening read back.
          if (tag.tagName == TagName.PARA && (int)tag.tagName < 14)
          {
            ToolStripMenuItem topItem = new ToolStripMenuItem(tag.comboItemString);
            topItem.Tag = tag;
            topItem.ToolTipText = tag.description;
            int n = 0;
            foreach (string s in tag.items)
            {
              ToolStripMenuItem item = new ToolStripMenuItem(s);
              // tag.items and tag.values are read in step by n, so each menu item's Name carries
              // the value that the click handler inserts into the text.
              item.Name = tag.values[n];
              item.Click += new System.EventHandler(this.contextMenuAddTag_Click);
              topItem.DropDownItems.Add(item);
              n++;
            }
            contextMenuAddTag.Items.Add(topItem);
          }
        }
        // コンテキストメニューの設定
        this.listViewEditDocx.editBox.ContextMenuStrip = contextMenuAddTag;

        foreach (VoiceTag tag in taglist.List)
        {
          if (tag.tagName == TagName.PARA)
          {
            // One drop-down button per matching tag; its Tag is read back through OwnerItem in
            // tooStripModifyText_Click.
            JDToolStripDropDownButton b = new JDToolStripDropDownButton();
            b.Name = tag.tagName.ToString();
            b.ToolTipText = tag.description;
            b.ImageNormal = tag.imageNm;
            b.ImageMouseEnter = tag.imageMo;
            b.ImageMouseDown = tag.imageCl;
            b.ImageScaling = ToolStripItemImageScaling.None;
            b.Overflow = ToolStripItemOverflow.AsNeeded;
            b.ShowDropDownArrow = false;
            b.Tag = tag;
            int n = 0;
            foreach (string s in tag.items)
            {
              ToolStripMenuItem a = new ToolStripMenuItem();
              a.Text = s;
              // As in the context menu, Name holds the parallel tag value, later parsed or
              // inserted by the click handler.
              a.Name = tag.values[n];
              a.ImageTransparentColor = Color.Magenta;
              b.DropDownItems.Add(a);
              a.Click += new System.EventHandler(this.tooStripModifyText_Click);
              n++;
            }
            toolStripModifyText.Items.Add(b);

            // SplitBoxの上にあるpictureBoxを作る
            pictureBoxImage = new PictureBox[IMAGE_COUNT];
            // Runs from the last index down, calling BringToFront each time, so box 0 ends up
            // topmost. Each Name is its index as text, which pictureBox_Click and MouseMove switch
            // on.
            for (int i = IMAGE_COUNT - 1; i >= 0; i--)
            {
              pictureBoxImage[i] = new PictureBox();
              pictureBoxImage[i].SizeMode = PictureBoxSizeMode.Zoom;
              pictureBoxImage[i].Name = i.ToString();
              pictureBoxImage[i].Click += new System.EventHandler(this.pictureBox_Click);
              pictureBoxImage[i].MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
              pictureBoxImage[i].MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
              this.panelImage.Controls.Add(pictureBoxImage[i]);
              pictureBoxImage[i].BringToFront();
            }
          }
        }
      }
      richTextBoxMain.mainForm = this;
      // Applies the saved output format to the bit-rate setting.
      SetBitRate(save_setting.fmt_type);

      // Pushes the current settings into the controls once all combos and menus exist.
      UpdateSettings();
      this.panelText.Dock = DockStyle.Fill;

      panelDocx.Dock = DockStyle.Fill;
      panelDocx.Visible = false;

      // Set last, after every control above has been filled.
      bIsInitialize = true;
    }

    /// <summary>
    /// Click on a toolbar tag item. When the docx panel shows and the tag is PARA, it rewrites the
    /// temporary Word file with the current row texts, applies the paragraph value to the selected
    /// row, and reloads the rows. In every other case it inserts "&lt;" + tagString + value +
    /// "&gt;" at the caret; for example, tagString "T" with item name "1" inserts "&lt;T1&gt;".
    /// </summary>
    private void tooStripModifyText_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem menu = (ToolStripMenuItem)sender;
      // OwnerItem is the drop-down button, whose Tag was set to the VoiceTag in the constructor.
      VoiceTag tag = (VoiceTag)menu.OwnerItem.Tag;

      if (panelDocx.Visible == true)
      {
        if (tag.tagName == TagName.PARA)
        {
          JukeDoXReader read = new WordReader(docxTemporaryFileName, FileType.Word);
          System.Collections.ArrayList sArray = new System.Collections.ArrayList();
          foreach (ListViewItem lvi in listViewEditDocx.Items)
          {
            // Column 1 text of each row, in row order, is what UpdateFile writes back.
            sArray.Add(lvi.SubItems[1].Text);
          }

          // Writes the current edits first so the paragraph change is applied to up-to-date text;
          // on failure it returns before the selection is checked.
          if (read.UpdateFile(sArray, "", -1) == false)
          {
            SystemMessage.ShowErrorMsg(this,SystemMessage.ERR_FAILED_SET_PARAGRAPH);
            return;
          }


          int index;

          try
          {
            // SelectedItems[0] throws when nothing is selected; the catch turns that into -1.
            index = listViewEditDocx.SelectedItems[0].Index;
          }
          catch
          {
            index = -1;
          }

          if (index < 0)
          {
            MessageBox.Show(this, SystemMessage.MSG_NOT_CHECK_PARAGRAPH_POS);
            return;
          }

          // menu.Name must parse as an integer, since int.Parse throws otherwise.
          if (read.SetParagraph(index, int.Parse(menu.Name)) == false)
          {
            SystemMessage.ShowErrorMsg(this,SystemMessage.ERR_FAILED_SET_PARAGRAPH);
            return;
          }

          // The rows are rebuilt from the reader and the same index is reselected, which requires
          // the reloaded list to have at least index + 1 rows.
          listViewEditDocx.BeginUpdate();
          listViewEditDocx.Items.Clear();
          System.Collections.ArrayList list = read.GetDocPartArray();
          foreach (ListViewItem lvi in list)
          {
            listViewEditDocx.Items.Add(lvi);
          }
          listViewEditDocx.SelectedIndices.Add(index);
          listViewEditDocx.EnsureVisible(index);
          listViewEditDocx.EndUpdate();
        }
        else
        {
          //用語や感情タグ適用
          int selStart;
          selStart = listViewEditDocx.editBox.SelectionStart;
          if (selStart < 0) return;

          // Assigning Text resets the caret, so SelectionStart is restored to the insertion point,
          // leaving the caret just before the new tag.
          listViewEditDocx.editBox.Text = listViewEditDocx.editBox.Text.Insert(selStart, "<" + tag.tagString + menu.Name + ">");
          listViewEditDocx.editBox.SelectionStart = selStart;
        }
      }
      else
      {
        //用語や感情タグ適用
        int selStart;
        selStart=richTextBoxMain.SelectionStart;
        if (selStart < 0) return;

        richTextBoxMain.Text = richTextBoxMain.Text.Insert(selStart, "<" + tag.tagString + menu.Name + ">");
        richTextBoxMain.SelectionStart=selStart;
      }
      // Reached only after an insertion or a paragraph change; every early return above leaves
      // bEdit untouched.
      bEdit = true;
    }

    // コンテキストメニューが開いたらタグを隠すか表示するかを決定
    private void contextMenuAddTag_Opening(object sender, CancelEventArgs e)
    {
      // コンテキストメニューを出したカーソルがある位置がタグを使える位置かを判断
      bool isInVoiceFineAreaFlag = richTextBoxMain.IsVoiceFineSpeech(richTextBoxMain.SelectionStart);

      // Each item's state is decided from its tag type and whether the caret lies in a fine-speech
      // area. Inside one, type value 0 and Original are enabled; outside, SAPI and Original are
      // enabled. Original is enabled in both cases, and everything else falls through to be
      // disabled.
      foreach (ToolStripMenuItem it in contextMenuAddTag.Items)
      {
        VoiceTag tg = (VoiceTag)it.Tag; // MenuItem.Tag より下位タグを取り出して…

        if (isInVoiceFineAreaFlag == true)
        {
          // 用語辞書系のタグは表示させない
          if ((int)tg.type == 0 ||
            (tg.type == TagType.Original))
          {
            it.Enabled = true;
            continue;
          }
        }
        if (isInVoiceFineAreaFlag == false)
        {
          // 微調整文字内じゃない
          if (tg.type == TagType.SAPI ||
              tg.type == TagType.Original)
          {
            it.Enabled = true;
            continue;
          }
        }
        // Reached only when neither branch above enabled the item.
        it.Enabled = false;
      }
    }

    // 用語や感情タグメニューを展開して、メニューを選択した場合の動作
    private void contextMenuAddTag_Click(object sender, EventArgs e)
    {
      // Context-menu counterpart of the insertion branch in tooStripModifyText_Click; it has no
      // paragraph case.
      ToolStripMenuItem menu = (ToolStripMenuItem)sender;
      VoiceTag tag = (VoiceTag)menu.OwnerItem.Tag;

      // Targets the docx row editor when the docx panel is showing, otherwise the main text box.
      if (panelDocx.Visible == true)
      {
        //用語や感情タグ適用
        int selStart;
        selStart = listViewEditDocx.editBox.SelectionStart;
        if (selStart < 0) return;

        listViewEditDocx.editBox.Text = listViewEditDocx.editBox.Text.Insert(selStart, "<" + tag.tagString + menu.Name + ">");
        listViewEditDocx.editBox.SelectionStart = selStart;
      }
      else
      {
        //用語や感情タグ適用
        int selStart;
        selStart=richTextBoxMain.SelectionStart;
        if (selStart < 0) return;

        richTextBoxMain.Text = richTextBoxMain.Text.Insert(selStart, "<" + tag.tagString + menu.Name + ">");
        richTextBoxMain.SelectionStart=selStart;
      }
      bEdit = true;
    }

    /// <summary>
    /// タイトルバーを表示しないようにします。
    /// </summary>
    protected override CreateParams CreateParams
    {
      get
      {
        // Starting from the base params keeps every other window style and clears only these bits.
        CreateParams param = base.CreateParams;
        param.Style &= ~0x00C00000;
        return param;
      }
    }

    /// <summary>
    /// タイマにてメインフォームにアクティブ化を委譲します。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void timerActivationForm_Tick(object sender, EventArgs e)
    {
      // Stopped first so the timer fires once; MainForm_Load starts it with a 1000 ms interval, so
      // the activation form appears about a second after loading.
      timerActivationForm.Stop();
      actSelectForm.Show();
    }

    /// <summary>
    /// フォームロード: 保存した状態を戻し、ライセンスを確認します。
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
      toolTipSlider = new ToolTip();
      // Playback state changes from the media player are routed to this form's handler.
      mediaPlayer.PlayStateChange += mediaPlayer_PlayStateChange;
      // コマンドライン処理とプレイリストの読み込みはアイドル時に行う
      System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);

      // ウィンドウの位置とサイズ（保存した位置が中央表示に替わらないように）
      StartPosition = FormStartPosition.Manual;
      // These are the values MainForm_FormClosed writes back, which it does only in Setting mode.
      Left = JukeDoX2.Properties.Settings.Default.main_left;
      Top = JukeDoX2.Properties.Settings.Default.main_top;
      Width = JukeDoX2.Properties.Settings.Default.main_width;
      Height = JukeDoX2.Properties.Settings.Default.main_height;

      // 通常画面の配置を保存（小画面から戻るときに使う）
      formSizeAndLocation.prevButton = buttonPrev.Location;
      formSizeAndLocation.stopButton = buttonStop.Location;
      formSizeAndLocation.playButton = buttonPlay.Location;
      formSizeAndLocation.recButton = buttonRecFile.Location;
      formSizeAndLocation.nextButton = buttonNext.Location;
      formSizeAndLocation.pictureSpeed = pictureBoxMeterSpeed.Location;
      formSizeAndLocation.panelSpeed = panelSpeed.Location;
      formSizeAndLocation.pictureVolume = pictureBoxMeterVolume.Location;
      formSizeAndLocation.panelVolume = panelVolume.Location;
      formSizeAndLocation.textBoxLocale = textBoxLocale.Location;
      formSizeAndLocation.label21 = label21.Location;
      formSizeAndLocation.textBoxSpeed = textBoxSpeed.Location;
      formSizeAndLocation.label20 = label20.Location;
      formSizeAndLocation.textBoxVolume = textBoxVolume.Location;
      formSizeAndLocation.modifyButton = buttonModify.Location;
      formSizeAndLocation.pictureSpeedSize = pictureBoxMeterSpeed.Size;
      // Integer division halves each size; for example, a width of 101 gives 50.
      formSizeAndLocation.pictureSpeedHalfSize = new Size(pictureBoxMeterSpeed.Width / 2, pictureBoxMeterSpeed.Height / 2);
      formSizeAndLocation.panelSpeedSize = panelSpeed.Size;
      formSizeAndLocation.panelSpeedHalfSize = new Size(panelSpeed.Width / 2, panelSpeed.Height / 2);
      formSizeAndLocation.pictureVolumeSize = pictureBoxMeterVolume.Size;
      formSizeAndLocation.pictureVolumeHalfSize = new Size(pictureBoxMeterVolume.Width / 2, pictureBoxMeterVolume.Height / 2);
      formSizeAndLocation.panelVolumeSize = panelVolume.Size;
      formSizeAndLocation.panelVolumeHalfSize = new Size(panelVolume.Width / 2, panelVolume.Height / 2);
      // Minimum sizes are captured before any layout change so they can be put back later.
      formSizeAndLocation.minimumSize = MinimumSize;
      formSizeAndLocation.controlPanelMinimumSize = panelControl.MinimumSize;
      formSizeAndLocation.controlPanelSize = panelControl.Size;

      // 設定メニューのチェックとボタンイメージ
      タイトルを読み上げるTToolStripMenuItem.Checked = app_setting.app_readtitle;
      ルビを取り除くRToolStripMenuItem.Checked = app_setting.app_delete_ruby;
      ルビを辞書に登録するEToolStripMenuItem.Checked = app_setting.app_add_dictionary_ruby;
      // Sets the repeat and shuffle button images from the loaded settings.
      ImageChangeRepeat();
      ImageChangeShuffle();

      // ユーザー認証の確認（初回起動で30日間の試用を始める）
      actSelectForm = new ActivationSelectForm();
      actSelectForm.mainForm = this;
      timerActivationForm = new Timer();
      timerActivationForm.Interval = 1000;
      timerActivationForm.Tick += new EventHandler(timerActivationForm_Tick);
      // -2 calls CreateStartupInfo and then, not being 999, also starts the timer. 999 sets
      // bActivation, disables the menu item and starts no timer. -1 restricts functions and
      // refreshes the controls before starting the timer; any other value only starts the timer.
      int registration = Func.CheckRegistration();
      if (registration == -2)
      {
        Func.CreateStartupInfo();
      }
      if (registration == 999)
      {
        bActivation = true;
        ユーザー認証UToolStripMenuItem.Enabled = false;
      }
      else
      {
        // 試用期間を過ぎたら機能を制限する
        if (registration == -1)
        {
          FunctionEnabled(false);
          // 制限した音声設定をコントロールに表示する（適用・キャンセルで戻らないように）
          voice_setting_temp.Copy(voice_setting);
          // Refreshes the controls after the copy so they reflect the restricted voice settings.
          UpdateSettings();
        }
        timerActivationForm.Start();
      }
    }

    /// <summary>
    /// アイドル状態検知ハンドラ
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Application_Idle(object sender, EventArgs e)
    {
      // ブートストラップを解除
      System.Windows.Forms.Application.Idle -= new EventHandler(Application_Idle);

      // コマンドラインオプション検査
      string[] args = System.Environment.GetCommandLineArgs();
      // args[0] is the program path, so options start at args[1].
      if (args.Length >= 2)
      {
        // Both options need the text in args[2]; without it the option is ignored and only the
        // playlist step below runs.
        if ((args[1] == "/ieplay" || args[1] == "/ierec") && args.Length >= 3)
        {
          // ファイル→テキスト生成、テキスト再生を動作
          SwitchFormMode(false);
          // The argument text is written to a new temporary IE file, which RunFromIE then plays or
          // records according to the option.
          string tempFile = Func.MakeTemporaryFileNameIE();
          Func.WriteData(tempFile, args[2]);

          RunFromIE(args[1], tempFile);
        }
      }

      // プレイリストの読み込み
      if (this.iWindowMode == (int)FormMode.Setting)
      {
        // Runs only in Setting mode. The saved index becomes the selection, and the returned name
        // becomes the current playlist, which FormClosed later compares with DefaultPlayListPath.
        app_setting.app_playlist_name = Func.OpenPlayList(listBoxFile, OpenPlayListType.Default, "", app_setting.app_playlist_index);
        if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
        {
          // The list contents just changed, so the shuffle order is rebuilt.
          this.MakeShuffleTable();
        }
      }
    }

    // サブウィンドウ表示/非表示
    private void buttonSubWindow_Click(object sender, EventArgs e)
    {
      // Toggles the top split panel; the floating control form is shown exactly while the panel is
      // collapsed.
      if (this.splitContainerTop.Panel1Collapsed == true)
      {
        // 表示
        this.splitContainerTop.Panel1Collapsed = false;
        this.buttonSubWindow.ImageNormal = global::JukeDoX2.Properties.Resources.tub_0425_1813;
        this.toolTip1.SetToolTip(this.buttonSubWindow, "折りたたむ");
        this.slertControlForm.Hide();
      }
      else
      {
        // 非表示
        this.splitContainerTop.Panel1Collapsed = true;
        this.buttonSubWindow.ImageNormal = global::JukeDoX2.Properties.Resources.tub_0510_PNG;
        this.toolTip1.SetToolTip(this.buttonSubWindow, "展開");
        this.slertControlForm.Show();
      }
    }

    private void MainForm_MouseDown(object sender, MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        // Stores the press point in client coordinates for MainForm_MouseMove.
        this.mousePoint = new Point(e.X, e.Y);
      }
    }

    private void buttonMinimize_Click(object sender, EventArgs e)
    {
      this.WindowState = FormWindowState.Minimized;
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      // Closing raises MainForm_FormClosed, which cleans up temporary files and saves state.
      Close();
    }

    private void MainForm_DragDrop(object sender, DragEventArgs e)
    {
      // A single file with the playlist extension is appended through OpenPlayList and becomes the
      // current playlist name. Any other drop, including several playlists, goes to FileOpen.
      string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);
      if ((fileNames.Length == 1) && Func.CompareExtension(fileNames[0], JukeDoX2.Settings.Defines.Application.PlayListExtension))
      {
        app_setting.app_playlist_name = Func.OpenPlayList(listBoxFile, OpenPlayListType.Additional, fileNames[0], -1);
      }
      else
      {
        FileOpen(fileNames);
      }
    }

    private void MainForm_DragEnter(object sender, DragEventArgs e)
    {
      if (e.Data.GetDataPresent(DataFormats.FileDrop))
      {
        string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);
        if (fileNames.Length > 0)
        {
          // One folder, one playlist file or one file with a supported extension is enough to
          // accept the whole drop.
          foreach (string filename in fileNames) {
            if (Directory.Exists(filename) || Func.CompareExtension(filename, JukeDoX2.Settings.Defines.Application.PlayListExtension))
            {
              e.Effect = DragDropEffects.Copy;
              return;
            }
            foreach (string s in JukeDoX2.Settings.Defines.Application.ValidExtensions) {
              if (Func.CompareExtension(filename, s))
              {
                e.Effect = DragDropEffects.Copy;
                return;
              }
            }
          }
        }
      }
      // Reached when nothing dropped is a folder, a playlist or a file with a valid extension.
      e.Effect = DragDropEffects.None;
    }

    public void FileOpen(string file)
    {
      // Wraps the single path in an array so both overloads share one path.
      string[] files = { file };
      FileOpen(files);
    }

    public void ProgressWindowThread()
    {
      // Mode and position are set before the dialog is shown.
      processingForm.parentPoint = new Point(this.Left, this.Top);
      processingForm.mode = 3;		// 読み込み
      // すでに開いていたら、多重に開かないようにする
      if (processingForm.Visible == false && processingForm.IsHandleCreated == true)
      {
        // Invoke runs ShowDialog on this form's thread, so the method can be called from a worker
        // thread.
        this.Invoke(new ProcessingForm.ShowDialogDelegate(processingForm.ShowDialog));
      }
    }

    // 表示されているclass・通常再生のfileOpenメソッド
    public void FileOpen(string[] files)
    {
      ListBox list = listBoxFile;
      // Count before adding, which is the index the first new entry will take.
      int iTopIndex = list.Items.Count;

      // The using block disposes the FileList after its results have been copied into the list
      // box.
      using (FileList l = new FileList(files)) {
        l.mainForm = this;

        //存在しているファイルの登録
        foreach (System.Collections.DictionaryEntry de in list.Items)
        {
          // The keys of entries already in the list box are handed to the FileList before
          // CreateList runs.
          l.existsFiles.Add(de.Key.ToString());
        }

        //プレイリスト作成のメソッドを開始。直後に入る時点で、何かしらのファイルがあることが前提。
        l.CreateList();

        // Drops are refused while the processing dialog is up and turned back on once it closes.
        this.AllowDrop = false;
        this.AllowDrop = false;

        processingForm.parentPoint = new Point(this.Left, this.Top);
        processingForm.mode = 0;
        // The dialog is modal; on Cancel, KillProcess is called and messages are pumped with
        // DoEvents until the worker thread ends, so the UI stays responsive.
        if (processingForm.ShowDialog() == DialogResult.Cancel)
        {
          l.KillProcess();

          //スレッド動作待ち
          while (l.fileopenThread.IsAlive)
          {
            System.Windows.Forms.Application.DoEvents();
          }
        }

        this.AllowDrop = true;
        this.AllowDrop = true;

        //プレイリストを取得する
        int nCount = 0;
        // Whatever the FileList collected is appended even after a Cancel.
        foreach (System.Collections.DictionaryEntry entry in l.GetList())
        {
          // プレイリストの作成
          list.Items.Add(entry);
          nCount++;
        }
        if (app_setting.app_shuffle == ApplicationSetting.Shuffle.ON)
        {
          this.MakeShuffleTable();
        }

        // Selects the first new file only when nothing is playing and something was added; with 3
        // existing and 2 new entries, index 3 is selected.
        if (playing.nPlayingFlag == (int)VoiceMode.NotPlaying && nCount > 0)
        {
          list.SelectedItems.Clear();
          list.SelectedIndex = iTopIndex;
        }
      }
    }

    /// <summary>
    /// Enables or disables the whole form along with drops, and activates the given form only when
    /// re-enabling.
    /// </summary>
    public void SetFormEnabled(bool flag, Form form)
    {
      this.Enabled = flag;

      //ドラッグ＆ドロップを受け付けなくする（エラー防止）
      this.AllowDrop = flag;
      this.AllowDrop = flag;

      if (flag == true) form.Activate();
    }

    /// <summary>
    /// Shortens the label text to about 60 Shift_JIS bytes and appends "...".
    /// </summary>
    public void OutputProcessingDirectory(string fileName)
    {
      System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
      int nCount = enc.GetByteCount(fileName);
      if (nCount > 60)
      {
        char[] tmp = fileName.ToCharArray();

        int remainingBytes = 60;
        int i = 0;
        // Full-width characters cost 2 bytes and others 1, and the loop stops when the budget
        // reaches 0. For 40 full-width characters, it stops at i = 29, so the first 29 characters
        // (58 bytes) are kept.
        for (; i < tmp.Length; i++)
        {
          if (Func.IsZenkaku(tmp[i].ToString()))
          {
            remainingBytes -= 2;
          }
          else
          {
            remainingBytes--;
          }
          if (remainingBytes <= 0) break;
        }

        fileName = fileName.Substring(0, i) + "...";
      }

      processingForm.labelMain.Text = fileName;

    }

    // 現在のファイルの情報を更新する
    public void SetMainInformation()
    {
      // Plain text fills only the title, body and progress values and blanks the metadata. An
      // OpenXML file also takes its metadata from the document's core properties.
      if (playing.bOpenXML == false)
      {
        // 共通項目
        playing.Title = openxml.GetFileName(GetModePath.FILE_NAME);
        playing.Body = richTextBoxMain.Text;
        playing.Subject = "";
        playing.Creator = "";
        playing.Description = "";
        playing.playMode = PlayMode.Normal;
        playing.nPlayingFlag = (int)VoiceMode.NotPlaying;
        playing.ParagraphCount = 0;		// パラグラフの個数
        playing.ParagraphIndex = 0;		// 使ってない
        playing.ParagraphName = "";		// 使ってない
        playing.nOldPosition = -1;
        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
        int nCount = enc.GetByteCount(playing.Body);
        // The progress range is the Shift_JIS byte count of the body; "あいう" followed by "abc"
        // gives 6 + 3 = 9.
        progressBarTime.Maximum = nCount;
        progressBarTime.Value = 0;
        playing.nProcessingTextSize = nCount;
      }
      else
      {
        // Returns before touching playing, leaving textBoxTitle unchanged.
        if (openxml == null) return;

        string s = openxml.GetCoreFilePropaties(ReaderFactory.infoArray[(int)openxml.GetFileType()].propeties.sTitle);
        // Uses the document's title property when it is non-empty, otherwise the file name.
        if (s != null && s.Length > 0)
        {
          playing.Title = s;
        }
        else
        {
          playing.Title = openxml.GetFileName(GetModePath.FILE_NAME);
        }
        playing.ParagraphCount = openxml.GetParagraphCount();
        playing.Body = richTextBoxMain.Text;
        playing.ParagraphIndex = 0;		// 使ってない
        playing.ParagraphName = "";		// 使ってない
        playing.FileName = openxml.GetFileName(GetModePath.FILE_NAME);
        playing.FileNameWithPath = openxml.GetFileName(GetModePath.FILEPATH_NAME);
        playing.FileNameExtension = Path.GetExtension(openxml.GetFileName(GetModePath.FILE_NAME));
        playing.Subject = openxml.GetCoreFilePropaties(ReaderFactory.infoArray[(int)openxml.GetFileType()].propeties.sSubject);
        playing.Creator = openxml.GetCoreFilePropaties(ReaderFactory.infoArray[(int)openxml.GetFileType()].propeties.sCreator);
        playing.Description = openxml.GetCoreFilePropaties(ReaderFactory.infoArray[(int)openxml.GetFileType()].propeties.sDescription);
        playing.playMode = PlayMode.Normal;
        playing.nPlayingFlag = (int)VoiceMode.NotPlaying;
        playing.nOldPosition = -1;
        System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
        int nCount = enc.GetByteCount(playing.Body);
        progressBarTime.Maximum = nCount;
        progressBarTime.Value = 0;
        playing.nProcessingTextSize = nCount;
      }
      textBoxTitle.Text = playing.Title;
    }

    public void ClearInformation()
    {
      // Resets the playback state, then empties every display the current file filled.
      playing.Clear();
      textBoxTitle.Text = "";
      labelTime.Text = "00:00";
      treeViewParagraph.Nodes.Clear();
      progressBarTime.Value = 0;
      textBoxTitle.Text = "";
      richTextBoxMain.Text = "";

      // イメージ表示のブラシを解放するのはここ
      this.bitmapList.Clear();
      // Redraws the strip from index 0 after the bitmap list has been emptied.
      SelectAllImage(0);
    }

    private void DeleteTemporaryFiles()
    {
      ListBox list = this.listBoxFile;

      // 一時テキストの削除
      Func.DeleteTemporaryTextPlayList(list, TemporaryType.Paste);
      // Temporary entries of each kind are handled in the playlist first, then loose temporary
      // files, extraction folders and IE temporary files are removed.
      Func.DeleteTemporaryTextPlayList(list, TemporaryType.NewFile);
      Func.DeleteTemporaryTextPlayList(list, TemporaryType.IE);
      string[] tmpFile = Func.GetTemporaryFileName();
      foreach (string s in tmpFile)
      {
        File.Delete(s);
      }
      // 一時ファイルフォルダの削除
      Func.DeleteFolderInFile(JukeDoX2.Settings.Defines.Application.ExtractPath);
      Func.DeleteFolderInFile(JukeDoX2.Settings.Defines.Application.TemporaryPath);
      Func.DeleteFolderInFile(JukeDoX2.Settings.Defines.Application.WordTemporaryPath);
      // IE一時ファイルの削除
      tmpFile = Func.GetTemporaryFileNameIE();
      foreach (string s in tmpFile)
      {
        File.Delete(s);
      }
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Cleanup runs before the playlist and settings are saved.
      DeleteTemporaryFiles();

      //デフォルトプレイリストを保存する。
      if (this.iWindowMode == (int)FormMode.Setting)
      {
        // The default playlist is saved together with its selected index; any other playlist is
        // saved back to its own file.
        if (app_setting.app_playlist_name == Application.DefaultPlayListPath)
        {
          Func.SavePlayList(listBoxFile, OpenPlayListType.Default, "");
          JukeDoX2.Properties.Settings.Default.app_playlist_index = listBoxFile.SelectedIndex;
        }
        else
        {
          Func.SavePlayList(listBoxFile, OpenPlayListType.Additional, app_setting.app_playlist_name);
        }

        JukeDoX2.Properties.Settings.Default.app_playlist_name = app_setting.app_playlist_name;

        //メインフォームのサイズを保存
        JukeDoX2.Properties.Settings.Default.main_left = this.Left;
        JukeDoX2.Properties.Settings.Default.main_top = this.Top;
        JukeDoX2.Properties.Settings.Default.main_width = this.Width;
        JukeDoX2.Properties.Settings.Default.main_height = this.Height;
      }

      // Runs in every mode, so any settings changed elsewhere are persisted even when the playlist
      // block is skipped.
      JukeDoX2.Properties.Settings.Default.Save();
      try
      {
        // Errors from the speech engine call are swallowed so that closing continues.
        FocusTalkAPI.FT_PauseSound(false);
      }
      catch (Exception)
      {
      }
    }

    private void pictureBox_Click(object sender, EventArgs e)
    {
      PictureBox p = (PictureBox)sender;
      // An empty thumbnail does nothing. Box 0 opens an enlarged view, and boxes 1 to 4 step the
      // image index by +1, -1, +2 or -2.
      if (p.Image == null) return;

      switch (p.Name)
      {
        case "0":
          // 大きい画像を表示
          pictureBoxBig.Image = this.pictureBoxImage[0].Image;
          pictureBoxBig.BackColor = Color.Black;
          pictureBoxBig.Location = new Point(50, 50);
          // Leaves a 50-pixel margin on each side; an 800 by 600 form gives a 700 by 500 view at
          // (50, 50).
          pictureBoxBig.Size = new Size(this.Width - 100, this.Height - 100);
          pictureBoxBig.SizeMode = PictureBoxSizeMode.Zoom;
          pictureBoxBig.Click += new EventHandler(pictureBoxBig_Click);
          this.Controls.Add(pictureBoxBig);
          pictureBoxBig.BringToFront();
          break;
        case "1":
          // 一つ次の画像へ
          nImageIndex += 1;
          SelectAllImage(nImageIndex);
          break;
        case "2":
          // 一つ前の画像へ
          nImageIndex -= 1;
          SelectAllImage(nImageIndex);
          break;
        case "3":
          // 二つ次の画像へ
          nImageIndex += 2;
          SelectAllImage(nImageIndex);
          break;
        case "4":
          // 二つ前の画像へ
          nImageIndex -= 2;
          SelectAllImage(nImageIndex);
          break;
      }
    }

    private void pictureBoxBig_Click(object sender, EventArgs e)
    {
      // Removing the enlarged view returns to the thumbnails; the PictureBox is kept for reuse on
      // the next click.
      this.Controls.Remove(pictureBoxBig);
    }

    /// <summary>
    /// マウスの移動で前後の画像を開けるように判定。動作。
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void pictureBox_MouseMove(object sender, MouseEventArgs e)
    {
      PictureBox picturebox = (PictureBox)sender;
      // Only boxes "1" and "2" react to hovering.
      if (picturebox.Name != "1" && picturebox.Name != "2") return;

      // Each move restarts a fresh 2-second timer, so a step happens only after 2 seconds without
      // movement while still over the box; MouseLeave cancels it.
      pictureTimer.Stop();
      pictureTimer = new Timer();
      pictureTimer.Tag = picturebox.Name;
      pictureTimer.Interval = 2000;
      pictureTimer.Tick += new EventHandler(pictureTimer_Tick);
      pictureTimer.Start();
    }

    private void pictureBox_MouseLeave(object sender, EventArgs e)
    {
      pictureTimer.Stop();
    }

    private void pictureTimer_Tick(object sender, EventArgs e)
    {
      pictureTimer.Stop();
      // The Tag holds the name of the hovered box, which chooses the direction; the timer is
      // stopped first, so each hover steps once.
      if ((string)pictureTimer.Tag == "1")
      {
        // 一つ次の画像へ
        nImageIndex += 1;
        SelectAllImage(nImageIndex);
      }
      else if ((string)pictureTimer.Tag == "2")
      {
        // 一つ前の画像へ
        nImageIndex -= 1;
        SelectAllImage(nImageIndex);
      }
    }

    private void tabPageMain_Click(object sender, EventArgs e)
    {
    }

    private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
    {
    }

    /// <summary>
    /// マウスが動かされていたら、マウスの移動距離の分のみフォームを移動させる
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MainForm_MouseMove(object sender, MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        // Moves the form by the pointer's offset from the press point; pressing at (10, 10) and
        // moving to (15, 12) shifts the form 5 right and 2 down, after which the pointer is back
        // at (10, 10) relative to the form.
        this.Left += e.X - this.mousePoint.X;
        this.Top += e.Y - this.mousePoint.Y;
      }
    }
  }
}
