using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 背景画像を貼るスプリットコンテナ。
    /// MainForm uses only the members of SplitContainer.
    /// </summary>
    public class JDSplitContainer : SplitContainer
    {
    }
}
