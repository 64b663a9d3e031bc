/*
 * Collects the user's name, address, phone, e-mail and shop, checks them, asks for confirmation,
 * then posts them with OS and host-name details through Func.HttpRequestPost. Control runs through
 * buttonOK_Click as a chain of checks, each of which shows an error and returns early, leaving the
 * form open for correction. Only a successful post sets DialogResult to OK and closes the form. A
 * failed post shows ActivationOnlineFailedForm instead, and the close button leaves with the
 * Cancel result set on that button.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Properties;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// オンライン認証フォーム
    /// </summary>
    public partial class ActivationOnlineForm : Form
    {
        #region フィールド

        /// <summary>
        /// 正規表現（メールアドレス用）
        /// </summary>
        private static readonly string RegexMail = @"[-0-9A-Za-z._]+@(([-a-z0-9]+\.)*[a-z]+|\[\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\])";

        /// <summary>
        /// メール転送先URL
        /// </summary>
        private static readonly string MailRedirectUrl = "http://www.vendor.example/cgi-bin/JukeDoXUtils/MailRedirect.cgi";

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActivationOnlineForm()
        {
            // Builds the controls and wires buttonOK_Click and buttonCancel_Click, so it must run
            // before either handler can read the text boxes.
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
            string strName = this.textBoxName.Text.Trim();
            // Every value is trimmed first, so a field holding only spaces counts as empty in the
            // check below, and the trimmed text is what gets sent.
            string strAddress = this.textBoxAddress.Text.Trim();
            string strTel = this.textBoxTel.Text.Trim();
            string strEmail = this.textBoxEmail.Text.Trim();
            string strEmailConfirm = this.textBoxEmailConfirm.Text.Trim();
            string strShop = this.textBoxShop.Text.Trim();
            if (strName == "" || strAddress == "" || strTel == "" || strEmail == "" || strEmailConfirm == "" || strShop == "")
            {
                SystemMessage.ShowErrorMsg(this, "全ての項目を入力してください。");
                return;
            }

            // EMail チェック
            if (!Regex.IsMatch(strEmail, RegexMail))
            {
                SystemMessage.ShowErrorMsg(this, "E-Mailを正しく入力してください。");
                return;
            }

            // EMail確認用 チェック
            if (strEmail != strEmailConfirm)
            {
                SystemMessage.ShowErrorMsg(this, "E-Mailが確認用と一致していません。");
                return;
            }

            // 認証確認
            string strConfirm = "";
            // The confirmation text repeats the five user fields only; the system details appended
            // to strContent later are sent without being shown.
            strConfirm += "下記の入力情報を送信します。\r\n\r\n";
            strConfirm += "名前： " + strName + "\r\n";
            strConfirm += "住所： " + strAddress + "\r\n";
            strConfirm += "電話番号： " + strTel + "\r\n";
            strConfirm += "E-Mail： " + strEmail + "\r\n";
            strConfirm += "購入先： " + strShop + "\r\n";
            strConfirm += "\r\n";
            strConfirm += "ユーザ認証を行いますか？";
            if (MessageBox.Show(this, strConfirm, "ユーザ認証確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Answering No returns before anything is sent, leaving the entered values in
                // place.
                return;
            }

            // サーバへメール送信
            string strContent = ""; // メール内容
            strContent += "■ ユーザ情報 -------------------------\r\n";
            strContent += "名前： " + strName + "\r\n";
            strContent += "住所： " + strAddress + "\r\n";
            strContent += "電話番号： " + strTel + "\r\n";
            strContent += "E-Mail： " + strEmail + "\r\n";
            strContent += "購入先： " + strShop + "\r\n";
            strContent += "\r\n";
            strContent += "■ システム情報 -----------------------\r\n";
            strContent += "OS：";
            // The OS name comes from Platform plus the major and minor version numbers of
            // Environment.OSVersion.
            OperatingSystem os = System.Environment.OSVersion;
            switch (os.Platform)
            {
                case PlatformID.Win32NT:   // WinNT系
                    // For example, version 6.1 on a 64-bit OS appends "Windows 7(64bit)", while
                    // major 3 gives "Windows NT 3.x" whatever the minor number is.
                    switch (os.Version.Major)
                    {
                        case 3:
                            strContent += "Windows NT 3.x\r\n";
                            break;
                        case 4:
                            if (os.Version.Minor == 0)
                            {
                                strContent += "Windows NT 4.0\r\n";
                            }
                            break;
                        case 5:
                            if (os.Version.Minor == 0)
                            {
                                strContent += "Windows 2000\r\n";
                            }
                            else if (os.Version.Minor == 1)
                            {
                                strContent += "Windows XP\r\n";
                            }
                            break;
                        case 6:
                            if (os.Version.Minor == 0)
                            {
                                strContent += "Windows Vista";
                                if (System.Environment.Is64BitOperatingSystem)
                                {
                                    strContent += "(64bit)\r\n";
                                }
                                else
                                {
                                    strContent += "(32bit)\r\n";
                                }
                            }
                            else if (os.Version.Minor == 1)
                            {
                                strContent += "Windows 7";
                                if (System.Environment.Is64BitOperatingSystem)
                                {
                                    strContent += "(64bit)\r\n";
                                }
                                else
                                {
                                    strContent += "(32bit)\r\n";
                                }
                            }
                            break;
                    }
                    break;
                case PlatformID.Win32S:   // Win32s
                    strContent += "Win32s\r\n";
                    break;
                case PlatformID.Win32Windows:   // Windows9x系
                    strContent += "Windows 95 以降\r\n";
                    break;
                default:
                    strContent += "不明\r\n";
                    break;
            }
            // Dns.GetHostName returns the local machine's host name, which is added as the last
            // line of the body.
            strContent += "ホスト名：" + System.Net.Dns.GetHostName() + "\r\n";

            // メール送信
            string strSubject = "[JukeDoX2 ユーザー認証] " + strName;
            // The subject is the fixed prefix plus the trimmed name. A false result opens the
            // failure dialog modally over this form and returns without closing it, so the user
            // can try again.
            if (!Func.HttpRequestPost(MailRedirectUrl, strSubject, strContent))
            {
                ActivationOnlineFailedForm dlg = new ActivationOnlineFailedForm();
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
                return;
            }
            MessageBox.Show(this, "ユーザー認証を完了しました。\r\nお問い合わせの際には、入力されたお名前・ご住所・電話番号をお知らせください。", "認証完了", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // ダイアログを閉じる
            this.DialogResult = DialogResult.OK;
            // DialogResult is set before Close so that the caller's ShowDialog returns OK only on
            // this success path.
            this.Close();
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント情報</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The returned result comes from buttonCancel.DialogResult, which is set to Cancel.
            // Because buttonCancel is also the form's CancelButton, pressing Esc ends up on this
            // same path.
            this.Close();
        }

        #endregion
    }
}
