/*
 * A RichTextBox that recolors voice tags blue after each text change, treats a blue tag as one
 * unit when the caret lands in it, pastes only Unicode plain text on Ctrl+V, and can refuse focus
 * and suspend painting. SelectionChanged records the selected tag's bounds in tagStartIndex,
 * tagEndIndex and tagSelected, which KeyDown then reads for the arrow keys. The reading flag
 * switches off recoloring, tag selection and focus while text is replaced. Handlers that change
 * text or selection themselves detach during the change so they do not re-enter.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using JukeDoX2.Functions;
using JukeDoX2.Settings;

namespace JukeDoX2.Forms
{
	public class MyRichTextBox : RichTextBox
	{
		/// <summary>
		/// Source of the patterns ChangeTagColor wraps in color codes; only tags whose tagName
		/// value is at most Volume are colored.
		/// </summary>
		protected TagList tagList = new TagList();

		//选定开始索引
		private int tagStartIndex = -1;

		//选定终点索引
		private int tagEndIndex = -1;

		//表示有无选中标签
		private bool tagSelected = false;

		//是否允许获得焦点
		public bool EnableFocus = true;

		private bool reading;

		[DllImport("user32", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);

		private const int WM_SETREDRAW = 0x000B;
		private const int WM_USER = 0x0400;
		private const int EM_GETEVENTMASK = (WM_USER + 59);
		private const int EM_SETEVENTMASK = (WM_USER + 69);

		public const int EM_SETMARGINS = 0x00D3;
		public const int EC_LEFTMARGIN = 0x0001;
		public const int EC_RIGHTMARGIN = 0x0002;

        public MainForm mainForm;
		public bool Reading
		{
			get { return reading; }
			set { reading = value; }
		}

		public Point ScrollPos
		{
			get
			{
				Point iScrollPos=new Point();
				Win32API.User32.SendEmSetScrollPosMessage(Handle, Win32API.User32.EM_GETSCROLLPOS, 0, out iScrollPos);
				return iScrollPos;
			}
			set
			{
				Point scrollPos = value;
				if (scrollPos.Y < 0)
					scrollPos.Y = 0;
				if (scrollPos.X < 0)
					scrollPos.X = 0;

				Point temp = value;
				temp.Y = scrollPos.Y;

				Point iScrollPos=value;
				Win32API.User32.SendEmSetScrollPosMessage(Handle, Win32API.User32.EM_SETSCROLLPOS, 0, out temp);
				Win32API.User32.SendEmSetScrollPosMessage(Handle, Win32API.User32.EM_GETSCROLLPOS, 0, out iScrollPos);

				// The control may land elsewhere than asked, so the requested Y is corrected from
				// the read-back up to 100 times: a target of 100 read back as 90 raises the
				// request by 10/2+1 = 6 to 106, and a read-back of 110 lowers it by 10/2-1 = 4. If
				// the first read-back already matches, _Yfactor keeps its old value.
				int cnt = 0;
				int max = 100;
				while (iScrollPos.Y != scrollPos.Y)
				{
					if (iScrollPos.Y > scrollPos.Y)
						temp.Y -= ((iScrollPos.Y - scrollPos.Y) / 2 - 1);
					else if (iScrollPos.Y < scrollPos.Y)
						temp.Y += ((scrollPos.Y - iScrollPos.Y) / 2 + 1);

					Win32API.User32.SendEmSetScrollPosMessage(Handle, Win32API.User32.EM_SETSCROLLPOS, 0, out temp);
					Win32API.User32.SendEmSetScrollPosMessage(Handle, Win32API.User32.EM_GETSCROLLPOS, 0, out iScrollPos);

					cnt++;
					if (cnt >= max || iScrollPos.Y == scrollPos.Y)
					{
						// Ratio of the Y finally requested to the Y wanted, for example 1.06 when
						// a request of 106 reached 100.
						_Yfactor = (double)temp.Y / (double)scrollPos.Y;
						break;
					}
				}

			}
		}

		/// <summary>
		/// 消息的循环处理
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			//判断信息 焦点信息 功能限制焦点
			if (m.Msg == Win32API.WM_SETFOCUS)
			{
				// Returning a zero result without calling the base procedure keeps the control
				// from taking focus.
				if (!EnableFocus || reading)
				{
					m.Result = IntPtr.Zero;
					return;
				}
			}
			// Between SuspendPaint and ResumePaint nothing is painted.
			if (suspend && m.Msg == Win32API.User32.WM_PAINT)
				return;
			base.WndProc(ref m);
		}

		//垂直方向的比例系数
		private double _Yfactor = 1.0d;

		/// <summary>
		/// 构造函数
		/// </summary>
		public MyRichTextBox()
		{
			//默认命令设置
			SetLeftMargin(10);
			SetRightMargin(10);
			this.TextChanged += new EventHandler(MyRichTextBox_TextChanged);
			this.KeyDown += new KeyEventHandler(MyRichTextBox_KeyDown);
			this.SelectionChanged += new EventHandler(MyRichTextBox_SelectionChanged);
			this.MouseDown += new MouseEventHandler(MyRichTextBox_MouseDown);
		}

		void MyRichTextBox_MouseDown(object sender, MouseEventArgs e)
		{
			//何か文字列を選択している場合はなにもしない。
			if (this.SelectionLength > 0) return;

			//マウスの右ボタンで開く場合にカーソル位置の文字にフォーカスする。フォーカスできなくても気にしない。
			if (e.Button == MouseButtons.Right)
			{
				this.SelectionStart = this.GetCharIndexFromPosition(e.Location);
				this.SelectionLength = 0;
			}
		}

		void MyRichTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			//ペーストショットカットが押されかつテキストがクリップボードにあるならば
			if (e.KeyCode == Keys.V && e.Control && Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			{
				//貼り付けに挿入を処理する
				PastePlainText();

				//貼り付け（書式なし）を処理させない
				e.Handled = true;
			}

			// Only after SelectionChanged has expanded a whole tag: Left puts the caret one past
			// the tag's '<' (left alone when the tag starts the text), Right puts it at the tag's
			// '>' index, and the selection then collapses.
			if (tagSelected)
			{
				if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
				{
					if (e.KeyCode == Keys.Left)
					{
						if (tagStartIndex != 0)
							this.SelectionStart = tagStartIndex + 1;
					}
					else if (e.KeyCode == Keys.Right)
						this.SelectionStart = tagEndIndex;

					this.SelectionLength = 0;
				}
			}
		}

		/// <summary>
		/// プレーン テキストを貼り付け
		/// </summary>
		public void PastePlainText()
		{
			// Pasting in the UnicodeText format alone drops any formatting from the clipboard (Text
			// would turn Japanese into "?").
			Paste(DataFormats.GetFormat(DataFormats.UnicodeText));
		}


		//set left margin of text box
		private void SetLeftMargin(int margin)
		{
			IntPtr wParam = new IntPtr(EC_LEFTMARGIN);
			IntPtr lParam = new IntPtr(margin);
			Win32API.User32.SendMessage(this.Handle, EM_SETMARGINS, wParam, lParam);
		}

		//set right margin of text box
		private void SetRightMargin(int margin)
		{
			IntPtr wParam = new IntPtr(EC_RIGHTMARGIN);
			IntPtr lParam = new IntPtr(margin);
			Win32API.User32.SendMessage(this.Handle, EM_SETMARGINS, wParam, lParam);
		}


		/// <summary>
		/// Recoloring replaces the whole RTF and raises TextChanged again, so the handler detaches
		/// itself for the duration and reattaches at the end.
		/// </summary>
		private void MyRichTextBox_TextChanged(object sender, EventArgs e)
		{
			if (reading) return;
			this.TextChanged -= new EventHandler(MyRichTextBox_TextChanged);
			IntPtr ptrEventMask = IntPtr.Zero;
			try
			{
				// Redraw is off and the event mask saved while ChangeTagColor runs; the finally
				// block restores both even if recoloring throws, and Invalidate then repaints
				// once.
				SendMessage(this.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
				ptrEventMask = SendMessage(this.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);

				ChangeTagColor();
			}
			finally
			{
				SendMessage(this.Handle, EM_SETEVENTMASK, 0, ptrEventMask);
				SendMessage(this.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
			}
			this.Invalidate();
			this.TextChanged += new EventHandler(MyRichTextBox_TextChanged);
		}

		public void ChangeTagColor()
		{
			//現在のカーソル位置を保存する。

			int tmpSelectionStart = this.SelectionStart;

			//一旦コントロール内の文章を退避する。
			string tmpText = this.Text;


			//ビジュアル色分けに関するエリアに入る。

			Rtf = ""; //こうしないとRtfTextは文字列タグが付きません。

			// Clearing Rtf and setting Text again regenerates the RTF from plain text, so colors
			// from earlier passes are dropped before tags are colored anew.
			this.Text = tmpText;


			string newRtfText = "";

			// With an existing color table, blue is appended and tags switch to \cf2 and back to
			// \cf1; otherwise a table with blue as entry 1 is inserted before \viewkind4 and tags
			// use \cf1 and back to \cf0, entry 0 being the default color.
			Match delimitMatch = Regex.Match(Rtf, @"(\{\\colortbl ;.*;)");
			if (delimitMatch.Success)
				newRtfText = Regex.Replace(Rtf, @"(\{\\colortbl ;.*;)", @"$1\red0\green0\blue255;");
			else
			{
				//カラーテーブルを追加
				newRtfText = Rtf.Replace("\\viewkind4", "{\\colortbl ;\\red0\\green0\\blue255;}\\r\\n\\viewkind4");

			}

			// Mono writes a character above U+0FFF as \'XXXX, which its own reader takes for one byte and
			// two letters, and ends the text with a \par more than it holds: as \uN? and without that
			// \par the text (Japanese) reads back unchanged.
			newRtfText = Regex.Replace(newRtfText, @"\\'([0-9a-fA-F]{4})", m => @"\u" + (short)Convert.ToInt32(m.Groups[1].Value, 16) + "?");
			newRtfText = Regex.Replace(newRtfText, @"\\par\s*}\s*$", "}");
			// Font switches written straight after a '<' are removed so the tag text is contiguous
			// for the tag patterns, turning <\f1 into <.
			newRtfText = Regex.Replace(newRtfText, @"<\\f(0|1|2|3|4|5|6|7|8|9)", "<");
			newRtfText = Regex.Replace(newRtfText, @"<\\f0", "<");
			newRtfText = Regex.Replace(newRtfText, @"<\\f1", "<");

			// Each pattern is wrapped in a capture group, so the matched tag text is kept and only
			// the color switches are inserted around it.
			foreach (VoiceTag tmpTag in tagList.List)
			{
				if ((int)tmpTag.tagName <= (int)Defines.EnumVoiceTag.Volume)		// VoiceTag最後尾で
				{
					if (delimitMatch.Success)
						newRtfText = Regex.Replace(newRtfText, @"(" + tmpTag.regex + ")", @"\cf2$1\cf1");
					else
						newRtfText = Regex.Replace(newRtfText, @"(" + tmpTag.regex + ")", @"\cf1$1\cf0");
				}
			}

			Rtf = newRtfText;


			//ビジュアル色分けを抜ける。

			this.SelectionLength = 0;	// 選択状態を解除

			// Only the caret offset is restored, which fits because recoloring leaves the plain
			// text unchanged.
			this.SelectionStart = tmpSelectionStart;
			this.ForeColor = this.ForeColor;	// 各レイヤのForeColorのプロパティが設定されていると連動してカーソル前が再描画されないため手動で再描画させるよう設定
		}

		/// <summary>
		/// Read by WndProc; SuspendPaint and ResumePaint must be paired or the control stays
		/// unpainted.
		/// </summary>
		private bool suspend = false;

		public void SuspendPaint()
		{
			suspend = true;
		}
		public void ResumePaint()
		{
			suspend = false;
		}

		public void SetImageList()
		{
		}

		public bool IsVoiceFineSpeech(int p)
		{
			//SAPIボイスをFALSEに置かれた位置によって初期方向が変わっていく。
			bool isVaSAPI = mainForm.voice_setting.so_sapi;
			string searchText = this.Text;
			int searchTextOffsetPos = 0;

			Match voiceMatch = null;

			while (searchText.Length >= 0 || searchTextOffsetPos > p)
			{
				if (voiceMatch == null || voiceMatch.Success == false)
					break;
				else if (searchTextOffsetPos + voiceMatch.Index + voiceMatch.Length >= p)
					break;

				isVaSAPI = !isVaSAPI;

				searchText = searchText.Remove(0, voiceMatch.Index + voiceMatch.Length);
				searchTextOffsetPos += (voiceMatch.Index + voiceMatch.Length);
			}


			return !isVaSAPI;
		}

		private ArrayList SplitSeparatedValues(string text, ArrayList delimiters)
		{
			// 1つのタグをArrayListにいれる。
			ArrayList delimitList = new ArrayList();

			int searchLength = 0;				//検索をはじめる位置
			while (searchLength <= text.Length)
			{

				int delimitIndex = -1;
				int minTagIndex = -1;
				for (int i = 0; i < delimiters.Count; i++)
				{
					int newTagIndex = -1;
					//一個一個の要素に対して、

					//パターンに一致する一番小さい開始位置を取得する
					newTagIndex = text.IndexOf((string)delimiters[i], searchLength);

					//くぎりが見つからなかったら-1
					if (newTagIndex >= 0)
					{
						//区切りが見つかったら現在の区切りの開始位置と比較する
						if (newTagIndex < minTagIndex || minTagIndex == -1)
						{
							minTagIndex = newTagIndex;
							delimitIndex = i;
						}
					}
				}

				if (delimitIndex >= 0)
				{
					//最も一致する位置を取得
					int delimitTagIndex = text.IndexOf((string)delimiters[delimitIndex], searchLength);

					//Tageの左側分をリストに格納する

					string newNormaltag = text.Substring(searchLength, delimitTagIndex - searchLength);
					delimitList.Add(newNormaltag);

					//開始位置へ移す
					searchLength = delimitTagIndex;

					//区切りをリストに格納
					string newTag = text.Substring(searchLength, delimiters[delimitIndex].ToString().Length);
					delimitList.Add(newTag);

					//区切りの文字列の長さ分進める
					searchLength += delimiters[delimitIndex].ToString().Length;

				}
				else
				{
					//指定文字が無かったら、残りの文字全てを配列に格納して終了
					delimitList.Add(text.Substring(searchLength));
					break;
				}
			}

			return delimitList;
		}


		/// <summary>
		/// When the caret sits before a blue character, widens the selection to the surrounding tag
		/// from '&lt;' to '&gt;' and records its bounds for KeyDown; otherwise clears tagSelected.
		/// </summary>
		private void  MyRichTextBox_SelectionChanged(object sender, EventArgs e)
		{
			//テキスト書き換え時にはないにもしない
			if (reading) return;
			//まずタグ選択した時にそれを覚えておくことにする
			if (this.Text.Length == 0) return;														// 文字列無しならなにもしない
			this.SelectionChanged -= new EventHandler(MyRichTextBox_SelectionChanged);
			this.SuspendLayout();	// レイアウト処理を一時的に抑制する

			bool tagFlg = false;


			//現在のカーソルの位置が選択範囲内でなければ、実行する
			if (this.SelectionLength == 0)	// 文字列選択されているかどうか
			{
				//カーソル位置のカラー情報を取得するために、選択一文字を通知する。
				this.SelectionLength = 1;	// イベント処理程内で選択範囲を変更すると、ControlSelectionChangedが呼び出される

				//一文字を指定し、選択一文字の色情報を取得する
				// At the end of the text nothing is selected, and Mono throws for the colour of no character.
				Color selectionTagColor = this.SelectionLength > 0 ? this.SelectionColor : Color.Empty;
				// The color and text of the one character after the caret decide the case; a '<'
				// is excluded so a caret just before a tag is not pulled into it.
				string selectionText = this.SelectedText;

				this.SelectionLength = 0;
				//色が青でかつ
				if (selectionTagColor == Color.Blue && selectionText != "<")
				{
					//指定の区切りの選択範囲を指定する
					//指定のテキストの選択色を青色に変える
					//指定区切りの文字(＜）を取得するまでの文字の数を数える

					int tagStart = this.SelectionStart;
					// Example: in "ab<x>cd" with <x> colored and the caret at 3, the backward scan
					// stops at the '<' at 2 and the forward scan at the '>' at 4, so "<x>" is
					// selected with tagStartIndex 2 and tagEndIndex 4.
					while (tagStart < this.TextLength && this.Text[tagStart] != '<')
					{
						tagStart--;
						// Reaching the start without a '<', or the end without a '>', abandons the
						// selection with the handler reattached.
						if (tagStart < 0)
						{
							this.SelectionChanged += new EventHandler(MyRichTextBox_SelectionChanged);
							return;
						}
					}
					//指定区切りの文字(＞）を取得するまでの文字の数を数える
					int tagEnd = this.SelectionStart;
					while (tagEnd < this.TextLength && this.Text[tagEnd] != '>')
					{
						tagEnd++;
						if (tagEnd >= this.Text.Length)
						{
							this.SelectionChanged += new EventHandler(MyRichTextBox_SelectionChanged);
							return;
						}
					}

					//タグ区間の文字を選択頭位置を指定し、タグ終了位置を覚えた後、タグフラグをtureにする
					this.SelectionStart = tagStart;
					this.SelectionLength = tagEnd - tagStart + 1;


					//選択範囲のタグの範囲（true　<....>）と次のタグの選択範囲を覚えておく
					tagFlg = true;

					//最後のタグの終了位置以外の終了位置を覚えておく
					tagStartIndex = tagStart;
					tagEndIndex = tagEnd;
				}
			}

			// Any other selection, including a user selection of any length, leaves tagSelected
			// false, so KeyDown leaves the arrow keys alone.
			tagSelected = tagFlg;
			this.ResumeLayout();	// レイアウト処理を通常状態に戻す
			this.SelectionChanged += new EventHandler(MyRichTextBox_SelectionChanged);
		}

	}
}
