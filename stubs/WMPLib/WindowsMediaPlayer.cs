// Stand-in for WMPLib (Interop.WMPLib, the COM library of Windows Media Player): the members MainForm
// calls. There is no player or sound device here, so a file "plays" by the clock for its length
// (read from the file by sox), and PlayStateChange is raised as the state changes and at the end.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace WMPLib
{
	/// <summary>
	/// A clock stands in for playback: play starts a Stopwatch and a 100 ms timer, the position is
	/// the saved offset plus elapsed time, and each tick either restarts from zero in loop mode or
	/// halts and raises the media-ended state, posted to the synchronization context of the thread
	/// that called play. Only these states are raised, while Windows Media Player also reports
	/// others, such as transitioning and ready.
	/// </summary>
	public enum WMPPlayState
	{
		wmppsUndefined = 0,
		wmppsStopped = 1,
		wmppsPaused = 2,
		wmppsPlaying = 3,
		wmppsMediaEnded = 8
	}

	public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(int NewState);

	public interface IWMPControls
	{
		void play();
		void stop();
		void pause();
		double currentPosition { get; set; }
	}

	public interface IWMPSettings
	{
		bool autoStart { get; set; }
		bool getMode(string bstrMode);
		void setMode(string bstrMode, bool varfMode);
	}

	public interface IWMPMedia
	{
		double duration { get; }
	}

	public class WindowsMediaPlayer : IWMPControls, IWMPSettings, IWMPMedia
	{
		private string url = "";
		private double length;              // 秒
		private bool loop;
		private bool autoStartValue = true;
		private WMPPlayState state = WMPPlayState.wmppsUndefined;
		private double offset;              // 時計を動かす前の位置（秒）
		private readonly Stopwatch clock = new Stopwatch();
		private Timer timer;
		private SynchronizationContext context;

		public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

		public string URL
		{
			get { return url; }
			set
			{
				controls.stop();
				url = value ?? "";
				length = MediaLength(url);
				if (autoStartValue)
					controls.play();
			}
		}

		public WMPPlayState playState
		{
			get { return state; }
		}

		public IWMPControls controls
		{
			get { return this; }
		}

		public IWMPSettings settings
		{
			get { return this; }
		}

		public IWMPMedia currentMedia
		{
			get { return url == "" ? null : this; }
		}

		double IWMPMedia.duration
		{
			get { return length; }
		}

		bool IWMPSettings.autoStart
		{
			get { return autoStartValue; }
			set { autoStartValue = value; }
		}

		bool IWMPSettings.getMode(string bstrMode)
		{
			return bstrMode == "loop" && loop;
		}

		void IWMPSettings.setMode(string bstrMode, bool varfMode)
		{
			if (bstrMode == "loop")
				loop = varfMode;
		}

		void IWMPControls.play()
		{
			lock (clock)
			{
				if (url == "" || state == WMPPlayState.wmppsPlaying)
					return;
				if (offset >= length)
					offset = 0;
				// 終わりの通知は play を呼んだスレッド（UI）へ送る
				context = SynchronizationContext.Current;
				clock.Restart();
				timer = new Timer(Tick, null, 100, 100);
			}
			SetState(WMPPlayState.wmppsPlaying);
		}

		void IWMPControls.pause()
		{
			lock (clock)
			{
				if (state != WMPPlayState.wmppsPlaying)
					return;
				Halt();
			}
			SetState(WMPPlayState.wmppsPaused);
		}

		void IWMPControls.stop()
		{
			lock (clock)
			{
				Halt();
				offset = 0;
			}
			if (url != "")
				SetState(WMPPlayState.wmppsStopped);
		}

		double IWMPControls.currentPosition
		{
			get
			{
				lock (clock)
					return Math.Min(length, offset + clock.Elapsed.TotalSeconds);
			}
			set
			{
				lock (clock)
				{
					offset = Math.Max(0, Math.Min(length, value));
					if (clock.IsRunning)
						clock.Restart();
				}
			}
		}

		/// <summary>
		/// 時計を止めて位置を残す
		/// </summary>
		private void Halt()
		{
			offset = Math.Min(length, offset + clock.Elapsed.TotalSeconds);
			clock.Reset();
			if (timer != null)
				timer.Dispose();
			timer = null;
		}

		private void Tick(object o)
		{
			SynchronizationContext ctx;
			lock (clock)
			{
				if (!clock.IsRunning || offset + clock.Elapsed.TotalSeconds < length)
					return;
				if (loop)
				{
					// 繰り返しは頭からそのまま続ける
					offset = 0;
					clock.Restart();
					return;
				}
				Halt();
				state = WMPPlayState.wmppsMediaEnded;
				ctx = context;
			}
			if (ctx != null)
				ctx.Post(s => PlayStateChange?.Invoke((int)WMPPlayState.wmppsMediaEnded), null);
			else
				PlayStateChange?.Invoke((int)WMPPlayState.wmppsMediaEnded);
		}

		private void SetState(WMPPlayState newState)
		{
			if (state == newState)
				return;
			state = newState;
			PlayStateChange?.Invoke((int)newState);
		}

		/// <summary>
		/// ファイルの長さ（秒）。sox で読めなければ 0
		/// </summary>
		private static double MediaLength(string fileName)
		{
			try
			{
				ProcessStartInfo psi = new ProcessStartInfo("soxi", "-D \"" + fileName + "\"");
				psi.UseShellExecute = false;
				psi.CreateNoWindow = true;
				psi.RedirectStandardOutput = true;
				psi.RedirectStandardError = true;
				using (Process p = Process.Start(psi))
				{
					string text = p.StandardOutput.ReadToEnd();
					p.WaitForExit();
					return double.Parse(text.Trim(), CultureInfo.InvariantCulture);
				}
			}
			catch
			{
				return 0;
			}
		}
	}
}
