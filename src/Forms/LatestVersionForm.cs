/*
 * Tells the user that a newer version is available. The page address is held in the public url
 * field, which the caller sets. On Load it becomes the link text, and clicking the link opens it
 * through the shell.
 */
using System;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 最新版のお知らせフォーム
    /// </summary>
    public partial class LatestVersionForm : Form
    {
        #region フィールド

        /// <summary>
        /// 最新版のダウンロードページ（表示前に呼び出し側が設定する）
        /// </summary>
        public string url = "";

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LatestVersionForm()
        {
            InitializeComponent();
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// フォームロード：ダウンロードページのリンクを表示する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void LatestVersionForm_Load(object sender, EventArgs e)
        {
            // Copied at Load rather than in the constructor, so url must be set after construction
            // and before the form is shown. A later change does not update the text, but it is
            // still what a click opens.
            this.linkLabelUrl.Text = this.url;
        }

        /// <summary>
        /// リンククリック：ダウンロードページを開く
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void linkLabelUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Marked visited before the launch, so the link colour changes even when starting the
            // page fails.
            this.linkLabelUrl.LinkVisited = true;
            try
            {
                // Process.Start hands the address to the default handler. Any exception is
                // swallowed, so a failed launch leaves the dialog open with no message.
                System.Diagnostics.Process.Start(this.url);
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
