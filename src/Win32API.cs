using System;
using System.Runtime.InteropServices;

/// <summary>
/// The Win 32 AP i.
/// </summary>
internal class Win32API
{
      /// <summary>
      /// フォーカスを受け取ったときに送られる
      /// </summary>
      public const int WM_SETFOCUS = 0x0007;

      /// <summary>
      /// The kernel 32.
      /// </summary>
      public sealed class Kernel32
      {
            /// <summary>
            /// The map flags.
            /// </summary>
			public enum MapFlags: uint
			{
            	LOWERCASE = 0x00000100,
            	UPPERCASE = 0x00000200,
            	BYTEREV = 0x00000800,
            	HIRAGANA = 0x00100000,
            	KATAKANA = 0x00200000,
            	HALFWIDTH = 0x00400000,
            	FULLWIDTH = 0x00800000,
            	LINGUISTIC_CASING = 0x01000000,
            	SIMPLIFIED_CHINESE = 0x02000000,
            	TRADITIONAL_CHINESE = 0x04000000,
            	IGNORECASE = 0x00000001,
            	IGNORENONSPACE = 0x00000002,
            	IGNORESYMBOLS = 0x00000004,
            	IGNOREKANATYPE = 0x00010000,
            	IGNOREWIDTH = 0x00020000,
            	STRINGSORT = 0x00001000,
			}
			
            /// <summary>
            /// L c map string.
            /// </summary>
            /// <param name="Locale"></param>
            /// <param name="dwMapFlags"></param>
            /// <param name="lpSrcStr"></param>
            /// <param name="cchSrc"></param>
            /// <param name="lpDestStr"></param>
            /// <param name="cchDest"></param>
            /// <returns></returns>						
			[DllImport("kernel32.dll", SetLastError=true, CharSet=CharSet.Unicode)]
			public static extern int LCMapString(
				int Locale,
				 uint dwMapFlags,
				 string lpSrcStr,
				 int cchSrc,
				 [MarshalAs(UnmanagedType.LPArray)] char [] lpDestStr,
				 int cchDest);
      }

      /// <summary>
      /// The user 32.
      /// </summary>
      public sealed class User32
      {
            /// <summary>
            /// The WM mousemove.
            /// </summary>
            public const int WM_MOUSEMOVE = 0x0200;

            /// <summary>
            /// The WM lbuttondown.
            /// </summary>
            public const int WM_LBUTTONDOWN = 0x0201;

            /// <summary>
            /// The WM lbuttonup.
            /// </summary>
            public const int WM_LBUTTONUP = 0x0202;

			/// <summary>
			/// The W m_ rbuttondown.
			/// </summary>
			public const int WM_RBUTTONDOWN = 0x0204;

            /// <summary>
            /// The WM lbuttondblclk.
            /// </summary>
            public const int WM_LBUTTONDBLCLK = 0x0203;

			/// <summary>
			/// The W m_ mouseleave.
			/// </summary>
			public const int WM_MOUSELEAVE = 0x02A3;

            /// <summary>
            /// The WM paint.
            /// </summary>
            public const int WM_PAINT = 0x000F;

            /// <summary>
            /// The W m_ erasebkgnd.
            /// </summary>
            public const int WM_ERASEBKGND = 0x0014;

			/// <summary>
			/// The WM print.
			/// </summary>
			public const int WM_PRINT = 0x0317;

            /// <summary>
            /// The W m_ hscroll.
            /// </summary>
            public const int WM_HSCROLL = 0x0114;

            /// <summary>
            /// The W m_ vscroll.
            /// </summary>
            public const int WM_VSCROLL = 0x0115;

            /// <summary>
            /// 指定したウィンドウのクライアント領域を、指定したデバイス コンテキストに描画します。
            /// </summary>
            private const int WM_PRINTCLIENT = 0x0318;
            
            private const long PRF_CHECKVISIBLE = 0x0000000001L;
            
            private const long PRF_NONCLIENT = 0x0000000002L;
            
            private const long PRF_CLIENT = 0x0000000004L;
            
            private const long PRF_ERASEBKGND = 0x0000000008L;

            private const long PRF_CHILDREN = 0x0000000010L;

            private const long PRF_OWNED = 0x0000000020L;
        
        public enum ScrollBarKind
        {
          Horizonal = 0,
          Vertical = 1,
        }
            
            /// <summary>
            /// The E m_ getsel.
            /// </summary>
            public const int EM_GETSEL = 0xB0;

            /// <summary>
            /// The E m_ lineindex.
            /// </summary>
            public const int EM_LINEINDEX = 0xBB;

            /// <summary>
            /// The E m_ linefromchar.
            /// </summary>
            public const int EM_LINEFROMCHAR = 0xC9;

            /// <summary>
            /// The E m_ posfromchar.
            /// </summary>
            public const int EM_POSFROMCHAR = 0xD6;
       
        /// <summary>
        /// スクロールの位置を取得します。
        /// </summary>
        public const int EM_GETSCROLLPOS = 0x0400 + 221;

        /// <summary>
        /// スクロールの位置を設定します。
        /// </summary>
        public const int EM_SETSCROLLPOS = 0x0400 + 222;
		
		/// <summary>
		/// The S w_ restore.
		/// </summary>
        private const int SW_RESTORE = 9; 

		/// <summary>
		/// The WM draw clipboard.
		/// </summary>
		public const int WM_DRAWCLIPBOARD = 776;  //  クリップボードの内容が変更されたときに送られる

		/// <summary>
		/// The WM change cb chain.
		/// </summary>
		public const int WM_CHANGECBCHAIN = 781;  //  クリップボード連鎖が変更されたときに送られる

		/// <summary>
		/// The WM displaychange.
		/// </summary>
		public const int WM_DISPLAYCHANGE = 0x007e;

            #region メソッド定義

            /// <summary>
            /// ウィンドウのスクロール位置を取得します。 
            /// </summary>
            /// <param name="handle"></param>
            /// <param name="kind"></param>
            /// <returns></returns>
		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		 public static extern Int32 GetScrollPos(IntPtr handle, Win32API.User32.ScrollBarKind kind);

            /// <summary>
            /// ウィンドウのスクロール位置の範囲を取得します。 
            /// </summary>
            /// <param name="handle"></param>
            /// <param name="kind"></param>
            /// <param name="iMinimum"></param>
            /// <param name="lMaximum"></param>
            /// <returns></returns>
		[DllImport("USER32.DLL", CharSet = CharSet.Auto)]
		public static extern bool GetScrollRange(IntPtr handle, Win32API.User32.ScrollBarKind kind, out Int32 iMinimum, out Int32 lMaximum);

            /// <summary>
            /// The send em set scroll pos message.
            /// </summary>
            /// <param name="hWnd"></param>
            /// <param name="msg"></param>
            /// <param name="wp"></param>
            /// <param name="lp"></param>
            /// <returns></returns>
		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		public static extern int SendEmSetScrollPosMessage(
		    IntPtr hWnd,
		    int msg, 
		    int wp, 
		    out System.Drawing.Point lp 
		    );

            /// <summary>
            /// 指定したウィンドウのメッセージ キューにメッセージをポストする
            /// </summary>
            /// <param name="hWnd"></param>
            /// <param name="Msg"></param>
            /// <param name="wParam"></param>
            /// <param name="lParam"></param>
            /// <returns></returns>
	      [DllImport("user32.dll")]
	      public static extern int PostMessage(IntPtr hWnd, int Msg,
            IntPtr wParam, IntPtr lParam);
		
            /// <summary>
            /// The set foreground window.
            /// </summary>
            /// <param name="hWnd">
            /// A <see cref="System.IntPtr"/>
            /// </param>
            /// <returns>
            /// A <see cref="System.Boolean"/>
            /// </returns>
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

            /// <summary>
            /// 指定したウィンドウの表示状態を設定します (非同期)。
            /// </summary>
            /// <param name="hWnd">A <see cref="System.IntPtr"/></param>
            /// <param name="nCmdShow">A <see cref="System.Int32"/></param>
            /// <returns>A <see cref="System.Boolean"/></returns>
		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
		
            /// <summary>
            /// 指定したウィンドウが最小化（アイコン化）されているかどうかを判別します。
            /// </summary>
            /// <param name="hWnd">A <see cref="System.IntPtr"/></param>
            /// <returns>A <see cref="System.Boolean"/></returns>
		[DllImport("user32.dll")]
		private static extern bool IsIconic(IntPtr hWnd);

            /// <summary>
            /// The set clipboard viewer.
            /// </summary>
            /// <param name="hWndNewViewer"></param>
            /// <returns></returns>
		[DllImport("user32", EntryPoint="SetClipboardViewer")]
		  public static extern IntPtr SetClipboardViewer (  IntPtr hWndNewViewer  ); 

            /// <summary>
            /// The send message.
            /// </summary>
            /// <param name="hWnd"></param>
            /// <param name="Msg"></param>
            /// <param name="wParam"></param>
            /// <param name="lParam"></param>
            /// <returns></returns>
		[DllImport("user32", CharSet=CharSet.Auto)]
		public static extern int SendMessage(
		IntPtr hWnd, // handle to destination window
		int Msg, // message
		IntPtr wParam, // first message parameter
		IntPtr lParam // second message parameter
		);
		
		/// <summary>
		/// 指定したスクロールバーがスクロール可能範囲の最初であるか否かを確認します。
		/// </summary>
		/// <param name="handle">スクロールバのウィンドウハンドル</param>
		/// <param name="kind">スクロールバの方向(垂直/水平)</param>
		/// <returns>指定したスクロールバーがスクロール可能範囲の最初である場合 true</returns>
		public static bool IsScrollBarFirst(IntPtr handle, Win32API.User32.ScrollBarKind kind)
		{
		  Int32 minimum;  // スクロールバーの最小値 
		  Int32 maximum;  // スクロールバーの最大値
		  if (!Win32API.User32.GetScrollRange(handle, kind, out minimum, out maximum)) return false;
		  Int32 pos = Win32API.User32.GetScrollPos(handle, kind);
		  if (pos > minimum) return false;
		  return true;
		}

		/// <summary>
		/// 指定したスクロールバーがスクロール可能範囲の最後であるか否かを確認します。
		/// </summary>
		/// <param name="handle">スクロールバのウィンドウハンドル</param>
		/// <param name="kind">スクロールバの方向(垂直/水平)</param>
		/// <returns>指定したスクロールバーがスクロール可能範囲の最後である場合 true</returns>
		public static bool IsScrollBarEnd(IntPtr handle, Win32API.User32.ScrollBarKind kind)
		{
		  Int32 minimum;  // スクロールバーの最小値 
		  Int32 maximum;  // スクロールバーの最大値
		  if (!Win32API.User32.GetScrollRange(handle, kind, out minimum, out maximum)) return false;
		  Int32 pos = Win32API.User32.GetScrollPos(handle, kind);
		  if (pos < maximum - 1) return false;
		  return true;
		}

		/// <summary>
		/// The wakeup window.
		/// </summary>
		/// <param name="hWnd">
		/// A <see cref="IntPtr"/>
		/// </param>
		public static void WakeupWindow(IntPtr hWnd)
		{
		  if (IsIconic(hWnd)) ShowWindowAsync(hWnd, SW_RESTORE);
		  SetForegroundWindow(hWnd);
		}

            #endregion
	  }
	  
	  /// <summary>
	  /// The winmm.
	  /// </summary>
	  public sealed class Winmm
	  {
            /// <summary>
            /// The mmresult.
            /// </summary>
            public enum MMRESULT: int
			{
				MMSYSERR_NOERROR	=0, /*  no error */
				MMSYSERR_BADDEVICEID=2, /* device ID out of range */
				MMSYSERR_ALLOCATED=4,/*  device already allocated */
				MMSYSERR_INVALHANDLE=5,/*  device handle is invalid */
				MMSYSERR_NODRIVER	=6,/* no device driver present */
				MMSYSERR_NOMEM		=7,/* memory allocation error */
				MMSYSERR_INVALPARAM	=11,/* invalid parameter passed */
				MMSYSERR_HANDLEBUSY	=12,/* handle being used
										 * simultaneously on another
										 * thread (eg callback)
										 */
				WAVERR_BADFORMAT	=32,/*  unsupported wave format */
				WAVERR_UNPREPARED	=34,/* header not prepared */
				WAVERR_SYNC			=35,/* device is synchronous */
			}
            /// <summary>
            /// The wave out get volume.
            /// </summary>
            /// <param name="hwo">
            /// A <see cref="IntPtr"/>
            /// </param>
            /// <param name="pdwVolume">
            /// A <see cref="uint"/>
            /// </param>
            /// <returns>
            /// A <see cref="Win32API.Winmm.MMRESULT"/>
            /// </returns>
			[DllImport("winmm.dll", CharSet=CharSet.Auto)]
			public static extern MMRESULT waveOutGetVolume(
	                //   IN  HWAVEOUT          hwo,
	  			IntPtr hwo,
	                //   OUT LPDWORD           pdwVolume
				ref uint pdwVolume
				);

            /// <summary>
            /// The wave out set volume.
            /// </summary>
            /// <param name="hwo">
            /// A <see cref="IntPtr"/>
            /// </param>
            /// <param name="dwVolume">
            /// A <see cref="uint"/>
            /// </param>
            /// <returns>
            /// A <see cref="Win32API.Winmm.MMRESULT"/>
            /// </returns>
			[DllImport("winmm.dll", CharSet=CharSet.Auto)]
			public static extern MMRESULT waveOutSetVolume(
	                //   IN  HWAVEOUT          hwo,
	  			IntPtr hwo,
	                //   IN  DWORD             dwVolume
				uint dwVolume
				);
		}

    /// <summary>
    /// The C o p y d a t a s t r u c t.
    /// </summary>
    public struct COPYDATASTRUCT
    {
      /// <summary>
      /// The dw data.
      /// </summary>
      public IntPtr dwData;

      /// <summary>
      /// The cb data.
      /// </summary>
      public int cbData;

      /// <summary>
      /// The lp data.
      /// </summary>
      public string lpData;
    }
}
