using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 編集終了時の保存確認フォーム
    /// 上書き保存は Yes、保存しないは No、名前を付けて保存は Retry、キャンセルは Cancel を返す
    /// </summary>
    public partial class SaveConfirmForm : Form
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveConfirmForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 上書き保存ボタンの有効/無効を設定する（元のファイルが無い文書では無効）
        /// </summary>
        /// <param name="flag">有効にする場合 true</param>
        public void SetOverrideEnable(bool flag)
        {
            this.buttonOverride.Enabled = flag;
        }

        #endregion
    }
}
