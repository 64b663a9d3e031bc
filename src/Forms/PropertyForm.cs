/*
 * Lists two independent inputs, a file path and a set of document properties, and rebuilds the
 * whole list from both whenever either one changes. Because of that, the two setters can be called
 * alone and in any order. Closing by the user only hides the form, so one instance and its stored
 * path and properties persist between showings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JukeDoX2.DocumentReader;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 文書のプロパティフォーム
    /// メイン画面が一つを使い回すので、閉じるときは隠すだけにする
    /// </summary>
    public partial class PropertyForm : Form
    {
        #region フィールド

        /// <summary>
        /// メイン画面
        /// </summary>
        private MainForm mainForm;

        /// <summary>
        /// 表示中の文書のプロパティ
        /// </summary>
        private FileProperties fileProperty = new FileProperties();

        /// <summary>
        /// 表示中のファイルのパス
        /// </summary>
        private string filePath = "";

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        public PropertyForm(MainForm mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        /// <summary>
        /// 文書のプロパティを設定する
        /// </summary>
        /// <param name="property">文書のプロパティ</param>
        public void SetProperty(FileProperties property)
        {
            // The fields are read directly in DisplayProperty, so a null argument throws there.
            this.fileProperty = property;
            DisplayProperty();
        }

        /// <summary>
        /// ファイルの情報を表示する
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        public void UpdatePropertyInformation(string path)
        {
            // The path stays in use until the next call; an empty string drops the file rows.
            this.filePath = path;
            DisplayProperty();
        }

        /// <summary>
        /// ファイルの情報と文書のプロパティを一覧に表示する
        /// </summary>
        private void DisplayProperty()
        {
            // Redraw is suspended until EndUpdate so the list does not repaint once per added row.
            this.listViewProperty.BeginUpdate();
            // Cleared first so that repeated calls replace the rows instead of appending
            // duplicates.
            this.listViewProperty.Items.Clear();

            // ファイルの情報
            if (this.filePath != "")
            {
                // For "C:\docs\a.docx" this shows "a.docx", and on the next line "C:\docs".
                AddItem("ファイル名", Path.GetFileName(this.filePath));
                AddItem("場所", Path.GetDirectoryName(this.filePath));
            }
            // File.Exists is false for a missing or empty path, so a deleted file still shows its
            // name and location but no size or time.
            if (File.Exists(this.filePath))
            {
                System.IO.FileInfo info = new System.IO.FileInfo(this.filePath);
                // The "#,0" format groups thousands: a length of 1234567 gives "1,234,567 バイト".
                AddItem("サイズ", info.Length.ToString("#,0") + " バイト");
                AddItem("更新日時", info.LastWriteTime.ToString());
            }

            // 文書のプロパティ
            AddItem("タイトル", this.fileProperty.sTitle);
            AddItem("サブタイトル", this.fileProperty.sSubject);
            AddItem("作成者", this.fileProperty.sCreator);
            AddItem("キーワード", this.fileProperty.sKeywords);
            AddItem("コメント", this.fileProperty.sDescription);
            AddItem("分類", this.fileProperty.sCategory);
            AddItem("状態", this.fileProperty.sContentStatus);
            AddItem("最終更新者", this.fileProperty.sLastModifiedBy);
            AddItem("改訂番号", this.fileProperty.sRevision);
            AddItem("作成日時", this.fileProperty.sCreated);
            AddItem("更新日時（文書）", this.fileProperty.sModified);
            AddItem("言語", this.fileProperty.sLocale);
            AddItem("読み取り専用", this.fileProperty.bIsReadOnly ? "はい" : "いいえ");

            this.listViewProperty.EndUpdate();
        }

        /// <summary>
        /// 一覧に1行追加する（未設定の値は空欄）
        /// </summary>
        /// <param name="name">項目名</param>
        /// <param name="value">値</param>
        private void AddItem(string name, string value)
        {
            ListViewItem item = new ListViewItem(name);
            // A null value becomes an empty cell, so every row keeps two columns.
            item.SubItems.Add(value ?? "");
            this.listViewProperty.Items.Add(item);
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Hidden rather than closed, so the form is reused.
            this.Hide();
        }

        /// <summary>
        /// フォームを閉じる：ユーザーが閉じたときは隠すだけにする
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void PropertyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is turned into Hide; other reasons, such as application exit or
            // the owner closing, let the form really close.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        #endregion
    }
}
