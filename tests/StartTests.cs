/*
 * Checks that the editor starts with the expected layout, that its About box and Exit command
 * behave as expected, and that each fact builds a disposable Editor wrapper and reaches private
 * controls by field name. Dialogs.Answer runs a menu handler and gives the named button reply to
 * the dialog it opens. It can also hand that dialog to an inspector and returns the questions
 * asked.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace invoke_AMTGuiEditor.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartLaysTheMockWindowOutFromFormProperties()
        {
            using (Editor editor = new Editor())
            {
                Panel holder = editor.Field<Panel>("pnlFormHolder");
                SplitterPanel pane = editor.Field<SplitContainer>("splitContainer2").Panel1;

                // The fresh form is expected to list nine commands and show the default title
                // before anything is loaded.
                Assert.Equal(9, editor.Field<ListView>("lvCommands").Items.Count);
                Assert.Equal("New Intel vPro PowerShell GUI", editor.Field<Label>("lbFormTitle").Text);
                Assert.Equal(500, holder.Width);
                Assert.Equal(500, holder.Height);
                // The holder is centred in the pane and clamped at zero. A pane 700 wide gives
                // (700 - 500) / 2 = 100, while a pane 400 wide gives -50, which becomes 0.
                Assert.Equal(System.Math.Max(0, (pane.Width - 500) / 2), holder.Left);
                Assert.Equal(System.Math.Max(0, (pane.Height - 500) / 2), holder.Top);
                Assert.True(editor.Field<MenuStrip>("exampleMenu").Visible);
            }
        }

        [Fact]
        public void AboutNamesTheProgramAndItsVersionUntilOk()
        {
            using (Editor editor = new Editor())
            {
                string shown = null;
                // The inspector joins the text of every control on the dialog, so the program name
                // and version can be found wherever the About box shows them.
                Dialogs.Answer("OK", null, () => editor.Menu("helpToolStripMenuItem_Click"),
                    dialog => shown = string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)));

                Assert.Contains("invoke_AMTGuiEditor", shown);
                Assert.Contains("Version " + typeof(Form1).Assembly.GetName().Version, shown);
                // Answering OK must leave no AboutBox1 among the open forms.
                Assert.Empty(Application.OpenForms.OfType<AboutBox1>());
            }
        }

        [Fact]
        public void ExitAsksToSaveThenCloses()
        {
            using (Editor editor = new Editor())
            {
                // Answering No to the only question means nothing is saved before the form closes.
                var said = Dialogs.Answer("No", null, () => editor.Menu("exitToolStripMenuItem_Click"));

                Assert.Equal(new[] { "Do you want to save changes?" }, said);
                Assert.False(editor.Form.Visible);
            }
        }
    }
}
