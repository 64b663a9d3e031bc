// Stand-in for the System.Speech.Recognition namespace (Windows speech recognition). JukeDoX2 only
// imports it (MainForm.3.cs) and calls nothing in it; this type exists so that the namespace does.
namespace System.Speech.Recognition
{
	internal static class RecognitionNamespace
	{
	}
}
