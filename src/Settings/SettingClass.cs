/*
 * Keeps the speech settings and the markup tag definitions. VoiceSetting mirrors the application's
 * saved settings: its constructor loads the persisted values from Properties.Settings.Default,
 * SettingSave writes them back and saves them, and Copy overwrites one instance's fields with
 * another's. so_enhance is copied, but it is never loaded or saved, so every new instance starts
 * it at 0. VoiceTag bundles a tag's text, choice items, match pattern and three button images.
 * TagList builds the single heading tag and keeps it in an ArrayList. Two private helpers turn
 * text into RTF hex escapes and into regex-escaped text.
 */
using System;
using System.Collections;
using System.Resources;
using System.Speech.Synthesis;

namespace JukeDoX2.Settings
{


    /// <summary>
    /// 音声パラメータクラス
    /// </summary>
    public class VoiceSetting
    {
        /// <summary>
        /// The constructor overwrites these initial values for every field except so_enhance, so
        /// the real starting values come from the application settings, and editing a literal here
        /// changes nothing for those fields.
        /// </summary>
        public uint so_speed = 6;               //速度
        public uint so_pitch = 3;               //声の高さ
        public uint so_intonation = 3;          //イントネーション
        public uint so_voice = 1;               //声
        public uint so_sex;                     //性別
        public uint so_volume = 8;              //音量
        public uint so_enhance = 0;             //強調位置
        public uint so_rate = 2;                //標準速度
        public double so_fast = 1.0;            //速度
        public bool so_mute = false;            //無音モード
        public int  so_basespeed = 6;           //基本読み上げ速度
        public bool so_sapi = false;                //SAPI音声利用スイッチ
        public string so_spvoice = "";          //SAPI音声（使用できるエンジンのリスト）
        public int  so_sprate = 0;              //SAPI音声速度
        public int  so_spvolume = 50;           //SAPI音声音量
        public int  so_spintonation = 2;        //SAPI音声イントネーション
        public bool so_spauto_locale;           //ロケールによるSAPI音声の自動切り替え機能
        public bool so_bilingual = false;           //SAPIバイリンガルモード
        public string so_englishvoice = "";     //バイリンガル時、欧文で使用するSAPI音声名称
        public bool so_sapi_autochange = true;       //SAPIエンジンの読み替え

        public uint rd_symbol;                  //記号読み
        public uint rd_ctrlcode;                //制御コード読み上げ

        /// <summary>
        /// Each new instance reads the current persisted values, so two instances start equal but
        /// are separate objects afterwards.
        /// </summary>
        public VoiceSetting()
        {
            ReadCurrentSettings(); //出力用設定項目読み出し
        }

        /// <summary>
        /// The names here match the field names one to one. A field added to the class also needs a
        /// line here, in SettingSave and in Copy, or it silently keeps its initializer value.
        /// </summary>
        private void ReadCurrentSettings()
        {
            so_voice = global::JukeDoX2.Properties.Settings.Default.so_voice;

            so_sex = global::JukeDoX2.Properties.Settings.Default.so_sex;

            so_rate = global::JukeDoX2.Properties.Settings.Default.so_rate;

            so_volume = global::JukeDoX2.Properties.Settings.Default.so_volume;

            so_speed = global::JukeDoX2.Properties.Settings.Default.so_speed;

            so_pitch = global::JukeDoX2.Properties.Settings.Default.so_pitch;

            so_intonation = global::JukeDoX2.Properties.Settings.Default.so_intonation;
            so_fast = global::JukeDoX2.Properties.Settings.Default.so_fast;
            so_mute = global::JukeDoX2.Properties.Settings.Default.so_mute;
            so_basespeed = global::JukeDoX2.Properties.Settings.Default.so_basespeed;
            so_sapi = global::JukeDoX2.Properties.Settings.Default.so_sapi;
            so_spvoice = global::JukeDoX2.Properties.Settings.Default.so_spvoice;
            so_sprate = global::JukeDoX2.Properties.Settings.Default.so_sprate;
            so_spvolume  = global::JukeDoX2.Properties.Settings.Default.so_spvolume;
            so_spintonation = global::JukeDoX2.Properties.Settings.Default.so_spintonation;
            so_spauto_locale = global::JukeDoX2.Properties.Settings.Default.so_spauto_locale;
            so_bilingual = global::JukeDoX2.Properties.Settings.Default.so_bilingual;
            so_englishvoice = global::JukeDoX2.Properties.Settings.Default.so_englishvoice;
            so_sapi_autochange = global::JukeDoX2.Properties.Settings.Default.so_sapi_autochange;
            rd_symbol = global::JukeDoX2.Properties.Settings.Default.rd_symbol;
            rd_ctrlcode = global::JukeDoX2.Properties.Settings.Default.rd_ctrlcode;
        }

        /// <summary>
        /// The assignments only change the in-memory settings object. The final Save call is what
        /// writes them to the user's stored configuration, so it must stay last. so_enhance is not
        /// written.
        /// </summary>
        public void SettingSave()
        {
            global::JukeDoX2.Properties.Settings.Default.so_voice = so_voice;
            global::JukeDoX2.Properties.Settings.Default.so_sex = so_sex;
            global::JukeDoX2.Properties.Settings.Default.so_rate = so_rate;
            global::JukeDoX2.Properties.Settings.Default.so_volume = so_volume;
            global::JukeDoX2.Properties.Settings.Default.so_speed = so_speed;
            global::JukeDoX2.Properties.Settings.Default.so_pitch = so_pitch;
            global::JukeDoX2.Properties.Settings.Default.so_intonation = so_intonation;
            global::JukeDoX2.Properties.Settings.Default.so_fast = so_fast;
            global::JukeDoX2.Properties.Settings.Default.so_mute = so_mute;
            global::JukeDoX2.Properties.Settings.Default.so_basespeed = so_basespeed;
            global::JukeDoX2.Properties.Settings.Default.so_sapi = so_sapi;
            global::JukeDoX2.Properties.Settings.Default.so_spvoice = so_spvoice;
            global::JukeDoX2.Properties.Settings.Default.so_sprate = so_sprate;
            global::JukeDoX2.Properties.Settings.Default.so_spvolume = so_spvolume;
            global::JukeDoX2.Properties.Settings.Default.so_spintonation = so_spintonation;
            global::JukeDoX2.Properties.Settings.Default.so_spauto_locale = so_spauto_locale;
            global::JukeDoX2.Properties.Settings.Default.so_bilingual = so_bilingual;
            global::JukeDoX2.Properties.Settings.Default.so_englishvoice = so_englishvoice;
            global::JukeDoX2.Properties.Settings.Default.so_sapi_autochange = so_sapi_autochange;
            global::JukeDoX2.Properties.Settings.Default.rd_symbol = rd_symbol;
            global::JukeDoX2.Properties.Settings.Default.rd_ctrlcode = rd_ctrlcode;
            global::JukeDoX2.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Copies the class's fields field by field, including so_enhance, which the load and save
        /// methods skip. vc must not be null, or the first read throws NullReferenceException.
        /// Strings are shared rather than duplicated; they cannot be changed in place, so the copy
        /// stays independent.
        /// </summary>
        public void Copy(VoiceSetting vc)
        {
            so_speed = vc.so_speed;
            so_pitch = vc.so_pitch;
            so_intonation = vc.so_intonation;
            so_voice = vc.so_voice;
            so_sex = vc.so_sex;
            so_volume = vc.so_volume;
            so_enhance = vc.so_enhance;
            so_rate = vc.so_rate;
            so_fast = vc.so_fast;
            so_mute = vc.so_mute;
            so_basespeed = vc.so_basespeed;
            so_sapi = vc.so_sapi;
            so_spvoice = vc.so_spvoice;
            so_sprate = vc.so_sprate;
            so_spvolume = vc.so_spvolume;
            so_spintonation = vc.so_spintonation;
            so_bilingual = vc.so_bilingual;
            so_englishvoice = vc.so_englishvoice;
            rd_symbol = vc.rd_symbol;
            rd_ctrlcode = vc.rd_ctrlcode;
            so_spauto_locale = vc.so_spauto_locale;
            so_sapi_autochange = vc.so_sapi_autochange;
        }
    }

    /// <summary>タグの名称</summary>
    public enum TagName { PARA }

    /// <summary>タグの種類: 読み上げエンジン(SAPI)用, 独自, 見出しの数値</summary>
    public enum TagType { Original, SAPI, HeadingNumber }

    /// <summary>
    /// タグ処理部基底クラス
    /// 表示方法や設定値はここで管理
    /// </summary>
    public class VoiceTag
    {
        /// <summary>
        /// The constructor fills these fields from its arguments, except used and usedString, which
        /// always start as false and "".
        /// </summary>
        public TagName tagName;
        public TagType type;
        public string tagString;
        public string comboItemString;
        public string description;
        /// <summary>
        /// items and values are stored as the caller's array references, not copies, so later
        /// changes to the passed arrays show through here.
        /// </summary>
        public string[] items;
        public string[] values;
        /// <summary>
        /// Kept as pattern text; nothing in this class compiles or checks it.
        /// </summary>
        public string regex;
        public bool continued;
        public bool used;
        public string usedString;
        /// <summary>
        /// Normal, hover and pressed button images, in that order, as the TagList call labels them.
        /// </summary>
        public System.Drawing.Image imageNm;
        public System.Drawing.Image imageMo;
        public System.Drawing.Image imageCl;

        /// <summary>
        /// タグに必要な情報をまとめているクラス　各種ボタンの配置等
        /// </summary>
        public VoiceTag(TagName _tagName, TagType _type, string _tagString, string _comboItemString, string _description, string[] _items, string[] _values, string _regex, System.Drawing.Image _imageNm, System.Drawing.Image _imageMo, System.Drawing.Image _imageCl, bool _continued)
        {
            tagName = _tagName;
            type = _type;
            tagString = _tagString;
            comboItemString = _comboItemString;
            description = _description;
            items = _items;
            values = _values;
            regex = _regex;
            continued = _continued;
            used = false;
            usedString = "";
            imageNm = _imageNm;
            imageMo = _imageMo;
            imageCl = _imageCl;
        }
    }

    public class TagList
    {
        /// <summary>
        /// readonly, so only the constructor can assign it. The same object is also the first
        /// element of List, so a change made through either reference shows in both.
        /// </summary>
        public readonly VoiceTag TagParagraph;

        /// <summary>
        /// A non-generic ArrayList: elements come back as object and must be cast to VoiceTag.
        /// </summary>
        public System.Collections.ArrayList List;

		/// <summary>
		/// タグリストクラスのコンストラクタ
		/// 各タグを生成する
		/// </summary>
        public TagList()
        {
        // Heading tag. The pattern accepts either of two spellings of the name, the first made of
        // literal backslash and quote escape sequences, followed by one digit from 1 to 9.
        // tagString is the name written between "<" and the value, "<見出し3>". items and values are
        // parallel arrays; for example, index 2 pairs 見出し3 with "3".
        TagParagraph = (
                new VoiceTag(
                    TagName.PARA,                                                                           //タグ名称 enumでヘッダで宣言。
                    TagType.HeadingNumber,                                                        //アイテム的な事
                    "見出し",//タグ文字列
                    "見出し",          //段落閾値リスト用アイテム文字列
                    "見出しを設定するタグです。",                                       //タグの説明                        
                    new string[] { "見出し1", "見出し2", "見出し3", "見出し4", "見出し5", "見出し6", "見出し7", "見出し8", "見出し9" },   //閾値上拡張用アイテム
                    new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" },       //値
                    @"<(\\\'8c\\\'a9\\\'8f\\\'6f\\\'82\\\'b5|見出し)(1|2|3|4|5|6|7|8|9)>",//正規表現
                    JukeDoX2.Properties.Resources.設定ボタン_見出し_nm,//ボタン通常時
                    JukeDoX2.Properties.Resources.設定ボタン_見出し_mo,//ボタンハイライト時
                    JukeDoX2.Properties.Resources.設定ボタン_見出し_cl,//ボタンアクティブ時
                    true)                                                                                   //タグが必要か
            );

            // Built after TagParagraph is assigned. Done earlier, it would add a null reference
            // instead of the tag.
            List = new System.Collections.ArrayList();
            List.Add(TagParagraph);


        }

		#region RTF用文字変換

		/// <summary>
		/// 普通の文字列をRTF用に変換する。2バイト（日本語）文字はShift-JISの16進数に変換
		/// </summary>
		/// <param name="str">変換する文字列</param>
		/// <returns>変換後の文字列</returns>
		private static string replace2ByteToRTFString(string str)
		{
			// Built up by concatenating one character at a time.
			string output = "";

			for (int i = 0; i < str.Length; i++)
			{
				string readChar = str[i].ToString();

				// Each UTF-16 character is encoded on its own with code page 932, the Shift-JIS
				// table named in the summary. The byte count decides whether it is rewritten.
				byte[] readCharBytes = System.Text.Encoding.GetEncoding(932).GetBytes(readChar);

				// Characters that encode to one byte, such as ASCII, are kept exactly as they are.
				if (readCharBytes.Length == 2) //2バイト文字だった場合
				{
					//Shift-JISの16進数で表現
					string strHex = BitConverter.ToString(System.Text.Encoding.GetEncoding(932).GetBytes(readChar));

					// For bytes AB CD, BitConverter gives "AB-CD", which is lowercased to "ab-cd"
					// and has each dash replaced, giving \\'ab\\'cd. The verbatim literal holds
					// two backslash characters before each quote.
					output += @"\\'" + strHex.ToLower().Replace("-", @"\\'");

				}
				else
				{
					output += str[i];
				}
			}

			return output;
		}

		/// <summary>
		/// 検索文字列をエスケープする
		/// \*+.?{}()[]^$-|/でマッチングしないように的な。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns></returns>
		private static string replaceToEscapeString(string str)
		{
			// Each alternative matches one special character, a literal backslash included. In the
			// replacement, "$&" inserts the whole match after a literal backslash, so "a.b(c)"
			// becomes "a\.b\(c\)".
			string pattern = @"\\|\*|\+|\.|\?|\{|\}|\(|\)|\[|\]|\^|\$|\-|\^|\/";
			return System.Text.RegularExpressions.Regex.Replace(str, pattern, @"\$&");
		}
		#endregion


    }

}
