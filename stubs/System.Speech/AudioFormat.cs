// Stand-in for System.Speech.AudioFormat (Windows speech) and, built with MSSP, for
// Microsoft.Speech.AudioFormat (Microsoft Speech Platform): the PCM output format JukeDoX2 asks for.
#if MSSP
namespace Microsoft.Speech.AudioFormat
#else
namespace System.Speech.AudioFormat
#endif
{
	public enum AudioBitsPerSample
	{
		Eight = 8,
		Sixteen = 16
	}

	public enum AudioChannel
	{
		Mono = 1,
		Stereo = 2
	}

	/// <summary>
	/// 出力する音声の形式（PCM）
	/// </summary>
	public class SpeechAudioFormatInfo
	{
		internal readonly int samplesPerSecond;
		internal readonly int bitsPerSample;
		internal readonly int channels;

		public SpeechAudioFormatInfo(int samplesPerSecond, AudioBitsPerSample bitsPerSample, AudioChannel channel)
		{
			this.samplesPerSecond = samplesPerSecond;
			this.bitsPerSample = (int)bitsPerSample;
			this.channels = (int)channel;
		}
	}
}
