/*
 * Shows progress for one of four jobs, selected by `mode`, which the caller sets together with
 * `parentPoint` before showing the form. Each time the form becomes visible it centres itself over
 * the main form, resets its labels and progress bar, and picks the description for the mode.
 * ProcessDone ends a modal display with OK; if it arrives before the form is visible, `bDone`
 * records it, and the visibility handler acts on that flag only in mode 3. Wave-file result
 * messages sent to this window are passed on to the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JukeDoX2.Settings;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 処理中フォーム（ファイル追加・テキスト取得・ファイル生成・読み込みの進行状況）
    /// mode 0/1/3 は ShowDialog で表示し、ProcessDone で OK、キャンセルで Cancel を返す。
    /// mode 2（ファイル生成）は Show で表示し、キャンセルでは隠すだけにする（呼び出し側は Visible で中止を判断する）。
    /// </summary>
    public partial class ProcessingForm : Form
    {
        #region デリゲート

        /// <summary>
        /// 別スレッドから ShowDialog を呼ぶためのデリゲート
        /// </summary>
        public delegate DialogResult ShowDialogDelegate();

        /// <summary>
        /// 別スレッドから ProcessDone を呼ぶためのデリゲート
        /// </summary>
        public delegate void ProcessDoneDelegate();

        #endregion

        #region フィールド

        /// <summary>
        /// メイン画面（録音終了の通知を渡す）
        /// </summary>
        public MainForm mainForm;

        /// <summary>
        /// メイン画面の位置（表示位置の基準）
        /// </summary>
        public Point parentPoint;

        /// <summary>
        /// 0:ファイル追加 1:テキスト取得 2:ファイル生成 3:読み込み
        /// </summary>
        public int mode;

        /// <summary>
        /// 表示される前に処理が終わった
        /// </summary>
        private bool bDone;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainForm">メイン画面</param>
        public ProcessingForm(MainForm mainForm)
        {
            InitializeComponent();
            // Must not be null: WndProc and the visibility handler both dereference it.
            this.mainForm = mainForm;
        }

        /// <summary>
        /// 処理終了：表示中なら閉じる
        /// 読み込み(mode 3)では表示が処理の後になることがあるので、そのときは表示時に閉じる
        /// </summary>
        public void ProcessDone()
        {
            // On a form shown with ShowDialog, setting DialogResult is what closes it and makes
            // ShowDialog return.
            if (this.Visible)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // Only the mode 3 path reads this flag, and the visibility handler clears it on
                // every show whatever the mode.
                this.bDone = true;
            }
        }

        /// <summary>
        /// ウィンドウメッセージ処理
        /// 音声ファイル生成の終了・失敗は、録音を待っているメイン画面に渡す
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Defines.Message.WM_WAVEFILE_DONE:
                case Defines.Message.WM_WAVEFILE_FAIL:
                    // SendMessage is synchronous, so this returns only after the main form has
                    // handled the message; the message then still reaches base.WndProc below.
                    Win32API.User32.SendMessage(this.mainForm.Handle, m.Msg, m.WParam, m.LParam);
                    break;
            }
            base.WndProc(ref m);
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// 表示時：位置と表示内容を初期化する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void ProcessingForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires on Hide, so nothing is reset then. Centring example: with
            // mainForm.Width 800 and this.Width 450, X becomes parentPoint.X + 175.
            if (!this.Visible)
            {
                return;
            }

            // メイン画面の中央に表示する
            this.Location = new Point(this.parentPoint.X + (this.mainForm.Width - this.Width) / 2,
                                      this.parentPoint.Y + (this.mainForm.Height - this.Height) / 2);

            this.labelMain.Text = "";
            // Any value other than 0, 1 or 2 falls to the default text, not only 3.
            switch (this.mode)
            {
                case 0:
                    this.labelDescription.Text = "ファイルを追加しています...";
                    break;
                case 1:
                    this.labelDescription.Text = "テキストを取得しています...";
                    break;
                case 2:
                    this.labelDescription.Text = "ファイル生成中...";
                    break;
                default:
                    this.labelDescription.Text = "読み込み中です...";
                    break;
            }
            // 進行状況が分かるのはファイル生成のみ
            this.progressBarPercentage.Style = this.mode == 2 ? ProgressBarStyle.Blocks : ProgressBarStyle.Marquee;
            // Reset so a second display does not start from the last run's position.
            this.progressBarPercentage.Value = 0;
            this.labelPercentage.Text = "";
            this.pictureBoxLoading.Enabled = true;

            // 読み込みが表示より先に終わっていたら閉じる
            if (this.bDone && this.mode == 3)
            {
                // BeginInvoke runs ProcessDone after this handler returns; Visible is already true
                // then, so it sets OK and closes instead of setting the flag again.
                this.BeginInvoke(new ProcessDoneDelegate(this.ProcessDone));
            }
            // Cleared so a stale flag cannot close a later display as soon as it appears.
            this.bDone = false;
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Modal is true only for ShowDialog (modes 0, 1, 3); in mode 2 hiding is the cancel
            // signal that the caller reads through Visible.
            if (this.Modal)
            {
                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.Hide();
            }
        }

        #endregion
    }
}
