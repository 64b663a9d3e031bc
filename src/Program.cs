/*
 * Keeps the application to a single instance through a named mutex. A later launch wakes the
 * running window and, for the /ieplay, /ierec and /ieedit switches, writes the second argument to
 * a file and messages that window. The first instance checks six dictionary files, shows the
 * splash form, runs MainForm, then releases the mutex.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;

using JukeDoX2.Functions;
using JukeDoX2.Forms;

using static Win32API;

namespace JukeDoX2
{
	static class Program
	{
		static Mutex _mutex;

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		static void Main()
		{
			Directory.SetCurrentDirectory(Application.StartupPath);
			_mutex = new Mutex(false, "Cydevex_JukeDoX2");

			// A zero timeout tests ownership without blocking; false means another process holds
			// the mutex.
			if( _mutex.WaitOne(0, false) == false ) 
			{
				string strProcName;
				Process[] ps;

				strProcName = Process.GetCurrentProcess().ProcessName;
				ps = Process.GetProcessesByName( strProcName );

				// The list includes this process, so more than one entry means another instance
				// exists; index 1 is tried first and index 0 is used when its window handle is
				// zero.
				if( ps.Length > 1 ) 
				{
					IntPtr hWnd = (IntPtr)0;
					if( ps[1].MainWindowHandle != (IntPtr)0 )
						hWnd = ps[1].MainWindowHandle;
					else
						hWnd = ps[0].MainWindowHandle;

					User32.WakeupWindow( hWnd );

					string[] args = Environment.GetCommandLineArgs();
					// args[0] is the program path, so the switch in args[1] and text in args[2]
					// need at least three entries.
					if( args.Length >= 3 )
					{
						if( args[1] == "/ieplay" )
						{
							String tempFileName = Settings.Defines.Application.AppDataPath + "\\" + Settings.Defines.Application.TextFromIETempFile;
							Func.WriteData( tempFileName, args[2] );
							User32.SendMessage( hWnd, Settings.Defines.Message.WM_PLAY_FROM_IE, (IntPtr)0, (IntPtr)0 ) ;
						}
						else if( args[1] == "/ierec" )
						{
							String tempFileName = Settings.Defines.Application.AppDataPath + "\\" + Settings.Defines.Application.TextFromIETempFile;
							Func.WriteData( tempFileName, args[2] );
							User32.SendMessage( hWnd, Settings.Defines.Message.WM_REC_FROM_IE, (IntPtr)0, (IntPtr)0 ) ;
						}
						else if( args[1] == "/ieedit" )
						{
							// Edit text goes to a name from MakeTemporaryFileNameIE, not the fixed
							// AppDataPath file used by play and record.
							String tempFileName = Func.MakeTemporaryFileNameIE();
							Func.WriteData( tempFileName, args[2] );
							User32.SendMessage( hWnd, Settings.Defines.Message.WM_EDIT_FROM_IE, (IntPtr)0, (IntPtr)0 ) ;
						}
					}
				}

				return;
			}

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );

			// 辞書ファイルが無かったら処理を抜ける
			if( ! File.Exists( Application.StartupPath + @"\dic\keiko08s1.vsd" ) ||
				! File.Exists( Application.StartupPath + @"\dic\keiko16.vsd" ) ||
				! File.Exists( Application.StartupPath + @"\dic\keiko22f.vsd" ) ||
				! File.Exists( Application.StartupPath + @"\dic\takashi08s1.vsd" ) ||
				! File.Exists( Application.StartupPath + @"\dic\takashi16.vsd" ) ||
				! File.Exists( Application.StartupPath + @"\dic\takashi22f.vsd" ) )
				return;

			// スプラッシュフォーム
			SplashForm.ShowSplash();

			Application.Run( new MainForm() );

			// Reached only after MainForm closes, letting a later launch become the first
			// instance.
			_mutex.ReleaseMutex();
			_mutex.Close();
		}
	}
}
