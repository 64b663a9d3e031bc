/*
 * Dialog that accepts a key in two eight-character parts and closes with DialogResult.OK only when
 * both parts pass the length check and both Func checks. Any failure shows an error message and
 * leaves the dialog open for another try. Closing without success goes through the cancel button,
 * whose DialogResult is Cancel.
 */
using System;
using System.Windows.Forms;
using JukeDoX2.Functions;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// オフライン認証フォーム
    /// ライセンスキー（シリアル8桁－処理ID8桁）を Func.CheckValidSerial / CheckValidID で確かめ、
    /// 両方通ったときだけ DialogResult.OK を返す
    /// </summary>
    public partial class ActivationOfflineForm : Form
    {
        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActivationOfflineForm()
        {
            InitializeComponent();
        }

        // ******************************
        // フォームイベント関連
        // ******************************

        /// <summary>
        /// 認証ボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 入力チェック
            string strSerial = this.textBoxSerial.Text.Trim();
            string strID = this.textBoxID.Text.Trim();
            // Length is tested before validity so that a short entry gets its own message;
            // whitespace is trimmed first, so " 1234567" becomes 7 characters and is rejected.
            if (strSerial.Length != 8 || strID.Length != 8)
            {
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_FAILED_INPUT_SERIAL);
                return;
            }

            // ライセンスキーの有効性チェック
            if (!Func.CheckValidSerial(strSerial) || !Func.CheckValidID(strID))
            {
                SystemMessage.ShowErrorMsg(this, SystemMessage.ERR_FAILED_CHECK_SERIAL);
                return;
            }

            // ダイアログを閉じる
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    }
}
