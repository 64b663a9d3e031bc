/*
 * Keeps the program's fixed values as static fields, constants and enums grouped in nested
 * classes. Application holds names, file names, registry and folder paths, accepted extensions and
 * voice names. Filter holds file-dialog filter strings, each a "label|patterns" pair that can be
 * joined with "|". Setting holds default speech levels, Message holds window message numbers, and
 * the rest are small enums and a cell struct. Application's static readonly fields are set once,
 * top to bottom, when the class is first used, so each may only build on fields above it. Moving
 * PlayListExtension below DefaultPlayList would make it read null, which concatenation treats as
 * empty, giving plain "Default".
 */
using System;

namespace JukeDoX2.Settings
{
	/// <summary>
	/// The defines.
	/// </summary>
	public class Defines
	{
		/// <summary>
		/// The application.
		/// </summary>
		public sealed class Application
		{
			/// <summary>
			/// The product name.
			/// </summary>
			public static readonly string ProductName = "JukeDoX ver.2.0.5 Standard";
			
			/// <summary>
			/// The product name short.
			/// </summary>
			public static readonly string ProductNameShort = "JukeDoX2 Standard";
			
			/// <summary>
			/// The product folder name.
			/// </summary>
			public static readonly string ProductFolderName = "JukeDoX2";
			
			/// <summary>
			/// The company name.
			/// </summary>
			public static readonly string CompanyName = "Cydevex";
			
			/// <summary>
			/// The version.
			/// </summary>
			public static readonly int Version = 200;
			
			/// <summary>
			/// The redirector.
			/// </summary>
			public static readonly string Redirector = "JukeDoXext.exe";
			
			/// <summary>
			/// The redirector pdf.
			/// </summary>
			public static readonly string RedirectorPDF = "test2.exe";
						
			/// <summary>
			/// The play list extension.
			/// </summary>
			public static readonly string PlayListExtension = ".jpl";
			
			/// <summary>
			/// The default play list.
			/// </summary>
			public static readonly string DefaultPlayList = "Default" + PlayListExtension;
			
			/// <summary>
			/// The IE play list.
			/// </summary>
			public static readonly string IEPlayList = "IE" + PlayListExtension;

			/// <summary>
			/// The voice priority setting file.
			/// </summary>
			public static readonly string VoicePrioritySettingFile = "voice_priority.dat";

			/// <summary>
			/// The temporary file.
			/// </summary>
			public static readonly string TemporaryFile = "JDXTemp";
			
			/// <summary>
			/// The temporary name.
			/// </summary>
			public static readonly string TemporaryName = "<貼り付け文書";
			
			/// <summary>
			/// The temporary new name.
			/// </summary>
			public static readonly string TemporaryNewName = "<新規文書";
			
			/// <summary>
			/// The text from IE file.
			/// </summary>
			public static readonly string TextFromIEFile = "JDXIE";
			
			/// <summary>
			/// The text from IE name.
			/// </summary>
			public static readonly string TextFromIEName = "<InternetExplorer";
			
			/// <summary>
			/// The text from IE temp file.
			/// </summary>
			public static readonly string TextFromIETempFile = "JDXIETemp.txt";
			
			/// <summary>
			/// The sapi dic file name.
			/// </summary>
			public static readonly string SAPIDicFileName = "sapi_";
			
			/// <summary>
			/// The nothing chapter name.
			/// </summary>
			public static readonly string NothingChapterName = "contents";

			/// <summary>
			/// The valid serial.
			/// </summary>
			public static readonly string[] ValidSerial = {
				"SERIAL-PLACEHOLDER-01",
				"SERIAL-PLACEHOLDER-02",
				"SERIAL-PLACEHOLDER-03",
				"SERIAL-PLACEHOLDER-04",
				"SERIAL-PLACEHOLDER-05",
				"SERIAL-PLACEHOLDER-06",
				"SERIAL-PLACEHOLDER-07",
				"SERIAL-PLACEHOLDER-08",
				"SERIAL-PLACEHOLDER-09",
				"SERIAL-PLACEHOLDER-10",
				"SERIAL-PLACEHOLDER-11",
				"SERIAL-PLACEHOLDER-12",
				"SERIAL-PLACEHOLDER-13",
				"SERIAL-PLACEHOLDER-14",
				"SERIAL-PLACEHOLDER-15",
				"SERIAL-PLACEHOLDER-16",
				"SERIAL-PLACEHOLDER-17",
				"SERIAL-PLACEHOLDER-18",
				"SERIAL-PLACEHOLDER-19",
				"SERIAL-PLACEHOLDER-20",
				"SERIAL-PLACEHOLDER-21",
				"SERIAL-PLACEHOLDER-22",
				"SERIAL-PLACEHOLDER-23",
				"SERIAL-PLACEHOLDER-24",
				"SERIAL-PLACEHOLDER-25",
				"SERIAL-PLACEHOLDER-26",
				"SERIAL-PLACEHOLDER-27",
				"SERIAL-PLACEHOLDER-28",
				"SERIAL-PLACEHOLDER-29",
				"SERIAL-PLACEHOLDER-30",
				"SERIAL-PLACEHOLDER-31",
				"SERIAL-PLACEHOLDER-32",
				"SERIAL-PLACEHOLDER-33",
				"SERIAL-PLACEHOLDER-34",
				"SERIAL-PLACEHOLDER-35",
				"SERIAL-PLACEHOLDER-36",
				"SERIAL-PLACEHOLDER-37",
				"SERIAL-PLACEHOLDER-38",
				"SERIAL-PLACEHOLDER-39",
				"SERIAL-PLACEHOLDER-40",
				"SERIAL-PLACEHOLDER-41",
				"SERIAL-PLACEHOLDER-42",
				"SERIAL-PLACEHOLDER-43",
				"SERIAL-PLACEHOLDER-44",
				"SERIAL-PLACEHOLDER-45",
				"SERIAL-PLACEHOLDER-46",
				"SERIAL-PLACEHOLDER-47",
				"SERIAL-PLACEHOLDER-48",
				"SERIAL-PLACEHOLDER-49",
				"SERIAL-PLACEHOLDER-50",
			};
			
			/// <summary>
			/// The info dll.
			/// </summary>
			public static readonly string InfoDll = "info.dll";
			
			/// <summary>
			/// The encode key.
			/// </summary>
			public static readonly string EncodeKey = "ENCODE_KEY_PLACEHOLDER";
			
			/// <summary>
			/// The reg key.
			/// </summary>
			public static readonly string RegKey = @"Software\" + CompanyName + @"\" + ProductFolderName;
			
			/// <summary>
			/// The reg name.
			/// </summary>
			public static readonly string RegName = "Data";
			
			/// <summary>
			/// The app data path.
			/// </summary>
			public static readonly string AppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\" + CompanyName + @"\" + ProductFolderName;
			
			/// <summary>
			/// The common app data path.
			/// </summary>
			public static readonly string CommonAppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\" + CompanyName + @"\" + ProductFolderName;
			
			/// <summary>
			/// The default play list path.
			/// </summary>
			public static readonly string DefaultPlayListPath = AppDataPath + @"\" + DefaultPlayList;
			
			/// <summary>
			/// The extract path.
			/// </summary>
			public static readonly string ExtractPath = AppDataPath + @"\extract";
			
			/// <summary>
			/// The temporary path.
			/// </summary>
			public static readonly string TemporaryPath = AppDataPath + @"\temporary";
			
			/// <summary>
			/// The word temporary path.
			/// </summary>			
			public static readonly string WordTemporaryPath = AppDataPath + @"\word";
			
			/// <summary>
			/// The trial message e.
			/// </summary>
			public static readonly string TrialMessage_E = "This file was created by Juke DoX. ";
			
			/// <summary>
			/// The trial message j.
			/// </summary>
			public static readonly string TrialMessage_J = "これは、ジュークドックスで作成された音声です。。。";
			
			/// <summary>
			/// The trial limit 1.
			/// </summary>
			public static readonly string TrialLimit1 = "体験版では、先頭から30文字のみ録音され、チャプターの録音は5個までとなります。";
			
			/// <summary>
			/// The trial limit 2.
			/// </summary>
			public static readonly string TrialLimit2 = "体験版では、先頭から30文字のみ録音され、セルの録音は5個までとなります。";
						
			/// <summary>
			/// The valid extensions.
			/// </summary>
			public static readonly string[] ValidExtensions = {
				".docx",".docm",".xlsx",".xlsm",".pptx",".pptm",".doc",".xls",".ppt",".txt",".rtf",
				".sxw",".sxc",".sxi",".sxd",".odt",".ods",".odp",".odg",
				".jaw",".jtw",".jbw",".juw",".jfw",".jvw",".jtd",".jtt",
				".oas",".oa2",".oa3",".bun",
				".wj2",".wj3",".wk3",".wk4",".123",".wri",
				".pdf",".mht",".htm",".html",".eml",
				".epub","ncc.",".opf",
				".jdx",".wav",".wma",".mp3",".rdf",
				".can"
			};
			
			/// <summary>
			/// The max sentence words of rec text.
			/// </summary>
			public static readonly int MaxSentenceWordsOfRecText = 256;
			
			/// <summary>
			/// The explode word on english strin g check.
			/// </summary>
			public static readonly string ExplodeWordOnEnglishStringCheck = @"’|　|！|？";
			
			/// <summary>
			/// The voices.
			/// </summary>
			public static readonly string[] Voices = {
				"たかし",
				"けいこ",
				"けいこ(喜び)",
				"けいこ(怒り)",
				"けいこ(悲しい)",
				"けいこ(冷たい)",
				"はじめ"
			};
		}
	
		/// <summary>
		/// The filter.
		/// </summary>
		public sealed class Filter
		{
			/// <summary>
			/// The all.
			/// </summary>
			public static readonly string All = "すべてのファイル(*.*)|*.*";
			
			/// <summary>
			/// The word 2007.
			/// </summary>
			public static readonly string Word2007 = "Word文書(*.docx;*.docm)|*.docx;*.docm";
			
			/// <summary>
			/// The excel 2007.
			/// </summary>
			public static readonly string Excel2007 = "Excel文書(*.xlsx;*.xlsm)|*.xlsx;*.xlsm";
			
			/// <summary>
			/// The PPT 2007.
			/// </summary>
			public static readonly string PPT2007 = "PopwerPoint文書(*.pptx;*.pptm)|*.pptx;*.pptm";
			
			/// <summary>
			/// The office 2007.
			/// </summary>
			public static readonly string Office2007 = "Microsoft Office(*.docx;*.docm;*.xlsx;*.xlsm;*.pptx;*.pptm)|*.docx;*.docm;*.xlsx;*.xlsm;*.pptx;*.pptm";
			
			/// <summary>
			/// The office.
			/// </summary>
			public static readonly string Office = "Microsoft Office(*.doc;*.xls;*.ppt)|*.doc;*.xls;*.ppt";
			
			/// <summary>
			/// The text.
			/// </summary>
			public static readonly string Text = "テキスト文書(*.txt)|*.txt";
			
			/// <summary>
			/// The rich text.
			/// </summary>
			public static readonly string RichText = "リッチテキスト(*.rtf)|*.rtf";
			
			/// <summary>
			/// The PDF.
			/// </summary>
			public static readonly string PDF = "PDF(*.pdf)|*.pdf";
			
			/// <summary>
			/// The web.
			/// </summary>
			public static readonly string Web = "Webファイル(*.html;*.mht)|*.html;*.mht";
			
			/// <summary>
			/// The outlook.
			/// </summary>
			public static readonly string Outlook = "Outlook Express(*.eml)|*.eml";
			
			/// <summary>
			/// The open office.
			/// </summary>
			public static readonly string OpenOffice = "OpenOffice.org(*.sxw;*.sxc;*.sxi;*.sxd)|*.sxw;*.sxc;*.sxi;*.sxd";
			
			/// <summary>
			/// The open document.
			/// </summary>
			public static readonly string OpenDocument = "Open Document(*.odt;*.ods;*.odp;*.odg)|*.odt;*.ods;*.odp;*.odg";
			
			/// <summary>
			/// The ichitaro.
			/// </summary>
			public static readonly string Ichitaro = "一太郎(*.jaw;*.jtw;*.jbw;*.juw;*.jfw;*.jvw;*.jtd;*.jtt)|*.jaw;*.jtw;*.jbw;*.juw;*.jfw;*.jvw;*.jtd;*.jtt";
			
			/// <summary>
			/// The oas ys.
			/// </summary>
			public static readonly string OASYS = "OASYS(*.oas;*.oa2;*.oa3)|*.oas;*.oa2;*.oa3";
			
			/// <summary>
			/// The matsu.
			/// </summary>
			public static readonly string Matsu = "新松(*.bun)|*.bun";
			
			/// <summary>
			/// The lotus 123.
			/// </summary>
			public static readonly string Lotus123 = "Lotus 123(*.wj2;*.wj3;*.wk3;*.wk4;*.123)|*.wj2;*.wj3;*.wk3;*.wk4;*.123";
			
			/// <summary>
			/// The writer.
			/// </summary>
			public static readonly string Writer = "Windows Write(*.wri)|*.wri";
			
			/// <summary>
			/// The all support.
			/// </summary>
			public static readonly string AllSupport = "すべての対応形式|*.docx;*.docm;*.xlsx;*.xlsm;*.pptx;*.pptm;*.doc;*.xls;*.ppt;*.txt;*.rtf;*.pdf;*.html;*.mht;*.eml;*.sxw;*.sxc;*.sxi;*.sxd;*.odt;*.ods;*.odp;*.odg;*.jaw;*.jtw;*.jbw;*.juw;*.jfw;*.jvw;*.jtd;*.jtt;*.oas;*.oa2;*.oa3;*.bun;*.wj2;*.wj3;*.wk3;*.wk4;*.123;*.wri;*.mp3;*.jdx";
			
			/// <summary>
			/// The play list.
			/// </summary>
			public static readonly string PlayList = "プレイリスト形式(*.jpl)|*.jpl";
			
			/// <summary>
			/// The wave.
			/// </summary>
			public static readonly string Wave = "Waveファイル(*.wav)|*.wav";
			
			/// <summary>
			/// The WM.
			/// </summary>
			public static readonly string WMA = "WMAファイル(*.wma)|*.wma";
			
			/// <summary>
			/// The sound.
			/// </summary>
			public static readonly string Sound = "音楽ファイル(*.wav;*.wma;*.mp3)|*.wav;*.wma;*.mp3";
			
			/// <summary>
			/// The CSV.
			/// </summary>
			public static readonly string CSV = "CSVデータ(*.csv)|*.csv";
			
			/// <summary>
			/// The epu.
			/// </summary>
			public static readonly string EPUB = "ePubファイル(*.epub)|*.epub";
			
			/// <summary>
			/// The daisy.
			/// </summary>
			public static readonly string DAISY = "DAISYファイル(ncc.*;*.opf)|ncc.*;*.opf";
			
			/// <summary>
			/// The braille.
			/// </summary>
			public static readonly string Braille = "点字ファイル(*.bes;*.bse)|*.bes;*bse";
			
			/// <summary>
			/// The M p3.
			/// </summary>
			public static readonly string MP3 = "mp3ファイル(*.mp3)|*.mp3";
			
			/// <summary>
			/// The JD.
			/// </summary>
			public static readonly string JDX = "JukeDoXファイル(*.jdx)|*.jdx";
			
			/// <summary>
			/// The word save.
			/// </summary>
			public static readonly string WordSave = "Word文書(*.docx)|*.docx";
			
			/// <summary>
			/// The can.
			/// </summary>
			public static readonly string CAN = "CAN形式(*.can)|*.can";
			

		}

		/// <summary>
		/// The setting.
		/// </summary>
		public sealed class Setting
		{
			/// <summary>
			/// The speed.
			/// </summary>
			public static readonly int Speed = 6;
			
			/// <summary>
			/// The pitch.
			/// </summary>
			public static readonly int Pitch = 3;
			
			/// <summary>
			/// The intonation.
			/// </summary>
			public static readonly int Intonation = 3;
			
			/// <summary>
			/// The volume.
			/// </summary>
			public static readonly int Volume = 8;
		}

		/// <summary>
		/// The process result.
		/// </summary>
		public enum ProcessResult{
			/// <summary>
			/// The ok.
			/// </summary>
			OK,
			
			/// <summary>
			/// The fail.
			/// </summary>
			FAIL,
			
			/// <summary>
			/// The cancel.
			/// </summary>
			CANCEL
		}

		/// <summary>
		/// The message.
		/// </summary>
		public sealed class Message
		{
			/// <summary>
			/// The WM speech done.
			/// </summary>
            public const int WM_SPEECH_DONE = 36848;

			/// <summary>
			/// The WM wavefil e_ done.
			/// </summary>
            public const int WM_WAVEFILE_DONE = 36850;

			/// <summary>
			/// The WM wavefil e_ fail.
			/// </summary>
            public const int WM_WAVEFILE_FAIL = 36851;

			/// <summary>
			/// The WM wavefil e_ progress.
			/// </summary>
            public const int WM_WAVEFILE_PROGRESS = 36852;

			/// <summary>
			/// The WM speec h_ start.
			/// </summary>
			public const int WM_SPEECH_START = 36853;

			/// <summary>
			/// The WM wavefil e_ don e_ sapi.
			/// </summary>
			public const int WM_WAVEFILE_DONE_SAPI = 36854;

			/// <summary>
			/// The WM pla y_ fro m_ ie.
			/// </summary>
			public const int WM_PLAY_FROM_IE = 36855;

			/// <summary>
			/// The WM re c_ fro m_ ie.
			/// </summary>
			public const int WM_REC_FROM_IE = 36856;

			/// <summary>
			/// The WM edi t_ fro m_ ie.
			/// </summary>
			public const int WM_EDIT_FROM_IE = 36857;

		}

		/// <summary>
		/// The play mode.
		/// </summary>
		public enum PlayMode
		{
			/// <summary>
			/// The normal.
			/// </summary>
			Normal,
			
			/// <summary>
			/// The selection.
			/// </summary>
			Selection,
			
			/// <summary>
			/// The selection loop.
			/// </summary>
			SelectionLoop,
			
			/// <summary>
			/// The list view.
			/// </summary>
			ListView,
			
			/// <summary>
			/// The from here.
			/// </summary>
			FromHere
		}
		
		/// <summary>
		/// The temporary type.
		/// </summary>
		public enum TemporaryType
		{
			/// <summary>
			/// The paste.
			/// </summary>
			Paste,
			
			/// <summary>
			/// The new file.
			/// </summary>
			NewFile,
			
			/// <summary>
			/// The IE.
			/// </summary>
			IE
		}

		/// <summary>
		/// The structs.
		/// </summary>
		public sealed class Structs
		{
			/// <summary>
			/// The cell data.
			/// </summary>
			public struct CellData{
				
				/// <summary>
				/// The row index.
				/// </summary>
				public int rowIndex;
				
				/// <summary>
				/// The column index.
				/// </summary>
				public int columnIndex;
				
				/// <summary>
				/// The address.
				/// </summary>
				public string address;
				
				/// <summary>
				/// The value.
				/// </summary>
				public string value;
			}
		}
		
		/// <summary>
		/// The voice tags (TagName up to Volume are coloured in the text box).
		/// </summary>
		public enum EnumVoiceTag
		{
			/// <summary>
			/// The volume.
			/// </summary>
			Volume
		}

		/// <summary>
		/// The enums.
		/// </summary>
		public sealed class Enums
		{
			/// <summary>
			/// The voice mode (Playing.nPlayingFlag).
			/// </summary>
			public enum VoiceMode
			{
				/// <summary>
				/// The members have no explicit numbers, so NotPlaying is 0, NowPlaying is 1 and
				/// NowPause is 2, in declaration order. Because 0 is also the default of any unset
				/// field of this type, a fresh value reads as not playing. Inserting or reordering
				/// members shifts the numbers of those below, which matters wherever the value is
				/// stored or compared as an integer.
				/// </summary>
				NotPlaying,
				/// <summary>
				/// A check for NowPlaying alone does not match a paused voice, because pausing has
				/// its own value.
				/// </summary>
				NowPlaying,
				NowPause
			}

			/// <summary>
			/// The cursor mode (MainForm.CursorChange).
			/// </summary>
			public enum CursorMode
			{
				/// <summary>
				/// Default is 0 and therefore the value any unset CursorMode holds; Scan is 1.
				/// </summary>
				Default,
				Scan
			}

			/// <summary>
			/// The form mode (MainForm.iWindowMode 0: the full window with the settings).
			/// </summary>
			public enum FormMode
			{
				/// <summary>
				/// Setting is the only member and takes the value 0, the number the summary gives
				/// for the full window with settings. Any other integer cast to FormMode names no
				/// member.
				/// </summary>
				Setting
			}
		}

		/// <summary>
		/// The support type.
		/// </summary>
		public sealed class SupportType
		{
			/// <summary>
			/// The file extensions picture.
			/// </summary>
			public static readonly string[] ExtensionsPicture =
			{
				".bmp", ".jpg", ".jpeg", ".png", ".gif", ".tiff", ".exif"
			};

			/// <summary>
			/// The file extensions music.
			/// </summary>
			public static readonly string[] ExtensionsMusic =
			{
				".wav", ".wma", ".mp3"
			};
		}
		
	}

	/// <summary>
	/// The play list type (the mode of Func.OpenPlayList and SavePlayList).
	/// </summary>
	public sealed class OpenPlayListType
	{
		/// <summary>
		/// The default play list.
		/// </summary>
		public const int Default = 0;

		/// <summary>
		/// The given play list file.
		/// </summary>
		public const int Additional = 2;
	}
}
