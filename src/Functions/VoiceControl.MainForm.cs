using JukeDoX2.Forms;

namespace JukeDoX2.Functions
{
	/// <summary>
	/// 音声合成制御クラスのメインフォームとのやりとり
	/// </summary>
	public partial class VoiceControl
	{
		public MainForm mainForm;

		/// <summary>
		/// 録音中の一区切りの完了：SAPIの後始末（WMA書き込み）をして、RecText の bRecFlagSAPI の待ちを終えます
		/// </summary>
		partial void RecSpeakCompleted()
		{
			if (mainForm.bRecFlagSAPI)
			{
				sapi.SpeakCompleted();
				mainForm.bRecFlagSAPI = false;
			}
		}
	}
}
