/*
 * Shows a borderless splash image before the message loop starts and closes it once any other form
 * becomes visible. ShowSplash creates the single static instance, paints it and subscribes to
 * Application.Idle. Each idle pass scans the open forms, and the first visible non-splash form
 * triggers CloseSplash, which unsubscribes, closes and clears the static field.
 */
using System;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// スプラッシュフォーム
    /// メイン画面の構築中に表示し、メイン画面（または起動時のダイアログ）が表示されたら閉じる
    /// </summary>
    public partial class SplashForm : Form
    {
        #region フィールド

        /// <summary>
        /// 表示中のスプラッシュ
        /// </summary>
        private static SplashForm splash;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SplashForm()
        {
            InitializeComponent();
            // 画像の大きさに合わせる
            this.ClientSize = this.BackgroundImage.Size;
        }

        /// <summary>
        /// スプラッシュを表示する
        /// メッセージループが始まる前に呼ばれるので、ここで一度描画しておく
        /// </summary>
        public static void ShowSplash()
        {
            splash = new SplashForm();
            splash.Show();
            splash.Refresh();
            Application.Idle += Application_Idle;
        }

        /// <summary>
        /// スプラッシュを閉じる
        /// </summary>
        public static void CloseSplash()
        {
            // A second call, or one made when no splash was shown, returns here and does nothing.
            if (splash == null)
            {
                return;
            }
            // Unsubscribing first stops later idle passes from scanning for a splash that is
            // already gone.
            Application.Idle -= Application_Idle;
            splash.Close();
            splash = null;
        }

        /// <summary>
        /// アイドル時：スプラッシュ以外のフォームが表示されていたら閉じる
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private static void Application_Idle(object sender, EventArgs e)
        {
            bool shown = false;
            foreach (Form form in Application.OpenForms)
            {
                // Forms that are open but still hidden do not count, so the splash stays up while
                // the main form is being built.
                if (form != splash && form.Visible)
                {
                    shown = true;
                    break;
                }
            }
            if (shown)
            {
                CloseSplash();
            }
        }

        #endregion
    }
}
