/*
 * Lists, adds, changes, deletes and previews user-dictionary words in two kinds of store. The
 * built-in voice dictionary is reached through Voice: each call edits the store directly, and the
 * list is then reloaded. The per-language SAPI/MSSP dictionaries are reached through one shared
 * DicUtil: the ListView is the working copy, and SaveSapiUserDic writes it back whole. The
 * language combo box picks the store, where index 0 is the built-in voice and index n maps to
 * languages[n - 1]. The first showing fills the kind and language lists, later showings only
 * reload words, and a user close just hides the form so the instance is reused.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using JukeDoX2.Dictionary;
using JukeDoX2.Functions;
using JukeDoX2.Settings;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// ユーザー辞書フォーム
    /// 標準音声の辞書（Voice.dll）と、SAPI/MSSP 音声の言語ごとの辞書（DicUtil）の単語を一覧・追加・変更・削除・試聴する。
    /// メイン画面が一つを使い回すので、閉じるときは隠すだけにする。
    /// </summary>
    public partial class UserDicForm : Form
    {
        #region フィールド

        /// <summary>
        /// メイン画面
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// SAPI/MSSP 音声の辞書
        /// </summary>
        private DicUtil dicUtil = new DicUtil();

        /// <summary>
        /// 辞書一覧の2番目以降に対応する言語（2文字の言語コード）。先頭は標準音声の辞書
        /// </summary>
        private ArrayList languages = new ArrayList();

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        public UserDicForm(MainForm mainForm)
        {
            InitializeComponent();
            // Kept so the preview can read the main form's current voice settings and call its
            // SAPI playback.
            this.mainForm = mainForm;
        }

        /// <summary>
        /// 選択された文字列を新しい単語として入力欄に設定する
        /// </summary>
        /// <param name="text">単語</param>
        public void AddUserDic(string text)
        {
            // Deselecting first means Change and Delete, which act on the selected row, do nothing
            // until a row is picked, so this text can only be added; the selection handler returns
            // early when nothing is selected, so it does not overwrite the fields set next.
            this.listViewUserDic.SelectedItems.Clear();
            this.textBoxWord.Text = text;
            this.textBoxReading.Text = "";
            // Brings the form to the front and puts the caret in the reading box, the only field
            // left to fill.
            this.Activate();
            this.textBoxReading.Focus();
        }

        /// <summary>
        /// 標準音声の辞書を選択中か
        /// </summary>
        private bool IsVoiceDic
        {
            get
            {
                // Index 0 is the built-in voice entry, which UserDicForm_VisibleChanged adds
                // before any language.
                return this.comboBoxLanguage.SelectedIndex == 0;
            }
        }

        /// <summary>
        /// 選択中の SAPI/MSSP 音声の辞書の言語
        /// </summary>
        private string Language
        {
            get
            {
                // Offset by one because the first combo entry has no language, so index 2 maps to
                // languages[1]; at index 0 the lookup would be out of range, so callers use this
                // only on the SAPI branch.
                return (string)this.languages[this.comboBoxLanguage.SelectedIndex - 1];
            }
        }

        /// <summary>
        /// 入力された読み（標準音声の辞書には、文書のルビの登録と同じくカタカナで登録する）
        /// </summary>
        private string Reading
        {
            get
            {
                string reading = this.textBoxReading.Text.Trim();
                if (this.IsVoiceDic)
                {
                    // VbStrConv.Katakana turns hiragana into katakana, so "とうきょう" is stored as
                    // "トウキョウ".
                    reading = Microsoft.VisualBasic.Strings.StrConv(reading, Microsoft.VisualBasic.VbStrConv.Katakana, 1041);
                }
                else
                {
                    // SAPI/MSSP 音声の辞書ファイルは列を空白で区切るので、読みの中の空白は改行しない空白にする
                    reading = reading.Replace(' ', '\u00A0');
                }
                // Add, Change and preview all take the reading through this property, so the
                // conversion is applied on every write and not when a row is displayed.
                return reading;
            }
        }

        /// <summary>
        /// SAPI/MSSP 音声の言語を辞書一覧に追加する
        /// </summary>
        /// <param name="list">言語コードのリスト（取得できなかったときは null）</param>
        private void AddLanguages(ArrayList list)
        {
            // Null means the engine reported no languages, and nothing is added.
            if (list == null)
            {
                return;
            }
            foreach (string language in list)
            {
                // Skips a code already listed, so a language offered by both SAPI and MSSP appears
                // once, at the position of the first engine that reported it; languages and the
                // combo items stay in step, with item n + 1 matching languages[n].
                if (!this.languages.Contains(language))
                {
                    this.languages.Add(language);
                    this.comboBoxLanguage.Items.Add("SAPI音声 (" + language + ")");
                }
            }
        }

        /// <summary>
        /// 選択中の辞書の単語を一覧に表示する
        /// </summary>
        private void ShowUserDic()
        {
            // Repainting is suspended while the list is cleared and rebuilt from the selected
            // store.
            this.listViewUserDic.BeginUpdate();
            this.listViewUserDic.Items.Clear();
            if (this.IsVoiceDic)
            {
                // The built-in dictionary is read by index: first the count, then the word,
                // reading and kind text of each entry into fixed-capacity buffers.
                uint count = Voice.GetUserWordDicCount();
                for (uint i = 0; i < count; i++)
                {
                    StringBuilder word = new StringBuilder(65);
                    StringBuilder reading = new StringBuilder(65);
                    StringBuilder kind = new StringBuilder(17);
                    Voice.GetUserDicWord(i, word);
                    Voice.GetUserDicReading(i, reading);
                    Voice.GetUserDicKindText(i, kind);
                    ListViewItem item = new ListViewItem(word.ToString());
                    item.SubItems.Add(reading.ToString());
                    item.SubItems.Add(kind.ToString());
                    // The numeric kind is kept in Tag because selecting a row restores
                    // comboBoxKind from it and removal passes it back to Voice.RemoveUserWordDic.
                    item.Tag = Voice.GetUserDicKindNum(i);
                    this.listViewUserDic.Items.Add(item);
                }
            }
            else
            {
                // One DicUtil instance serves every language, so it must be switched to the
                // selected one before anything is counted or read.
                this.dicUtil.SetLanguage(this.Language);
                uint count = this.dicUtil.GetSapiUserWordDicCount();
                for (uint i = 0; i < count; i++)
                {
                    StringBuilder word = new StringBuilder();
                    StringBuilder reading = new StringBuilder();
                    StringBuilder kind = new StringBuilder();
                    this.dicUtil.GetSapiUserDicWord(i, word);
                    this.dicUtil.GetSapiUserDicReading(i, reading);
                    this.dicUtil.GetSapiUserDicKindText(i, kind);
                    // 空行は飛ばす
                    if (word.Length == 0)
                    {
                        // Because of this skip, the list can hold fewer rows than count.
                        continue;
                    }
                    ListViewItem item = new ListViewItem(word.ToString());
                    item.SubItems.Add(reading.ToString());
                    item.SubItems.Add(kind.ToString());
                    // SAPI rows get no Tag; only the IsVoiceDic branches read Tag.
                    this.listViewUserDic.Items.Add(item);
                }
            }
            this.listViewUserDic.EndUpdate();
            // SAPI/MSSP 音声の辞書は単語と読みだけを持つ
            this.comboBoxKind.Enabled = this.IsVoiceDic;
        }

        /// <summary>
        /// SAPI/MSSP 音声の辞書を一覧の内容で書き直す（失敗したらバックアップから戻す）
        /// </summary>
        private void SaveSapiUserDic()
        {
            // 言語の設定で書き込みバッファが空になる
            this.dicUtil.SetLanguage(this.Language);
            // The store is rebuilt from the ListView: it is cleared, then every row's word and
            // reading is registered again in list order, so the list must already show the
            // intended edit before this method is called.
            this.dicUtil.ClearSapiUserWordDic();
            foreach (ListViewItem item in this.listViewUserDic.Items)
            {
                this.dicUtil.RegistSapiUserWordDic(item.Text, item.SubItems[1].Text);
            }
            // Registration is committed only here; on failure the previous contents are restored
            // and an error is shown.
            if (!this.dicUtil.RegistSapiUserWordDicFinish())
            {
                this.dicUtil.RestoreSapiUserWordDic();
                SystemMessage.ShowErrorMsg(this, "辞書の保存に失敗しました。");
            }
            // Reloading from the store replaces the edited rows, so after a failed save the list
            // shows the restored contents and not the rejected edit.
            ShowUserDic();
        }

        /// <summary>
        /// 単語と読みが入力されているか確認する
        /// </summary>
        /// <returns>入力されていれば true</returns>
        private bool CheckInput()
        {
            // Compares trimmed text, so input of spaces only counts as empty and shows the error.
            if (this.textBoxWord.Text.Trim() == "" || this.textBoxReading.Text.Trim() == "")
            {
                SystemMessage.ShowErrorMsg(this, "単語と読みを入力してください。");
                return false;
            }
            return true;
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// 表示時：初回は辞書と種類の一覧を作り、毎回単語の一覧を読み直す
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void UserDicForm_VisibleChanged(object sender, EventArgs e)
        {
            // Hiding also raises VisibleChanged, and there is nothing to do then.
            if (!this.Visible)
            {
                return;
            }
            // A non-empty language list shows that setup has already run, so each later showing
            // only reloads the words of the selected dictionary.
            if (this.comboBoxLanguage.Items.Count > 0)
            {
                ShowUserDic();
                return;
            }

            // 種類の一覧（標準音声）
            for (int i = 0; ; i++)
            {
                StringBuilder kind = new StringBuilder(17);
                // Kinds are asked for with increasing indexes until an empty name comes back, so
                // their number is not known in advance; the position in comboBoxKind is used as
                // the kind number by Add, Change and row selection.
                Voice.GetKind(i, kind);
                if (kind.Length == 0)
                {
                    break;
                }
                this.comboBoxKind.Items.Add(kind.ToString());
            }
            // 初期値は文書のルビの登録と同じ種類 1
            if (this.comboBoxKind.Items.Count > 1)
            {
                // Kind 1 is preselected only when at least two kinds exist; otherwise nothing is
                // selected.
                this.comboBoxKind.SelectedIndex = 1;
            }

            // 辞書の一覧：先頭は標準音声、続いて SAPI/MSSP 音声の言語
            this.comboBoxLanguage.Items.Add("標準音声");
            // SAPI languages are added before MSSP ones, which sets their order in the list.
            AddLanguages(SAPIControl.GetLanguageNames());
            AddLanguages(MSSPControl.GetLanguageNames());
            // Moving from no selection to index 0 raises SelectedIndexChanged, which loads the
            // first word list, so the first showing needs no explicit ShowUserDic.
            this.comboBoxLanguage.SelectedIndex = 0;
        }

        /// <summary>
        /// 辞書の選択変更
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void comboBoxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowUserDic();
        }

        /// <summary>
        /// 単語の選択変更：選択した単語を入力欄に表示する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void listViewUserDic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Deselecting raises this event too, and the input fields then keep whatever was
            // typed.
            if (this.listViewUserDic.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = this.listViewUserDic.SelectedItems[0];
            this.textBoxWord.Text = item.Text;
            this.textBoxReading.Text = item.SubItems[1].Text;
            if (this.IsVoiceDic)
            {
                // Tag holds the kind number read in ShowUserDic and is set only on built-in rows,
                // hence the IsVoiceDic check.
                this.comboBoxKind.SelectedIndex = (int)item.Tag;
            }
        }

        /// <summary>
        /// 追加ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!CheckInput())
            {
                return;
            }
            if (this.IsVoiceDic)
            {
                // A return of 0 is treated as failure; in either case the list is then reloaded
                // from the dictionary.
                if (Voice.RegistUserWordDic(this.textBoxWord.Text.Trim(), this.Reading, this.comboBoxKind.SelectedIndex) == 0)
                {
                    SystemMessage.ShowErrorMsg(this, "辞書への登録に失敗しました。");
                }
                ShowUserDic();
            }
            else
            {
                // For SAPI, the new row is appended to the ListView with a blank third cell, and
                // then the whole dictionary is rewritten from the list.
                ListViewItem item = new ListViewItem(this.textBoxWord.Text.Trim());
                item.SubItems.Add(this.Reading);
                item.SubItems.Add("");
                this.listViewUserDic.Items.Add(item);
                SaveSapiUserDic();
            }
        }

        /// <summary>
        /// 変更ボタンクリック：選択中の単語を入力内容に置き換える
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonChange_Click(object sender, EventArgs e)
        {
            // Needs a selected row and non-empty input; the || skips CheckInput, and its error
            // message, when nothing is selected.
            if (this.listViewUserDic.SelectedItems.Count == 0 || !CheckInput())
            {
                return;
            }
            ListViewItem item = this.listViewUserDic.SelectedItems[0];
            if (this.IsVoiceDic)
            {
                // The old entry is removed by its stored word, reading and kind before the new one
                // is registered, so a change is a delete followed by an add.
                Voice.RemoveUserWordDic(item.Text, item.SubItems[1].Text, (int)item.Tag);
                if (Voice.RegistUserWordDic(this.textBoxWord.Text.Trim(), this.Reading, this.comboBoxKind.SelectedIndex) == 0)
                {
                    SystemMessage.ShowErrorMsg(this, "辞書への登録に失敗しました。");
                }
                ShowUserDic();
            }
            else
            {
                // The selected row is edited in place, keeping its position, and the rewrite from
                // the list saves it.
                item.Text = this.textBoxWord.Text.Trim();
                item.SubItems[1].Text = this.Reading;
                SaveSapiUserDic();
            }
        }

        /// <summary>
        /// 削除ボタンクリック：選択中の単語を削除する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewUserDic.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = this.listViewUserDic.SelectedItems[0];
            if (this.IsVoiceDic)
            {
                // Removal from the built-in dictionary needs the word, reading and kind together,
                // all taken from the row.
                Voice.RemoveUserWordDic(item.Text, item.SubItems[1].Text, (int)item.Tag);
                ShowUserDic();
            }
            else
            {
                // A SAPI word is deleted by removing its row and rewriting the store from the
                // remaining rows.
                this.listViewUserDic.Items.Remove(item);
                SaveSapiUserDic();
            }
        }

        /// <summary>
        /// 試聴ボタンクリック：入力中の単語を読み上げる
        /// SAPI/MSSP 音声は辞書で単語が読みに置き換わるので、読みをその言語の音声で読み上げる
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonTestPlay_Click(object sender, EventArgs e)
        {
            // The preview plays the typed input, not the selected row, so text can be heard before
            // it is saved.
            if (!CheckInput())
            {
                return;
            }
            if (this.IsVoiceDic)
            {
                VoiceSetting setting = this.mainForm.voice_setting;
                // The built-in preview takes the word, reading and kind directly, together with
                // the main form's current voice settings and the application folder.
                Voice.TestPlay(Application.StartupPath, this.textBoxWord.Text.Trim(), this.Reading, this.comboBoxKind.SelectedIndex,
                               setting.so_sex, setting.so_voice, setting.so_rate, setting.so_speed,
                               setting.so_intonation, setting.so_pitch, setting.so_fast, setting.so_volume);
            }
            else
            {
                this.mainForm.SAPIVoiceOutput(this.Reading, this.Language);
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Hiding keeps the instance and its filled lists for the next showing.
            this.Hide();
        }

        /// <summary>
        /// フォームを閉じる：ユーザーが閉じたときは隠すだけにする
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void UserDicForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes by the user are cancelled; other close reasons let the form close
            // normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        #endregion
    }
}
