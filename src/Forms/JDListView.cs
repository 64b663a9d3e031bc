/*
 * A ListView whose second column can be edited in place through a rich-text box laid over the
 * list. MouseDown records the row under the cursor, and a double-click opens the box filled with
 * that row's second-column text, then raises StartTextEdit. Enter or loss of focus writes the box
 * text back into the row, while Escape closes the box without writing. Every close goes through
 * EditFinish, which hides the box and raises FinishTextEdit with a changed-or-not flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using JukeDoX2.Functions;

namespace JukeDoX2.Forms
{
    public class JDListView : ListView
    {
        #region Private Member Variables

        /// <summary>
        /// コンポーネント管理用変数
        /// </summary>
        private IContainer components = null;

        /// <summary>マウスが乗ってるレコード</summary>
        private ListViewItem li;

        /// <summary>マウスの位置情報X座標</summary>
        private int X;

        /// <summary>マウスの位置情報Y座標</summary>
        private int Y;

        /// <summary>マウスが乗ってるサブアイテム(カラム)</summary>
        private int subItemSelected;

        /// <summary>マウスが乗ってるサブアイテム(カラム)のテキスト</summary>
        private string subItemText;

        #endregion  //Private Member Variables

        #region Controls

        /// <summary>編集ボックス</summary>
        public MyRichTextBox editBox = new MyRichTextBox();

        /// <summary>編集前のカラムのテキスト</summary>
        public string beforeEditText = "";

        #endregion //Controls

        #region Constractor

        /// <summary>
        /// JDListViewコンストラクタ
        /// </summary>
        public JDListView()
        {
            InitializeComponent();

            //テキストボックスを
            editBox.Size = new System.Drawing.Size(0, 0);       //非表示状態にする
            editBox.Location = new System.Drawing.Point(0, 0);
            // The box first lives in the list's own controls. The double-click handler later adds
            // it to the parent, which moves it there.
            this.Controls.AddRange(new System.Windows.Forms.Control[] { editBox });
            //イベントハンドラ
            editBox.KeyPress += new KeyPressEventHandler(EditOver); //編集後の処理
            // Loss of focus is treated as a commit, as the FocusOver handler explains.
            editBox.LostFocus+=new EventHandler(FocusOver);     //フォーカスを外した際の処理
            editBox.Font = new Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            editBox.BackColor = Color.LightYellow;
            editBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            editBox.Hide();
            editBox.Text = "";

            // MouseDown must fire before DoubleClick, because the double-click handler edits the
            // row stored by MouseDown.
            DoubleClick += new EventHandler(ListView_DoubleClick);
            MouseDown += new MouseEventHandler(ListView_MouseDown);
        }

        #endregion //Constractors

        #region Functions

        /// <summary>
        /// エンターキーを押したら編集モード終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditOver(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Writes into the row captured at the last MouseDown, in the column chosen when
                // editing started.
                this.li.SubItems[subItemSelected].Text = this.editBox.Text;
                EditFinish();
            }

            // Escape, ASCII 27, closes the box without touching the cell.
            if (e.KeyChar == (char)27)
            {
                EditFinish();
            }
        }

        /// <summary>
        /// フォーカスを外したら編集モード終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FocusOver(object sender, EventArgs e)
        {
            // Leaving the box commits the text the same way Enter does. After Enter or Escape the
            // hidden box still has the focus, and losing it then changes nothing.
            if (!this.editBox.Visible) return;
            this.li.SubItems[subItemSelected].Text = this.editBox.Text;
            EditFinish();
        }

        /// <summary>
        /// 編集モード終了
        /// </summary>
        private void EditFinish()
        {
            this.editBox.Hide();

            // Edited compares the box text with the text at edit start. It does not look at the
            // cell, so after an Escape it can be true even though nothing was written.
            if (FinishTextEdit != null)
            {
                FinishEventArgs ex = new FinishEventArgs();
                ex.Edited = (this.beforeEditText != this.editBox.Text);

                FinishTextEdit(this, ex);
            }

        }

        /// <summary>
        /// ダブルクリックして編集モード突入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ListView_DoubleClick(object sender, EventArgs e)
        {
            int startX = 0;
            int rightX = Columns[0].Width;

            // Editing always targets the second column, which is subitem index 1.
            this.subItemSelected = 1;

            try
            {
                // Throws, and so shows the error, when the last MouseDown hit no row (li is null)
                // or when that row has no second subitem.
                this.subItemText = this.li.SubItems[subItemSelected].Text;
            }
            catch
            {
                SystemMessage.ShowErrorMsg(this,"編集する行を選択してください。");
                return;
            }

            // The box starts where the first column ends.
            startX = Columns[subItemSelected - 1].Width;

            // For example, a list 400 pixels wide with a first column 120 pixels wide gives a box
            // 400 − 50 − 120 = 230 pixels wide and 250 pixels high.
            rightX = this.Width - 50;

            int endX = Columns[subItemSelected].Text.Length;

            this.editBox.Size = new System.Drawing.Size(rightX - startX, 250);
            // Mono's ListView draws its rows in an inner control that covers its other children, so
            // the box is laid over the list from the list's parent.
            this.Parent.Controls.Add(this.editBox);
            // This is in parent coordinates. For example, with the list at Left 10, the box's x is
            // 10 + 120 = 130, and it sits 30 pixels below the list's top edge.
            this.editBox.Location = new System.Drawing.Point(this.Left + startX, this.Top + 30);

            this.editBox.Show();
            this.editBox.BringToFront();
            this.editBox.Text = this.subItemText;
            this.editBox.SelectAll();
            this.editBox.Focus();

            // This is saved for EditFinish to compare against when it sets the Edited flag.
            this.beforeEditText = this.subItemText;

            //ディレゲート実行
            if (StartTextEdit != null)
            {
                StartTextEdit(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// リストビューコンポーネントの座標情報取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ListView_MouseDown(object sender, MouseEventArgs e)
        {
            // Holds null when the press lands outside every row. The next double-click then shows
            // the error instead of editing.
            this.li = this.GetItemAt(e.X, e.Y); ;
            X = e.X;    //マウスのX座標
            Y = e.Y;    //マウスのY座標
        }

        /// <summary>
        /// Disposes the component container only on an explicit Dispose call, not during
        /// finalisation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing &&
                (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion //Functions

        /// <summary>
        /// 編集開始イベント
        /// </summary>
        public event EventHandler StartTextEdit;

        /// <summary>
        /// 編集完了イベント
        /// </summary>
        public event FinishEventHandler FinishTextEdit;

        /// <summary>
        /// 編集完了用デリゲート
        /// </summary>
        public delegate void FinishEventHandler(object sender, FinishEventArgs e);
    }
}
