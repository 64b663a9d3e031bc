/*
 * Static helpers for a Windows Forms app: a trial and product-key check, play-list and
 * temporary-file handling, file and registry I/O, HTTP calls and string clean-up. The licence
 * check keeps one DES-encrypted, base64 text of the form "yyyyMMdd,product" in two places: a file
 * under CommonAppDataPath and an HKCU registry value. CreateStartupInfo writes it,
 * CheckRegistration reads both copies, repairs a missing one and decrypts it, and GetSerialNumber
 * returns the part after the date. Play lists are ListBoxes of DictionaryEntry items that
 * OpenPlayList fills from a two-column CSV file and SavePlayList writes back in the same column
 * order. The temporary-file helpers build names from Defines prefixes and find matching ListBox
 * items by substring.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

using System.Security.Cryptography;
using Microsoft.Win32;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Specialized;
using System.Collections;
using System.Net;
using System.Collections.Generic;
using System.Linq;

using System.Xml.XPath;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

using JukeDoX2.Settings;
using Ionic.Zip;
using Microsoft.VisualBasic.FileIO;


namespace JukeDoX2.Functions
{
    /// <summary>
    /// All members are static and the class holds no fields, so any shared state lives in the file,
    /// the registry value, the app settings and the ListBox items that callers pass in.
    /// </summary>
    public class Func
    {
        #region 暗号化および復号化
        /// <summary>
        /// ResizeBytesArray の概要
        /// </summary>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            // Fits a key of any length into the exact size the cipher needs. The result always has
            // newSize bytes, and its unfilled positions start as zero.
            byte[] newBytes = new byte[newSize];
            // A key that is short enough is copied to the front, and the remaining bytes stay
            // zero.
            if (bytes.Length <= newSize)
            {
                for (int i = 0; i < bytes.Length; i++)
                    newBytes[i] = bytes[i];
            }
            else
            {
                // A longer key is folded in with XOR, wrapping around. For example, 10 bytes into
                // 8: bytes 0–7 fill positions 0–7, then byte 8 is XORed into position 0 and byte 9
                // into position 1, so every input byte affects the result.
                int j = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[j++] ^= bytes[i];
                    if (j >= newBytes.Length)
                        j = 0;
                }
            }
            return newBytes;
        }

        /// <summary>
        /// DecryptString の概要
        /// base64形式で保存したデータからプロダクトキーを復号化する
        /// </summary>
        /// <param name="str">復号化対象のbase64文字列</param>
        /// <param name="key">暗号の鍵</param>
        /// <returns></returns>
        public static string DecryptString(string str, string key)
        {
            // キーにByte配列を指定し、Base64デコードしたものを復号化する
            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

            // The same UTF-8 key bytes feed both the Key and the IV. Text only round-trips when
            // EncryptString and DecryptString get the same key string.
            byte[] rgbIV = Encoding.UTF8.GetBytes(key);

            // DES uses an 8-byte Key and an 8-byte IV, so ResizeBytesArray pads or folds the key
            // bytes to those lengths.
            descsp.Key = ResizeBytesArray(rgbIV, descsp.Key.Length);
            descsp.IV = ResizeBytesArray(rgbIV, descsp.IV.Length);

            // Byte配列を取得する
            byte[] bytes = Convert.FromBase64String(str);

            // バイト配列をストリームに変換する
            MemoryStream decMs = new MemoryStream(bytes);
            // The base64 decode just above runs outside the try block, so malformed base64 throws
            // to the caller. Only errors raised while decrypting and reading are absorbed below.
            ICryptoTransform decTransform = descsp.CreateDecryptor();
            CryptoStream decCs = new CryptoStream(decMs, decTransform, CryptoStreamMode.Read);

            // Stays "" when decryption fails, for example with a different key or bad padding. An
            // empty return therefore means either failure or empty plaintext.
            string dec_ret = "";

            try
            {
                // Reads the plaintext as UTF-8, which matches the encoding EncryptString uses for
                // its input.
                StreamReader sr = new StreamReader(decCs, Encoding.UTF8);
                dec_ret = sr.ReadToEnd();

                // 閉じる
                sr.Close();
                decCs.Close();
                decMs.Close();
            }
            catch (Exception)
            {
                // 例外が発生したとき→base64文字列が正しくない場合
            }

            // 復号化したものを返す
            return dec_ret;
        }

        /// <summary>
        /// GetSerialNumber の概要
        /// プロダクトキーを復号化する
        /// </summary>
        /// <returns></returns>
        public static string GetSerialNumber()
        {
            // 復号化値を初期化
            string decode = "";
            // 初期化
            string Fencoded, Fdecoded;

            // Every failure lands in the empty catch and gives "". This covers a missing registry
            // value (null reaches DecryptString), bad base64 and plaintext with no comma.
            try
            {
                // Reads the same encrypted "date,product" text that CreateStartupInfo and
                // CheckRegistration write to the registry.
                Fencoded = ReadRegistryString(Defines.Application.RegKey, Defines.Application.RegName);

                // プロダクトキーを復号化する
                Fdecoded = DecryptString(Fencoded, Defines.Application.EncodeKey);
                // If the plaintext has no comma, IndexOf returns -1 and Substring throws, which
                // the catch turns into "". The method returns everything after the first comma, so
                // a trial entry "yyyyMMdd," gives "".
                string date = Fdecoded.Substring(0, Fdecoded.IndexOf(','));

                // 日付とプロダクトのみのデータを作る
                decode = Fdecoded.Substring(Fdecoded.IndexOf(',') + 1);
            }
            catch (Exception)
            {
            }

            // 復号化した値を返す
            return decode;
        }

        /// <summary>
        /// ReadRegistryString の概要
        /// 指定したレジストリキー/名称のデータを読取る
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ReadRegistryString(string key, string name)
        {
            // 指定したキーを開く
            RegistryKey regKey = Registry.CurrentUser.OpenSubKey(key, false);

            // 指定したキーの中に目的のデータがない場合は何もしないで終了
            if (regKey == null)
            {
                // Gives null, not "", when the key is missing. CheckRegistration tells a missing
                // registry copy from a missing file copy, which ReadData reports as "", by this
                // difference.
                return null;
            }

            // 指定したキーの中から目的のデータを取り出す
            string regValue = (string)regKey.GetValue(name);

            // 指定したキーを閉じる
            regKey.Close();

            // Null when the value name is absent. A value stored as a non-string kind, such as a
            // DWORD, makes the string cast above throw InvalidCastException.
            return regValue;
        }

        /// <summary>
        /// IsNumeric の概要
        /// 引数の文字列は整数かどうかチェックする
        /// </summary>
        /// <param name="stTarget"></param>
        /// <returns></returns>
        public static bool IsNumeric(string stTarget)
        {
            double dNum;

            // Accepts anything double.TryParse allows with NumberStyles.Any and the current
            // culture, so signs, decimal points and currency symbols can pass as well as plain
            // digits. Null gives false.
            return double.TryParse(stTarget, System.Globalization.NumberStyles.Any, null, out dNum);
        }

        /// <summary>
        /// CheckValidSerial の概要
        /// プロダクトキーの有効性をチェックする
        /// </summary>
        /// <param name="serial"></param>
        /// <returns></returns>
        public static bool CheckValidSerial(string serial)
        {
            // 必ず８桁の文字であること
            if (serial.Length != 8)
            {
                return false;
            }

            // 発行済みのシリアルかどうか
            foreach (string sAWSerial in Defines.Application.ValidSerial)
            {
                // Exact, case-sensitive comparison against each entry of
                // Defines.Application.ValidSerial; the first match returns true. A null serial has
                // already thrown at the Length check.
                if (sAWSerial == serial)
                {
                    return true;
                }
            }

            // Reached when nothing matches, including when the list is empty.
            return false;
        }

        /// <summary>
        /// CheckValidID の概要
        /// 処理IDの有効性をチェックする
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool CheckValidID(string id)
        {
            // 必ず８桁の文字であること
            if (id.Length != 8)
            {
                // Layout of an ID: characters 0 and 1 are never checked, characters 2–6 are data
                // digits, and character 7 is a check digit.
                return false;
            }

            // 数字でなければ中断
            int no1;

            if (IsNumeric(id.Substring(2, 1)))
            {
                no1 = int.Parse(id.Substring(2, 1));
            }
            else
            {
                return false;
            }

            // 数字でなければ中断
            int no2;

            if (IsNumeric(id.Substring(3, 1)))
            {
                no2 = int.Parse(id.Substring(3, 1));
            }
            else
            {
                return false;
            }

            // 数字でなければ中断
            int no3;

            if (IsNumeric(id.Substring(4, 1)))
            {
                no3 = int.Parse(id.Substring(4, 1));
            }
            else
            {
                return false;
            }

            // 数字でなければ中断
            int no4;

            if (IsNumeric(id.Substring(5, 1)))
            {
                no4 = int.Parse(id.Substring(5, 1));
            }
            else
            {
                return false;
            }

            // 数字でなければ中断
            int no5;

            if (IsNumeric(id.Substring(6, 1)))
            {
                no5 = int.Parse(id.Substring(6, 1));
            }
            else
            {
                return false;
            }

            // 数字でなければ中断
            int no6;

            if (IsNumeric(id.Substring(7, 1)))
            {
                no6 = int.Parse(id.Substring(7, 1));
            }
            else
            {
                return false;
            }

            // Adds the five data digits. For "AB123455" the sum is 1+2+3+4+5 = 15.
            int iSum = no1 + no2 + no3 + no4 + no5;

            // Subtracting 10 repeatedly leaves the last decimal digit, the same as iSum % 10. 15
            // becomes 5, so "AB123455" is valid because its last character is 5. The largest
            // possible sum is 45, which becomes 5.
            while (iSum >= 10)
            {
                iSum = iSum - 10;
            }

            // チェック
            if (no6 == iSum)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// GetToday の概要
        /// 年月日を得る（一部エクセルVBAでの日付計算用の為 8 桁）
        /// </summary>
        /// <returns></returns>
        public static string GetToday()
        {
            // Builds a local-time date as yyyyMMdd for GetDateCount and the stored licence text.
            string ret = "";
            // 現在の日時オブジェクトを得る
            DateTime dtDateTime = DateTime.Now;

            // 月が１～９の場合は０を付ける
            string tmp = "";
            // Pads the month to two digits, so month 3 becomes "03"; the day is padded the same
            // way below.
            if (dtDateTime.Month < 10)
            {
                tmp = "0" + dtDateTime.Month.ToString();
            }
            else
            {
                tmp = dtDateTime.Month.ToString();
            }

            // 日が１～９の場合は０を付ける
            string tmp2 = "";
            if (dtDateTime.Day < 10)
            {
                tmp2 = "0" + dtDateTime.Day.ToString();
            }
            else
            {
                tmp2 = dtDateTime.Day.ToString();
            }

            // For month 3 and day 5 the result is the year followed by "0305". That is eight
            // characters for a four-digit year, which is the length GetDateCount requires.
            ret = dtDateTime.Year.ToString() + tmp + tmp2;

            // 結果を返す
            return ret;
        }

        /// <summary>
        /// GetDateCount の概要
        /// 指定した年月日と現在の日付が何日経過しているか求める
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static int GetDateCount(string date)
        {
            // Only the length is checked here. Non-digits make int.Parse throw, and an impossible
            // month or day makes the DateTime constructor throw.
            if (date.Length != 8)
            {
                return -1;
            }

            TimeSpan ts;
            ts = new TimeSpan();

            int intYear = int.Parse(date.Substring(0, 4));		// 年を取得
            int intMonth = int.Parse(date.Substring(4, 2));		// 月を取得
            int intDay = int.Parse(date.Substring(6, 2));		// 日を取得

            // The parsed date is at midnight while DateTime.Now includes the time of day, so Days
            // counts whole days and truncates toward zero. Today gives 0, a date ten days back
            // gives 10, and a future date gives 0 or a negative number.
            DateTime dt2 = new DateTime(intYear, intMonth, intDay);
            ts = DateTime.Now - dt2;

            return ts.Days;
        }

        /// <summary>
        /// EncryptString の概要
        /// 指定した文字列をbase64文字列に暗号化して返す
        /// プロダクトキーを暗号化する
        /// </summary>
        /// <returns></returns>
        public static string EncryptString(string str, string key)
        {
            // The plaintext is UTF-8, which matches how DecryptString reads it back.
            byte[] bytes = Encoding.UTF8.GetBytes(str);

            // キーにByte配列を指定し、Base64エンコードしたものを返す
            DESCryptoServiceProvider descsp = new DESCryptoServiceProvider();

            // Textからバイト配列に変換し、配列のサイズを調整
            byte[] rgbIV = Encoding.UTF8.GetBytes(key);

            // The Key and IV come from the key string exactly as in DecryptString; any change must
            // be made in both methods or stored data stops decrypting.
            descsp.Key = ResizeBytesArray(rgbIV, descsp.Key.Length);
            descsp.IV = ResizeBytesArray(rgbIV, descsp.IV.Length);

            // バイト配列をストリームに変換する
            MemoryStream encMs = new MemoryStream();
            ICryptoTransform encTransform = descsp.CreateEncryptor();
            CryptoStream encCs = new CryptoStream(encMs, encTransform, CryptoStreamMode.Write);
            encCs.Write(bytes, 0, bytes.Length);
            // FlushFinalBlock writes the final padded block. encMs.ToArray must come after it or
            // the ciphertext would lack its last block.
            encCs.FlushFinalBlock();

            byte[] encrypted = encMs.ToArray();
            encCs.Close();
            encMs.Close();

            // Byte配列をBase64エンコードしたものを返す
            return Convert.ToBase64String(encrypted);
        }

        /// <summary>
        /// WriteRegistryString の概要
        /// 指定したレジストリキー/名称のデータを書込む
        /// </summary>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public static void WriteRegistryString(string key, string name, string value)
        {
            // CreateSubKey opens the key or creates the whole path under HKCU with write access.
            // The value is stored as ExpandString, which ReadRegistryString's string cast reads
            // back.
            RegistryKey regKey;

            // キーを作る
            regKey = Registry.CurrentUser.CreateSubKey(key);

            // データを取得
            regKey.SetValue(name, value, RegistryValueKind.ExpandString);

            // 書込み
            regKey.Close();
        }

        /// <summary>
        /// CreateStartupInfo の概要
        /// JukeDoXの起動日を暗号化してファイルとレジストリに書込む
        /// </summary>
        public static void CreateStartupInfo()
        {
            // The trailing comma with nothing after it makes the product part empty, which
            // CheckRegistration treats as a trial that starts today. Calling this overwrites both
            // copies and restarts the count.
            string Fcreate_date = GetToday() + ",";

            // 暗号化する
            string Fencoded_date = EncryptString(Fcreate_date, Defines.Application.EncodeKey);

            // ファイルに書込む
            WriteData(Defines.Application.CommonAppDataPath + "\\" + Defines.Application.InfoDll, Fencoded_date);

            // レジストリに書込む
            WriteRegistryString(Defines.Application.RegKey, Defines.Application.RegName, Fencoded_date);
        }

        /// <summary>
        /// CheckRegistration の概要
        /// 暗号化された起動日を復号化してプロダクトキーを認証する
        /// ファイルまたはレジストリの情報が一致しなかったり
        /// 改ざんされた情報を読み込んだら認証失敗とする
        /// </summary>
        /// <returns></returns>
        public static int CheckRegistration()
        {
            // ReadData reports a missing file as "" while ReadRegistryString reports a missing
            // value as null; the checks below depend on these two different sentinels.
            string Fsourceread = "";
            string Fsourceread2 = "";

            Fsourceread = ReadData(Defines.Application.CommonAppDataPath + "\\" + Defines.Application.InfoDll);
            Fsourceread2 = (string)ReadRegistryString(Defines.Application.RegKey, Defines.Application.RegName);

            // 双方なければ初期に戻る
            if (Fsourceread == "" && Fsourceread2 == null)
            {
                // -2 is returned only when neither copy exists, before anything has been written.
                return -2;
            }

            // 片方だけしかない場合
            // 同じ情報を書込む
            if (Fsourceread == "")
            {
                // ファイルに書込む
                WriteData(Defines.Application.CommonAppDataPath + "\\" + Defines.Application.InfoDll, Fsourceread2);
                // A copy missing from one place is rebuilt from the other, so the equality check
                // below passes, and both stores hold data again.
                Fsourceread = Fsourceread2;
            }
            if (Fsourceread2 == null)
            {
                // レジストリに書込む
                WriteRegistryString(Defines.Application.RegKey, Defines.Application.RegName, Fsourceread);
                Fsourceread2 = Fsourceread;
            }

            // 双方を比較して異なる場合は認証失敗にする
            // エクセルマクロVBAでは一部変更している場合があるのでチェックしない
            if (Fsourceread != Fsourceread2)
            {
                // Compares the encrypted texts character for character before decrypting. Any
                // difference between file and registry gives -1.
                return -1;
            }

            // 暗号化された起動日を復号化する
            string Fdecoded = DecryptString(Fsourceread, Defines.Application.EncodeKey);
            // A plaintext without a comma (including "" from a failed decrypt) makes Substring
            // throw here; nothing in this method catches it.
            string Fdecoded_date = Fdecoded.Substring(0, Fdecoded.IndexOf(','));

            // 日付とプロダクトキーのみのデータを作る
            string Fproduct_date = Fdecoded.Substring(Fdecoded.IndexOf(',') + 1);

            // プロダクトキーがなければ日付をチェック
            // キーがあればキーの有効性をチェック
            if (Fproduct_date.Length == 0)
            {
                // 起動日からスタートする
                if (GetDateCount(Fdecoded_date) > 30 || GetDateCount(Fdecoded_date) < 0)
                {
                    // Trial branch: elapsed days from 0 through 30 pass and are returned as the
                    // count. Day 31 or later, or a start date a full day or more in the future,
                    // gives -1.
                    return -1;
                }
                // GetDateCount is called up to three times and reads the clock each time, so all
                // three calls use the same stored date but a slightly later "now".
                return GetDateCount(Fdecoded_date);
            }

            // 指定したサーチの処理IDを取得
            // 下８桁＋上８桁と比較
            string Fserial = Fproduct_date.Substring(0, 8);
            // Product layout: serial at characters 0–7, character 8 skipped as a separator, ID at
            // 9–16. A product part shorter than 17 characters makes Substring throw
            // ArgumentOutOfRangeException.
            string Fid = Fproduct_date.Substring(9, 8);

            if (!CheckValidSerial(Fserial))
            {
                return -1;
            }
            if (!CheckValidID(Fid))
            {
                return -1;
            }

            // 999 marks a registered copy and cannot clash with the other results: trial days
            // 0–30, -1 or -2.
            return 999;
        }
        #endregion

        /// <summary>
        /// OpenPlayList の概要
        /// ダブルクリック 　0
        /// 「開く」ボタン、メニュー開く クリック 1
        /// EXEパラメータから起動 2
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string OpenPlayList(ListBox listBoxTemp, int mode, string _fileName, int iIndex = -1)
        {
            // Loads a play-list CSV into the ListBox and returns the path it settled on.
            string fileName = "";

            // Mode 0 and Additional are compared through OpenPlayListType constants, while the
            // dialog case uses the literal 1.
            if (mode == OpenPlayListType.Default)
            {
                fileName = Defines.Application.DefaultPlayListPath;
            }
            else if (mode == 1)
            {
                // 再生リストファイルを開く
                var ofd = new OpenFileDialog();
                ofd.Filter = Defines.Filter.PlayList;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    fileName = ofd.FileName;
                }
                else
                {
                    // Cancelling the dialog returns "" and leaves the ListBox as it was.
                    return "";
                }
            }
            else if (mode == OpenPlayListType.Additional)
            {
                fileName = _fileName;
            }

            // 再生リストファイルがあるか確認
            if (!File.Exists(fileName))
            {
                // A missing file returns the default play-list path without touching the ListBox.
                // A mode matching none of the branches leaves fileName "", which also ends here.
                return Defines.Application.DefaultPlayListPath;
            }

            ArrayList clistbox = new ArrayList();

            // 再生リストファイルを読み込む
            using (TextFieldParser parser = new TextFieldParser(fileName, Encoding.Default))
            {
                // TextFieldParser removes the quotes around fields, so the quoted "value","key"
                // lines that SavePlayList writes come back as plain text.
                parser.TextFieldType = FieldType.Delimited;
                // ","で区切る
                parser.SetDelimiters(",");

                while (!parser.EndOfData)
                {
                    // データ取得
                    string[] fields = parser.ReadFields();
                    // Rows with any other number of fields are skipped without notice.
                    if (fields.Length == 2)
                    {
                        System.Collections.DictionaryEntry scTemp = new System.Collections.DictionaryEntry();
                        // The first column goes to Value and the second to Key, the same order
                        // SavePlayList writes them in.
                        scTemp.Value = fields[0].ToString();
                        scTemp.Key = fields[1].ToString();
                        clistbox.Add(scTemp);
                    }
                }
            }

            // リストボックスにセットする
            listBoxTemp.Items.Clear();
            // Items are stored as DictionaryEntry values, which the Search methods and
            // SavePlayList cast back.
            foreach (System.Collections.DictionaryEntry val in clistbox)
            {
                listBoxTemp.Items.Add(val);
            }

            if (listBoxTemp.Items.Count > 0)
            {
                // An iIndex past the end selects item 0. The default of -1 sets SelectedIndex to
                // -1, which leaves nothing selected.
                if (iIndex >= listBoxTemp.Items.Count)
                {
                    listBoxTemp.SelectedIndex = 0;
                }
                else
                {
                    listBoxTemp.SelectedIndex = iIndex;
                }
            }

            // Returns the path that was actually read.
            return fileName;
        }

        // 全角判定
        public static bool IsZenkaku(string str)
        {
            // Shift_JIS コードページのエンコードオブジェクトを取得
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");

            // Shift_JIS の場合、全角文字は 2 バイトになる
            int iLenByte = enc.GetByteCount(str);

            // コードページで変換した時のバイト数が元の文字数の2倍なら全て全角
            return (iLenByte == str.Length * 2);
        }

        /// <summary>
        /// ルビ消去 DeleteRuby の概要
        /// </summary>
        /// <param name="text"></param>
        /// <param name="startStr"></param>
        /// <param name="endStr"></param>
        /// <returns></returns>
        public static string DeleteRuby(string text, string startStr, string endStr)
        {
            // Removes every span that starts at startStr and runs through the first character of
            // the next endStr after it.
            int stPos = 0;
            int edPos = 0;
            StringBuilder work = new StringBuilder();

            work.Append(text);

            int chkLen = 0;
            do
            {
                // Searches from chkLen so that text already scanned is not searched again.
                stPos = work.ToString().IndexOf(startStr, chkLen);
                if (stPos >= 0)
                {
                    edPos = work.ToString().IndexOf(endStr, stPos);
                    if (edPos >= 0)
                    {
                        // Example with "(" and ")": in "漢字(かんじ)です", stPos is 2 and edPos is 6, so
                        // 5 characters are removed and "漢字です" is left. The span ends at endStr's
                        // first character, so a one-character endStr is removed whole.
                        work = work.Remove(stPos, edPos - stPos + 1);
                        // Scanning restarts at stPos because the text after it has shifted left.
                        chkLen = stPos;
                    }
                    else
                    {
                        // With no closing marker, edPos is negative, so the loop condition stops
                        // the loop and text after an unclosed start marker is kept.
                        chkLen = edPos + 1;
                    }
                }

                // Lets the message loop run so the UI keeps responding while long text is
                // processed.
                Application.DoEvents();

            } while ((stPos >= 0) && (edPos >= 0) && (chkLen < work.Length));

            return work.ToString();
        }


        /// <summary>
        /// ReplaceInvalidFileName の概要
        /// </summary>
        /// <param name="strTitle">置換元の文字列</param>
        /// <param name="replace">置換文字</param>
        /// <returns>置換後の文字列</returns>
        public static string ReplaceInvalidFileName(string strTitle, char replace)
        {
            // An empty title is returned as is; a null title throws at the Length check.
            if (strTitle.Length > 0)
            {
                // システムで定められた特殊文字一覧を取得
                char[] invalids = System.IO.Path.GetInvalidFileNameChars();

                // 指定された置換文字に置換する
                for (int i = 0; i < invalids.Length; i++)
                {
                    // Every character the platform forbids in file names is replaced by the given
                    // character.
                    strTitle = strTitle.Replace(invalids[i], replace);
                }

                // ファイル名が長すぎる場合は短くする
                if (strTitle.Length > 32)
                {
                    // The cut happens after replacing, so a 40-character title keeps its first 32
                    // characters.
                    strTitle = strTitle.Substring(0, 32);
                }
            }

            return strTitle;
        }

        /// <summary>
        /// SearchTemporaryText の概要
        /// 指定したテンポラリ名と一致する場所を見つける
        /// テンポラリ名をListBoxから見つける
        /// </summary>
        /// <returns></returns>
        public static int SearchTemporaryText(System.Collections.DictionaryEntry tempDE, ListBox listBoxFileTemp)
        {
            // Returns the index of the first ListBox item whose Key and Value both equal tempDE's,
            // or -1 when none does.
            int i;

            // 既に登録されていないかチェック
            int iFind = -1;

            // ListBoxの登録数は50により高速
            for (i = 0; i < listBoxFileTemp.Items.Count; i++)
            {
                System.Collections.DictionaryEntry Fval = (System.Collections.DictionaryEntry)listBoxFileTemp.Items[i];

                // Exact, case-sensitive string equality on both parts. Every item must be a
                // DictionaryEntry or the cast above throws.
                if (Fval.Key.ToString() == tempDE.Key.ToString() && Fval.Value.ToString() == tempDE.Value.ToString())
                {
                    iFind = i;
                    break;
                }
            }

            return iFind;
        }

        /// <summary>
        /// 保存 SavePlayList の概要
        /// ＊確認
        /// 再生リストファイルに保存
        /// ＊メニューをクリックした場合はダイアログ表示
        /// </summary>
        /// <param name="mode"></param>
        public static void SavePlayList(ListBox listBoxTemp, int mode, string sFileName = "")
        {
            // Writes the ListBox to a play-list file chosen by mode.
            string fileName = "";

            // Mode 0 writes to AppDataPath plus DefaultPlayList, Additional writes to sFileName,
            // and any other mode asks the user with a dialog.
            if (mode == OpenPlayListType.Default)
            {
                // 再生リストファイルを開く
                fileName = Defines.Application.AppDataPath + "\\" + Defines.Application.DefaultPlayList;
            }
            else if (mode == OpenPlayListType.Additional)
            {
                fileName = sFileName;
            }
            else
            {
                // 再生リストファイルを開く
                var saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = Defines.Filter.PlayList;
                // Adds ".jpl" when the user types a name without an extension.
                saveFileDialog1.DefaultExt = ".jpl";

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    fileName = saveFileDialog1.FileName;
                }
                else
                {
                    // Cancelling writes nothing and leaves any existing file untouched.
                    return;
                }
            }

            // ファイルを開いて、合成対象情報を書き込む
            using (var sw = new StreamWriter(new FileStream(fileName, FileMode.Create), Encoding.Unicode))
            {
                // 一行ずつ書き込む
                foreach (System.Collections.DictionaryEntry me in listBoxTemp.Items)
                {
                    string strLine = "";
                    // Each line is "Value","Key" in quotes, the column order OpenPlayList reads
                    // back. The file is UTF-16 because of Encoding.Unicode and is replaced as a
                    // whole (FileMode.Create).
                    strLine = "\"" + me.Value.ToString() + "\"" + "," + "\"" + me.Key.ToString() + "\"";
                    sw.WriteLine(strLine);
                }
                sw.Close();
            }
        }

        /* 指定したObjectのアンカーを取得
        */
        public static void GetAnchor(string sSrc, ref string sUrl, ref string sAnchor)
        {

            // Splits at the first '#'.
            int iC = sSrc.IndexOf('#');
            // アンカー有り
            if (iC != -1)
            {
                // For "page.html#sec2", sAnchor becomes "sec2" and sUrl becomes "page.html".
                sAnchor = sSrc.Substring(iC + 1, sSrc.Length - iC - 1);
                // With no '#', only sUrl is assigned and sAnchor keeps the caller's value, so
                // callers should reset it first.
                sUrl = sSrc.Substring(0, iC);
            }
            else
            {
                // アンカー無し
                sUrl = sSrc;
            }
        }

        /* 指定したObjectからH?タグを取得
        */
        public static int GetParagraphNo(string sName)
        {
            // Case-insensitive via Compare: "H2" and "h2" give 2, while "h7", "p" or any other
            // name gives 0.
            for (int i = 1; i <= 6; i++)
            {

                string sId = "h" + i;
                if (Compare(sId, sName))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// WriteData の概要
        /// ファイルに書き込む
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool WriteData(string filename, string data)
        {
            // Any failure, such as an invalid path or access denied, returns false instead of
            // throwing.
            try
            {
                // Creates missing parent folders before the file is opened.
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(filename));
                // FileMode.Create truncates an existing file. Encoding.Unicode writes UTF-16 with
                // a byte-order mark.
                using (var sw = new StreamWriter(new FileStream(filename, FileMode.Create), Encoding.Unicode))
                {
                    sw.Write(data);
                    sw.Close();
                }
                return true;
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// ReadData の概要
        /// ファイルを読み込む
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static string ReadData(string filename)
        {
            // Returns "" for a missing file, which CheckRegistration reads as "no file copy".
            string str = "";

            // ファイルがあるか確認
            if (File.Exists(filename))
            {
                // ファイルを開いてすべて読み込む
                var sr = new StreamReader(filename);
                // StreamReader detects the byte-order mark, so UTF-16 text written by WriteData
                // reads back correctly. Errors when opening an existing file are not caught.
                str = sr.ReadToEnd();

                // 閉じる
                sr.Close();
            }

            return str;
        }

        /// <summary>
        /// 設定 ServerAddress（appSettings）があれば、URL のスキームとホストをその値に置き換える
        /// </summary>
        private static string ServerUri(string strUri)
        {
            // Reads the optional ServerAddress app setting on every call.
            string server = System.Configuration.ConfigurationManager.AppSettings["ServerAddress"];
            // When the setting is present, it replaces the scheme, host and port of strUri and
            // keeps the path and query. A trailing '/' is trimmed because PathAndQuery already
            // starts with '/'. An empty or missing setting returns strUri unchanged.
            return string.IsNullOrEmpty(server) ? strUri : server.TrimEnd('/') + new Uri(strUri).PathAndQuery;
        }

        /// <summary>
        /// HttpRequest の概要
        /// 引数で指定したURL情報をクエリー形式でWEBサーバから取得
        /// </summary>
        /// <param name="strUri"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string HttpRequest(string strUri, int mode)
        {
            // Performs a GET request and returns a trace of cookies and request properties, the
            // body, or both, depending on mode.
            string strHttpTrace = "";
            string strHttpBody = "";

            // WebRequestオブジェクトの作成
            var webReq = (HttpWebRequest)WebRequest.Create(ServerUri(strUri));
            // HttpWebResponse.Cookies is only filled when the request has a CookieContainer, so
            // without this line the cookie loop would always be empty.
            webReq.CookieContainer = new CookieContainer();

            // サーバーからの応答を受信するためのWebResponseオブジェクトを作成
            var webRes = (HttpWebResponse)webReq.GetResponse();

            // GetResponse throws WebException for an error status or a network failure; nothing
            // here catches it.
            foreach (Cookie objCookie in webRes.Cookies)
            {
                strHttpTrace += "Cookie:\r\n";
                strHttpTrace += objCookie.Name + " = " + objCookie.Value + "\r\n";
                strHttpTrace += "ドメイン   " + objCookie.Domain + "\r\n";
                strHttpTrace += "パス   " + objCookie.Path + "\r\n";
                strHttpTrace += "ポート番号   " + objCookie.Port + "\r\n";
                strHttpTrace += "ソース   " + objCookie.Secure + "\r\n";
                strHttpTrace += "更新日時   " + objCookie.TimeStamp + "\r\n";
                strHttpTrace += "失効日時   " + objCookie.Expires + " (すでに失効しているかどうか " + objCookie.Expired + ")\r\n";
                strHttpTrace += "ローカルに保存しないかどうか   " + objCookie.Discard + "\r\n";
                strHttpTrace += "コメント   " + objCookie.Comment + "\r\n";
                strHttpTrace += "Uriについてのコメント   " + objCookie.CommentUri + "\r\n";
                strHttpTrace += "バージョン   " + objCookie.Version + " (１・・・RFC 2109 、２・・・RFC 2965）\r\n";
                strHttpTrace += "実際のCookieの記述\n   " + objCookie.ToString() + "\r\n";
            }

            // These request properties are read after the response arrives, so HaveResponse and
            // Address show the final state, including any redirect.
            strHttpTrace += "-----------------------------------------------------------------\r\n";
            strHttpTrace += "Accept ヘッダー  " + webReq.Accept + "\r\n";
            strHttpTrace += "Connectionヘッダー   " + webReq.Connection + "\r\n";
            strHttpTrace += "Expectヘッダー   " + webReq.Expect + "\r\n";
            strHttpTrace += "Refererヘッダー   " + webReq.Referer + "\r\n";
            strHttpTrace += "Transfer-encodingヘッダー   " + webReq.TransferEncoding + "\r\n";
            strHttpTrace += "User-agentヘッダー   " + webReq.UserAgent + "\r\n";
            strHttpTrace += "Httpヘッダー   " + webReq.Headers + "\r\n";
            strHttpTrace += "要求URIアドレス   " + webReq.RequestUri + "\r\n";
            strHttpTrace += "応答URIアドレス   " + webReq.Address + "\r\n";
            strHttpTrace += "リダイレクト可能かどうか   " + webReq.AllowAutoRedirect + "\r\n";
            strHttpTrace += "受信したかどうか   " + webReq.HaveResponse + "\r\n";
            strHttpTrace += "Httpメソッド   " + webReq.Method + "\r\n";
            strHttpTrace += "タイムアウト   " + webReq.ReadWriteTimeout + "\r\n";
            strHttpTrace += "タイムアウト   " + webReq.Timeout + "\r\n";
            strHttpTrace += "メディアタイプ   " + webReq.MediaType + "\r\n";
            strHttpTrace += "接続グループ名   " + webReq.ConnectionGroupName + "\r\n";

            strHttpTrace += "-----------------------------------------------------------------\r\n";

            // HTML情報を取得
            var srbody = new StreamReader(webRes.GetResponseStream());
            // The whole body is read as one string, and a line break is added after it.
            string stdbody = srbody.ReadToEnd();
            strHttpBody += stdbody + "\r\n";

            // 閉じる
            srbody.Close();
            webRes.Close();

            // Mode 0 returns trace plus body, mode 1 returns the trace only, and any other value
            // returns the body only.
            if (mode == 0)
            {
                return (strHttpTrace + strHttpBody);
            }
            else if (mode == 1)
            {
                return (strHttpTrace);
            }

            return (strHttpBody);
        }

        /// <summary>
        /// HttpRequest の概要
        /// 引数で指定したURL情報をPOST形式でWEBサーバから取得
        /// </summary>
        /// <param name="strUri"></param>
        /// <param name="subject"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool HttpRequestPost(string strUri, string subject, string data)
        {
            try
            {
                // サーバーからの応答を受信するためのWebResponseオブジェクトを作成
                var wc = new System.Net.WebClient();

                // 初期化
                var post_data = new NameValueCollection();
                // 設定
                post_data.Add("keycode", "YOUR_KEYCODE");
                // Sends three form fields, keycode, subject and data, as an
                // application/x-www-form-urlencoded POST.
                post_data.Add("subject", subject);
                post_data.Add("data", data);

                // ポストメソッドでパラメータをフォームに送信
                wc.UploadValues(ServerUri(strUri), post_data);
                // 接続を解放
                wc.Dispose();

                // The server's reply is ignored; true only means the upload finished without an
                // exception.
                return true;
            }
            catch (System.Exception)
            {
            }

            // Any exception, whether from the network, the URI or the server, gives false.
            return false;
        }

        /// <summary>
        /// フォルダ再作成 RecreateDirectory の概要
        /// </summary>
        public static bool RecreateDirectory(string path)
        {
            // Replaces the folder with an empty one, deleting everything inside first.
            if (Directory.Exists(path))
            {
                bool Fcomp = false;
                int i = 0;

                // Up to 10 delete attempts one second apart, so a folder that stays locked blocks
                // the caller for about 10 seconds.
                while (Fcomp == false && i < 10)
                {
                    try
                    {
                        Directory.Delete(path, true);
                        Fcomp = true;
                    }
                    catch (System.Exception)
                    {
                        System.Threading.Thread.Sleep(1000);
                        i++;
                    }
                }

                // i reaches 10 only when every attempt failed, and then the folder is not
                // recreated.
                if (i >= 10)
                {
                    return false;
                }
            }

            try
            {
                // Also runs when the folder did not exist at first.
                Directory.CreateDirectory(path);
                return true;
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        // ファイルを保存
        // テンポラリファイルの内容保存 SaveTextBoxToFile の概要
        public static bool SaveTextBoxToFile(string text, string fileName)
        {
            // Unlike WriteData, this does not create missing folders, so a path into a missing
            // folder returns false.
            try
            {
                // ファイル全体にテキストを書き出す
                using (StreamWriter sw = new StreamWriter(new FileStream(fileName, FileMode.Create), Encoding.Unicode))
                {
                    sw.Write(text);
                    sw.Close();
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// MakeTemporaryDispName の概要
        /// テンポラリの表示名を作成
        /// </summary>
        public static string MakeTemporaryDispName()
        {
            string str = "";

            try
            {
                // With 3 matching temporary files the name is TemporaryName + "3" + ">". If the
                // file listing fails, GetTemporaryFileCount throws and the catch gives "".
                str = Defines.Application.TemporaryName + GetTemporaryFileCount() + ">";
            }
            catch
            {
                str = "";
            }

            return str;
        }

        /// <summary>
        /// MakeTemporaryFileName の概要
        /// テンポラリの内容保存ファイル名を作成
        /// </summary>
        /// <returns></returns>
        public static string MakeTemporaryFileName()
        {
            string str = "";

            try
            {
                // The time stamp has one-second resolution, so two calls in the same second return
                // the same name.
                str = Defines.Application.AppDataPath + "\\" + Defines.Application.TemporaryFile +
                    System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            }
            catch
            {
                str = "";
            }

            return str;
        }

        /// <summary>
        /// GetTemporaryFileName の概要
        /// テンポラリの内容を保存していたファイルを取得
        /// </summary>
        /// <returns></returns>
        public static string[] GetTemporaryFileName()
        {
            string[] arrray = null;

            // Lists AppDataPath files whose names start with the TemporaryFile prefix and end in
            // .txt. Any error, such as a missing folder, gives null instead of an empty array.
            try
            {
                // 指定したフォルダ内のファイルを読み込む
                arrray = Directory.GetFiles(Defines.Application.AppDataPath, Defines.Application.TemporaryFile + "*.txt");
            }
            catch
            {
                arrray = null;
            }

            return arrray;
        }

        /// <summary>
        /// GetTemporaryFileCount の概要
        /// ファイルを読み込みその数を取得
        /// </summary>
        /// <returns></returns>
        public static int GetTemporaryFileCount()
        {
            // Count() on a null array throws ArgumentNullException, which reaches the caller.
            return (GetTemporaryFileName().Count());
        }

        /// <summary>
        /// SearchTemporaryText の概要
        /// 指定したテンポラリ名と一致する場所を見つける
        /// テンポラリ名をListBoxから見つける
        /// </summary>
        /// <returns></returns>
        public static List<int> SearchTemporaryText2(ListBox listBoxFileTemp)
        {
            // Collects the indices of every item whose Key contains TemporaryFile and whose Value
            // contains TemporaryName, in ascending order.
            List<int> iFind = new List<int>();

            try
            {
                // ListBoxの登録数は50により高速
                for (int i = 0; i < listBoxFileTemp.Items.Count; i++)
                {
                    System.Collections.DictionaryEntry Fval = (System.Collections.DictionaryEntry)listBoxFileTemp.Items[i];

                    // Substring matches, not equality, so names carrying counters or time stamps
                    // still match.
                    if (Fval.Key.ToString().IndexOf(Defines.Application.TemporaryFile) != -1
                        && Fval.Value.ToString().IndexOf(Defines.Application.TemporaryName) != -1)
                    {
                        iFind.Add(i);
                    }
                }
            }
            catch (Exception)
            {
                // Null means an item was not a DictionaryEntry or had a null part; an empty list
                // means no match.
                iFind = null;
            }

            return iFind;
        }


        /// <summary>
        /// IEから取得したテキストのテンポラリの表示名を作成
        /// </summary>
        public static string MakeTemporaryDispNameIE()
        {
            string str = "";

            try
            {
                // Same as MakeTemporaryDispName, but uses the TextFromIE prefix and counts the
                // TextFromIE files.
                str = Defines.Application.TextFromIEName + GetTemporaryFileCountIE() + ">";
            }
            catch
            {
                str = "";
            }

            return str;
        }

        /// <summary>
        /// IEから取得したテキストのテンポラリの内容保存ファイル名を作成
        /// </summary>
        /// <returns></returns>
        public static string MakeTemporaryFileNameIE()
        {
            string str = "";

            try
            {
                // 同じ秒に続けて渡されても別の名前になるようミリ秒まで付ける
                str = Defines.Application.AppDataPath + "\\" + Defines.Application.TextFromIEFile +
                    System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
            }
            catch
            {
                str = "";
            }

            return str;
        }

        /// <summary>
        /// IEから取得したテキストのテンポラリの内容を保存していたファイルを取得
        /// </summary>
        /// <returns></returns>
        public static string[] GetTemporaryFileNameIE()
        {
            // Same listing rule as GetTemporaryFileName, using the TextFromIEFile prefix, and also
            // gives null on failure.
            string[] arrray = null;

            try
            {
                // 指定したフォルダ内のファイルを読み込む
                arrray = Directory.GetFiles(Defines.Application.AppDataPath, Defines.Application.TextFromIEFile + "*.txt");
            }
            catch
            {
                arrray = null;
            }

            return arrray;
        }

        /// <summary>
        /// IEから取得したテキストのファイルを読み込みその数を取得
        /// </summary>
        /// <returns></returns>
        public static int GetTemporaryFileCountIE()
        {
            // Throws ArgumentNullException when the listing gave null.
            return (GetTemporaryFileNameIE().Count());
        }

        /* 指定したファイルの拡張子を確認
        */
        public static bool CompareExtension(string sFilePath, string sExt)
        {

            // Path.GetExtension keeps the dot, so sExt must include it, as in ".pdf".
            return Compare(Path.GetExtension(sFilePath), sExt);
        }

        /*  文字列比較
        */
        public static bool Compare(string sSrc, string sDes)
        {
            // Ignores case and follows the current culture, so "H1" equals "h1" and two nulls
            // compare equal.
            if (String.Compare(sSrc, sDes, true) == 0)
            {
                return true;
            }
            return false;
        }

        /* フォルダにあるファイル削除
        */
        public static bool DeleteFolderInFile(string sFolderPath)
        {
            string[] sFilePaths = null;
            try
            {
                // Deletes only files directly in the folder; subfolders and their contents are
                // left alone.
                sFilePaths = Directory.GetFiles(sFolderPath);

                foreach (var sFilePath in sFilePaths)
                {
                    System.IO.File.Delete(sFilePath);
                }
            }
            catch (Exception)
            {
                // Stops at the first failure. Files deleted before it stay deleted, so false can
                // mean a partly emptied folder.
                return false;
            }

            return true;
        }

        /* 制御コードがあるか判定
        */
        public static bool IsControlCode(string sStr)
        {
            // Converts to Shift_JIS bytes and looks for control bytes in them.
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            // バイト配列をコードページで変換
            byte[] sb = enc.GetBytes(sStr);

            foreach (var ch in sb)
            {
                // && binds tighter than ||, so a byte matches when it is in 0x01–0x1F and is
                // neither CR (13) nor LF (10), or when it is DEL (0x7F). Tab (9) counts as a
                // control code; a zero byte does not.
                if (ch >= 0x01 && ch <= 0x1F && ch != 13 && ch != 10 || ch == 0x7F)
                {
                    return true;
                }
            }
            return false;
        }

        /* フォルダを作成
        */
        public static string CreateSafeDirectory(string dirName)
        {
            // Finds an unused name by adding "(1)", "(2)" and so on, then creates that folder.
            var sSaiSuffix = "";
            var iSaiSuffix = 1;
            // An existing file with the name blocks it just as an existing folder does.
            while (System.IO.File.Exists(dirName + sSaiSuffix) || System.IO.Directory.Exists(dirName + sSaiSuffix))
            {
                sSaiSuffix = "(" + iSaiSuffix + ")";
                iSaiSuffix++;
                // Trace: the first clash sets "(1)" and the counter to 2. When "(99)" is set the
                // counter reaches 100 and the method throws before testing it, so the last suffix
                // tried is "(98)".
                if (iSaiSuffix >= 100)
                {
                    throw new Exception("OverTry10Count");
                }
            }
            dirName = dirName + sSaiSuffix;
            try
            {
                System.IO.Directory.CreateDirectory(dirName);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Returns the name actually created, with its suffix, which may differ from the
            // argument.
            return dirName;
        }

        /// <summary>
        /// DeleteTag の概要
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string DeleteTag(string str)
        {
            // An empty string is returned at once; a null one throws at the Length check.
            if (str.Length == 0)
            {
                return str;
            }

            // A new TagList is built on every call, and each VoiceTag it lists gives a regex
            // pattern.
            TagList tags = new TagList();
            string cleaned = str;

            foreach (VoiceTag tag in tags.List)
            {
                // Each pattern runs on the previous pattern's output, so the order of TagList.List
                // can change the result.
                cleaned = Regex.Replace(cleaned, tag.regex, "");
            }

            return cleaned;
        }

        /// <summary>
        /// SearchTemporaryNewText の概要
        /// 指定したテンポラリ名と一致する場所を見つける
        /// テンポラリ名をListBoxから見つける
        /// </summary>
        /// <returns></returns>
        public static List<int> SearchTemporaryNewText(ListBox listBoxFileTemp)
        {
            // Same as SearchTemporaryText2 but matches TemporaryNewName in the Value, picking the
            // entries made by the new-file type.
            List<int> iFind = new List<int>();

            try
            {
                // ListBoxの登録数は50により高速
                for (int i = 0; i < listBoxFileTemp.Items.Count; i++)
                {
                    System.Collections.DictionaryEntry Fval = (System.Collections.DictionaryEntry)listBoxFileTemp.Items[i];

                    if (Fval.Key.ToString().IndexOf(Defines.Application.TemporaryFile) != -1
                        && Fval.Value.ToString().IndexOf(Defines.Application.TemporaryNewName) != -1)
                    {
                        iFind.Add(i);
                    }
                }
            }
            catch (Exception)
            {
                iFind = null;
            }

            return iFind;
        }

        /// <summary>
        /// 指定したテンポラリの名前をDictionaryEntry型で取得
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static System.Collections.DictionaryEntry GetTemporaryName(Defines.TemporaryType type)
        {
            // Maps a temporary type to the Key (file prefix) and Value (display prefix) that
            // SearchTemporaryPlayList looks for.
            System.Collections.DictionaryEntry tempDE = new System.Collections.DictionaryEntry();

            switch (type)
            {
                case Defines.TemporaryType.Paste:
                    tempDE.Key = Defines.Application.TemporaryFile;
                    tempDE.Value = Defines.Application.TemporaryName;
                    break;
                case Defines.TemporaryType.NewFile:
                    tempDE.Key = Defines.Application.TemporaryFile;
                    tempDE.Value = Defines.Application.TemporaryNewName;
                    break;
                case Defines.TemporaryType.IE:
                    tempDE.Key = Defines.Application.TextFromIEFile;
                    tempDE.Value = Defines.Application.TextFromIEName;
                    break;
                // Any other type gives empty Key and Value.
                default:
                    tempDE.Key = "";
                    tempDE.Value = "";
                    break;
            }

            return tempDE;
        }

        /// <summary>
        /// SearchTemporaryText の概要
        /// 指定したテンポラリ名と一致する場所を見つける
        /// </summary>
        /// <param name="listBoxFileTemp"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<int> SearchTemporaryPlayList(ListBox listBoxFileTemp, Defines.TemporaryType type)
        {
            List<int> iFind = new List<int>();
            // The prefixes come from GetTemporaryName, so one method handles every temporary type.
            System.Collections.DictionaryEntry tempDE = GetTemporaryName(type);

            // テンポラリ名をListBoxから見つける
            try
            {
                // ListBoxの登録数は50により高速
                for (int i = 0; i < listBoxFileTemp.Items.Count; i++)
                {
                    System.Collections.DictionaryEntry Fval = (System.Collections.DictionaryEntry)listBoxFileTemp.Items[i];

                    // An item matches only when both of its parts contain the type's prefixes.
                    if (Fval.Key.ToString().IndexOf(tempDE.Key.ToString()) != -1
                        && Fval.Value.ToString().IndexOf(tempDE.Value.ToString()) != -1)
                    {
                        iFind.Add(i);
                    }
                }
            }
            catch (Exception)
            {
                // Null signals a bad item, and DeleteTemporaryTextPlayList turns it into false.
                return null;
            }

            return iFind;
        }

        /// <summary>
        /// DeleteTemporaryTextPlayList の概要
        /// 指定したテンポラリをリストボックスから削除する
        /// </summary>
        /// <param name="listBoxFileTemp"></param>
        /// <param name="type"></param>
        public static bool DeleteTemporaryTextPlayList(ListBox listBoxFileTemp, Defines.TemporaryType type)
        {
            List<int> iFind = new List<int>();

            try
            {
                // The indices come back in ascending order.
                iFind = SearchTemporaryPlayList(listBoxFileTemp, type);

                // Removing from the highest index down keeps the lower indices valid. For [1, 4],
                // item 4 goes first and item 1 still points to the same entry.
                for (int i = iFind.Count - 1; i >= 0; i--)
                {
                    // 情報を削除する
                    listBoxFileTemp.Items.RemoveAt(iFind[i]);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ReadRegistryString の概要
        /// 指定したレジストリキー/名称のデータを読取る
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ReadRegistryString(int mode, string key, string name)
        {
            // Mode 1 reads from HKLM; any other mode reads from HKCU.
            RegistryKey regKey = null;

            // 指定したキーを開く
            if (mode == 1)
            {
                // The key is opened read-only; null and cast behaviour match the two-argument
                // overload.
                regKey = Registry.LocalMachine.OpenSubKey(key, false);
            }
            else
            {
                regKey = Registry.CurrentUser.OpenSubKey(key, false);
            }

            // 指定したキーの中に目的のデータがない場合は何もしないで終了
            if (regKey == null)
            {
                return null;
            }

            // 指定したキーの中から目的のデータを取り出す
            string regValue = (string)regKey.GetValue(name);

            // 指定したキーを閉じる
            regKey.Close();

            return regValue;
        }

        /// <summary>
        /// テキストを保存できるか確認 CheckSaveExtention の概要
        /// </summary>
        /// <param name="sFilePath"></param>
        /// <returns></returns>
        public static bool CheckSaveExtention(string sFilePath)
        {
            // サポートしていない拡張子はfalseにする
            var sClosedExtention = new string[]
            {
                ".xlsx",
                ".xlsm",
                ".pptx",
                ".pptm",
                ".doc",
                ".xls",
                ".ppt",
                ".rtf",
                ".sxw",
                ".sxc",
                ".sxi",
                ".sxd",
                ".odt",
                ".ods",
                ".odp",
                ".odg",
                ".jaw",
                ".jtw",
                ".jbw",
                ".juw",
                ".jfw",
                ".jvw",
                ".jtd",
                ".jtt",
                ".oas",
                ".oa2",
                ".oa3",
                ".bun",
                ".wj2",
                ".wj3",
                ".wk3",
                ".wk4",
                ".123",
                ".wri",
                ".pdf",
                ".mht",
                ".eml",
                ".wav",
                ".wma",
                ".mp3",
                ".rdf",
                ".can"
            };

            // Case-insensitive extension check against the list above. Any listed extension gives
            // false, and a path with no extension gives true.
            foreach (var ext in sClosedExtention)
            {
                if (CompareExtension(sFilePath, ext))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 文字列に付いてくるおかしなヘッダをとる FF200E対策
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public static string RemoveFFFE(string arg)
        {
            // Null and empty input both give "".
            if (arg == null)
            {
                return "";
            }
            if (arg.Length <= 0)
            {
                return "";
            }

            // 文字をUnicodeのbyte配列に変換
            byte[] dbcs = System.Text.Encoding.Unicode.GetBytes(arg);

            if (dbcs.Length < 2)
            {
                return "";
            }

            // 変な記号をとる処理
            if (dbcs[0] == 0xFF && dbcs[1] == 0xFE)
            {
                // Bytes FF FE at the start are a UTF-16LE byte-order mark held as the first
                // character. Moving every byte two places left drops it, and the last two bytes
                // are then zeroed, so the byte length stays the same.
                for (int i = 0; i < dbcs.Length - 2; i++)
                {
                    dbcs[i] = dbcs[i + 2];
                }
                dbcs[dbcs.Length - 2] = 0;
                dbcs[dbcs.Length - 1] = 0;
                return System.Text.Encoding.Unicode.GetString(dbcs);
            }
            else
            {
                // Text without the mark is returned unchanged, as the same instance.
                return arg;
            }
        }
    }
}
