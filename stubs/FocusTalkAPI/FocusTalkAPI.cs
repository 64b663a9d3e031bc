// Stand-in for FocusTalkAPI (the API of the FocusTalk screen reader), the one call MainForm makes.
// No screen reader runs here, so there is no one to tell to pause or resume its speech.
public static class FocusTalkAPI
{
	/// <summary>
	/// スクリーンリーダーの発声を止める (true) / 戻す (false) 通知
	/// </summary>
	public static void FT_PauseSound(bool pause)
	{
	}
}
