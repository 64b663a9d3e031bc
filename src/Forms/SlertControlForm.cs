using System;
using System.Linq;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 左側の操作パネルを折りたたんでいる間に表示する小さな操作ウィンドウ
    /// 各ボタンはメイン画面の同じボタンの処理を呼ぶ（メイン画面側のボタンは折りたたみ中は押せない）
    /// </summary>
    public partial class SlertControlForm : Form
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SlertControlForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 操作対象のメイン画面（生成時に渡されないので、開いているフォームから探す）
        /// </summary>
        private MainForm MainWindow
        {
            get
            {
                return Application.OpenForms.OfType<MainForm>().First();
            }
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// 再生/一時停止ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonPlay_Click(object sender, EventArgs e)
        {
            this.MainWindow.buttonPlay_Click(sender, e);
        }

        /// <summary>
        /// 停止ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            this.MainWindow.buttonStop_Click(sender, e);
        }

        /// <summary>
        /// 前のファイルボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            this.MainWindow.buttonPrev_Click(sender, e);
        }

        /// <summary>
        /// 次のファイルボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            this.MainWindow.buttonNext_Click(sender, e);
        }

        /// <summary>
        /// 前のチャプターボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonRewind_Click(object sender, EventArgs e)
        {
            this.MainWindow.buttonRewind_Click(sender, e);
        }

        /// <summary>
        /// 次のチャプターボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonFastForward_Click(object sender, EventArgs e)
        {
            this.MainWindow.buttonFastForward_Click(sender, e);
        }

        #endregion
    }
}
