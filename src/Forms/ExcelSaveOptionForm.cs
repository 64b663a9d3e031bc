/*
 * Collects the save options for a cell recording in a dialog. The browse button fills the path box
 * from a folder picker. OK closes with DialogResult.OK only when that path names an existing
 * folder; otherwise the form stays open for correction.
 */
using System;
using System.IO;
using System.Windows.Forms;
using JukeDoX2.Functions;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// セル録音の設定フォーム
    /// 呼び出し側は OK のとき textBoxFileName（ファイル名）、radioButtonCol（列順）、textBoxPath（保存先）を読む
    /// </summary>
    public partial class ExcelSaveOptionForm : Form
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExcelSaveOptionForm()
        {
            InitializeComponent();
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// 参照ボタンクリック：保存先フォルダを選択する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonPath_Click(object sender, EventArgs e)
        {
            // Starts the picker at the path already in the box, so browsing begins from the
            // current choice.
            this.folderBrowserDialogPath.SelectedPath = this.textBoxPath.Text;
            if (this.folderBrowserDialogPath.ShowDialog(this) == DialogResult.OK)
            {
                // Only OK overwrites the box; cancelling the picker keeps whatever was typed.
                this.textBoxPath.Text = this.folderBrowserDialogPath.SelectedPath;
            }
        }

        /// <summary>
        /// OKボタンクリック：保存先フォルダがあるときだけ閉じる
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Directory.Exists is false for an empty box, a missing folder or a path to a file, so
            // each of these keeps the dialog open.
            if (!Directory.Exists(this.textBoxPath.Text))
            {
                SystemMessage.ShowErrorMsg(this, "保存先のフォルダを指定してください。");
                // Returning here leaves DialogResult unset, so the form does not close and the
                // user can correct the path.
                return;
            }

            // Setting DialogResult before Close is what lets the caller of ShowDialog see OK and
            // then read the boxes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
