/*
 * Event data for the end of playback, carrying one Edited flag.
 */
using System;

namespace JukeDoX2.Forms
{
	/// <summary>
	/// 再生終了時のイベントデータを表すクラスです。
	/// </summary>
	public class FinishEventArgs : EventArgs
	{
		public bool Edited;
	}
}
