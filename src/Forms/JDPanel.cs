using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// 背景画像を貼るパネル。
    /// MainForm uses only the members of Panel.
    /// </summary>
    public class JDPanel : Panel
    {
    }
}
