// Stand-in for Microsoft.DirectX.AudioVideoPlayback (Managed DirectX, background music): Audio with the
// members MainForm calls. There is no sound device here, so a file "plays" by the clock for its length
// (read from the file by sox) and Ending is raised at its end.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Microsoft.DirectX.AudioVideoPlayback
{
	public enum StateFlags
	{
		Stopped = 0,
		Paused = 1,
		Running = 2
	}

	public class Audio
	{
		private readonly double length;     // 秒
		private double offset;              // 時計を動かす前の位置（秒）
		private readonly Stopwatch clock = new Stopwatch();
		private Timer timer;
		private SynchronizationContext context;

		public Audio(string fileName)
		{
			if (!File.Exists(fileName))
				throw new FileNotFoundException("Audio file not found", fileName);
			length = MediaLength(fileName);
		}

		public event EventHandler Ending;

		/// <summary>
		/// 音量（1/100 dB、-10000～0）
		/// </summary>
		public int Volume { get; set; }

		public StateFlags State { get; private set; }

		public void Play()
		{
			lock (clock)
			{
				if (State == StateFlags.Running)
					return;
				if (offset >= length)
					offset = 0;
				// Ending は Play を呼んだスレッド（UI）へ送る
				context = SynchronizationContext.Current;
				clock.Restart();
				timer = new Timer(Tick, null, 100, 100);
				State = StateFlags.Running;
			}
		}

		public void Pause()
		{
			lock (clock)
			{
				if (State != StateFlags.Running)
					return;
				Halt();
				State = StateFlags.Paused;
			}
		}

		public void Stop()
		{
			lock (clock)
			{
				Halt();
				offset = 0;
				State = StateFlags.Stopped;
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
				Halt();
				State = StateFlags.Stopped;
				ctx = context;
			}
			if (ctx != null)
				ctx.Post(s => Ending?.Invoke(this, EventArgs.Empty), null);
			else
				Ending?.Invoke(this, EventArgs.Empty);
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
