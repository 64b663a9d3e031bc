using System.Windows.Forms;

namespace JukeDoX2.Forms
{
    /// <summary>
    /// Excelのセルを表示するグリッド。
    /// MainForm uses only the members of DataGridView.
    /// </summary>
    public class JDDataGridView : DataGridView
    {
    }
}
