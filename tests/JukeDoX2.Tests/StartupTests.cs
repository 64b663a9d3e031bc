/*
 * Checks that startup leaves the file list, the text, the paragraph tree and the reading engine in
 * place, and that a first start is within its trial with the activation chooser shown.
 */
using System.Windows.Forms;
using JukeDoX2.Functions;
using Xunit;

namespace JukeDoX2.Tests
{
    [Collection("MainWindow")]
    public class StartupTests
    {
        private readonly MainWindow window;

        public StartupTests(MainWindow window)
        {
            this.window = window;
        }

        [Fact]
        public void TheMainWindowIsBuiltWithItsPartsAndTheTrialRunning()
        {
            Assert.True(window.Run(f => f.Visible && f.listBoxFile.Visible && f.richTextBoxMain.Visible && f.treeViewParagraph.Visible));
            Assert.NotNull(window.Form.vc);
            // the first start began the 30-day trial, and the activation chooser is offered
            Assert.InRange(Func.CheckRegistration(), 0, 30);
            // The test waits for the chooser to become visible rather than checking it at once.
            Assert.True(window.WaitUntil(f => window.Field<Form>("actSelectForm").Visible));
        }
    }
}
