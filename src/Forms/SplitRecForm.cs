using System;
using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 区切り録音の区切り文字選択フォーム
    /// 呼び出し側は OK のとき各チェックボックスと textBoxOther を読む
    /// </summary>
    public partial class SplitRecForm : Form
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SplitRecForm()
        {
            InitializeComponent();
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// その他チェック変更：チェック時のみ区切り文字を入力できる
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void checkBoxOther_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxOther.Enabled = this.checkBoxOther.Checked;
        }

        #endregion
    }
}
