/*
 * Lets the user reorder the rows of listViewVoicePriority, whose order decides which voice is used
 * first when several match a document's locale. ChangeVoiceListOrder applies a saved order from a
 * file once the rows exist. The Up and Down buttons move the selected row one place.
 * VisibleChanged takes a snapshot of the rows on showing and puts it back when the dialog closes
 * with any result other than OK.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using JukeDoX2.Settings;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 音声の優先順位設定フォーム
    /// listViewVoicePriority の各行は 音声名 / カルチャ名 / 2文字の言語コード で、メイン画面が登録する。
    /// 行の順番がロケールから音声を選ぶときの優先順位になる。
    /// </summary>
    public partial class listViewVoicePriorityForm : Form
    {
        #region フィールド

        /// <summary>
        /// 表示した時点の並び（キャンセル時に戻す）
        /// </summary>
        private ListViewItem[] itemsOnShow;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public listViewVoicePriorityForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 保存された優先順位（voice_priority.dat、UTF-16、1行1音声）に並べ替える
        /// ファイルに無い音声は後ろに元の順で残る
        /// </summary>
        public void ChangeVoiceListOrder()
        {
            // The file holds one voice name per line in UTF-16; without the file the current order
            // stays.
            string path = Defines.Application.AppDataPath + "\\" + Defines.Application.VoicePrioritySettingFile;
            if (!File.Exists(path))
            {
                return;
            }

            // index is the next slot at the top, and each saved name that is found is moved there,
            // so matched voices come first in file order. Rows A,B,C with file lines C,X,A become
            // C,A,B, because X matches nothing and does not advance index.
            int index = 0;
            foreach (string name in File.ReadAllLines(path, Encoding.Unicode))
            {
                foreach (ListViewItem item in this.listViewVoicePriority.Items)
                {
                    if (item.Text == name)
                    {
                        this.listViewVoicePriority.Items.Remove(item);
                        this.listViewVoicePriority.Items.Insert(index, item);
                        index++;
                        // Breaking right after the move stops the enumeration before it sees the
                        // changed collection, and only the first row with that name moves.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 選択行を移動する
        /// </summary>
        /// <param name="offset">-1:上へ 1:下へ</param>
        private void MoveSelectedItem(int offset)
        {
            if (this.listViewVoicePriority.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = this.listViewVoicePriority.SelectedItems[0];
            // Moving up from row 0 or down from the last row gives a position outside the list,
            // and nothing happens.
            int index = item.Index + offset;
            if (index < 0 || index >= this.listViewVoicePriority.Items.Count)
            {
                return;
            }
            this.listViewVoicePriority.Items.Remove(item);
            this.listViewVoicePriority.Items.Insert(index, item);
            // Selecting again after the reinsert keeps the same row selected and visible for
            // repeated presses.
            item.Selected = true;
            item.EnsureVisible();
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// 上へボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            MoveSelectedItem(-1);
        }

        /// <summary>
        /// 下へボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            MoveSelectedItem(1);
        }

        /// <summary>
        /// 表示/非表示：表示時の並びを覚え、OK 以外で閉じたら元に戻す
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void listViewVoicePriorityForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.itemsOnShow = new ListViewItem[this.listViewVoicePriority.Items.Count];
                // The snapshot holds the same item objects, so a cancel restores their order.
                this.listViewVoicePriority.Items.CopyTo(this.itemsOnShow, 0);
            }
            else if (this.DialogResult != DialogResult.OK && this.itemsOnShow != null)
            {
                // Any close other than OK, including Cancel and the title bar, rebuilds the list
                // from the snapshot; itemsOnShow is null only before the first showing.
                this.listViewVoicePriority.Items.Clear();
                this.listViewVoicePriority.Items.AddRange(this.itemsOnShow);
            }
        }

        #endregion
    }
}
