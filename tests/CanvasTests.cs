/*
 * Drives the layout editor through an Editor helper by dropping palette items onto the canvas,
 * clicking, editing property-grid values and choosing menu items, then checks the canvas, the
 * selection and the grid. Dialogs.Answer wraps each step that may raise a message box or file
 * dialog. It supplies the button to press and the file name to pick, and returns the texts that
 * were shown, so refusals and save prompts can be asserted. Each test opens its own Editor in a
 * using block, so no canvas or selection carries over between tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace invoke_AMTGuiEditor.Tests
{
    public class CanvasTests
    {
        [Fact]
        public void EachPaletteItemDropsCentredSelectedAndInTheGrid()
        {
            using (Editor editor = new Editor())
            {
                // Expected class names in palette order; the loop indexes this array by palette
                // position, so a palette with more items than this array would fail with an index
                // error.
                string[] expected = { "formLabel", "formImage", "formGenericButton", "formVProButton", "formOutputTextBox",
                    "formCredentialGroup", "formComputerNameGroup", "formCommandGroup", "formVariableInputGroup" };
                ListView palette = editor.Field<ListView>("lvCommands");
                for (int i = 0; i < palette.Items.Count; i++)
                {
                    // Each item lands 40 pixels lower than the one before, so the drops do not
                    // overlap; for i = 2 the point is (120, 90).
                    ctrlBase placed = editor.Drop(palette.Items[i].Text, 120, 10 + 40 * i);

                    Assert.Equal(expected[i], placed.GetType().Name);
                    // The drop point becomes the control's centre, clamped at zero: a control 100
                    // wide dropped at x 120 gets Left 70, while one 300 wide would get 120 - 150 =
                    // -30 and so Left 0.
                    Assert.Equal(Math.Max(0, 120 - placed.Width / 2), placed.Left);
                    Assert.Equal(Math.Max(0, 10 + 40 * i - placed.Height / 2), placed.Top);
                    // The new control must be the only selected one, so each drop clears the
                    // selection of the controls dropped before it.
                    Assert.Equal(new[] { placed }, editor.Placed.Where(c => c.isSelected));
                    // Assert.Same checks that the grid shows the control's own Properties object,
                    // so edits made in the grid reach the control.
                    Assert.Same(placed.Properties, editor.Grid.SelectedObject);
                }
            }
        }

        /// <summary>
        /// Items that may appear only once per layout: the first drop succeeds, and the second must
        /// be refused with the given message.
        /// </summary>
        [Theory]
        [InlineData("Output Window", "Output Window already present")]
        [InlineData("Computer Name Input Box", "Computer name group already present")]
        [InlineData("Credential Input Box", "Credential group already present")]
        [InlineData("vPro Command List Box", "Command group already present")]
        public void ASecondSingleCopyItemIsRefused(string caption, string error)
        {
            using (Editor editor = new Editor())
            {
                editor.Drop(caption);

                // The refusal is shown in a message box answered with OK, and Drop returns null
                // instead of a control.
                var said = Dialogs.Answer("OK", null, () => Assert.Null(editor.Drop(caption, 300, 300)));

                Assert.Equal(new[] { error }, said);
                // Only the first copy stays on the canvas.
                Assert.Single(editor.Placed);
            }
        }

        [Fact]
        public void ClickSelectsOneControlAndTheCanvasOrTitleSelectsTheWindow()
        {
            using (Editor editor = new Editor())
            {
                ctrlBase group = editor.Drop("Computer Name Input Box", 100, 100);
                ctrlBase label = editor.Drop("Label", 100, 300);

                // Clicking a control nested two levels inside the group still selects the group,
                // so a click on a child must reach the control that contains it.
                Editor.Click(group.Controls[0].Controls[0]);
                Assert.True(group.isSelected);
                Assert.False(label.isSelected);
                // Selection shows as a single-line border, while unselected controls have none.
                Assert.Equal(BorderStyle.FixedSingle, group.BorderStyle);
                Assert.Equal(BorderStyle.None, label.BorderStyle);
                Assert.Same(group.Properties, editor.Grid.SelectedObject);

                // Clicking empty canvas deselects every control and puts the window's own
                // properties in the grid.
                Editor.Click(editor.Canvas);
                Assert.Same(editor.Window, editor.Grid.SelectedObject);
                Assert.DoesNotContain(editor.Placed, c => c.isSelected);

                // The label is selected first, so the title click is seen to replace a control
                // selection rather than keep one that was already the window's.
                Editor.Click(label);
                Editor.Click(editor.Field<Label>("lbFormTitle"));
                Assert.Same(editor.Window, editor.Grid.SelectedObject);
            }
        }

        [Fact]
        public void GridEditsShowOnTheControlAtOnce()
        {
            using (Editor editor = new Editor())
            {
                ctrlBase button = editor.Drop("Generic Button");
                // A 4 by 3 bitmap whose identity is checked later with Assert.Same.
                Bitmap picture = new Bitmap(4, 3);
                // Edit sets a grid property by its displayed name; names such as Font Size, X and
                // Y are grid labels, not names of the button's own properties.
                editor.Edit("Text", "Run");
                editor.Edit("ForeColor", Color.Red);
                editor.Edit("BackColor", Color.Yellow);
                editor.Edit("Font Size", 12);
                editor.Edit("Bold", true);
                editor.Edit("Width", 90);
                editor.Edit("Height", 40);
                editor.Edit("X", 7);
                editor.Edit("Y", 9);
                editor.Edit("Image", picture);
                editor.Edit("Layout", ImageLayout.Stretch);

                // Text, colours, font and image land on the inner Button, while X, Y, Width and
                // Height land on the outer control, as the Bounds check shows.
                Button shown = (Button)button.Controls[0];
                Assert.Equal("Run", shown.Text);
                Assert.Equal(Color.Red, shown.ForeColor);
                Assert.Equal(Color.Yellow, shown.BackColor);
                Assert.Equal(12, shown.Font.Size);
                Assert.True(shown.Font.Bold);
                Assert.Equal(new Rectangle(7, 9, 90, 40), button.Bounds);
                Assert.Same(picture, shown.BackgroundImage);
                Assert.Equal(ImageLayout.Stretch, shown.BackgroundImageLayout);
            }
        }

        [Fact]
        public void GridEditsOfTheWindowShowOnTheMockWindow()
        {
            using (Editor editor = new Editor())
            {
                // Clicking the canvas puts the window's properties in the grid before the edits.
                Editor.Click(editor.Canvas);
                editor.Edit("Text", "Tools");
                editor.Edit("BackColor", Color.Azure);
                editor.Edit("Width", 320);
                editor.Edit("Height", 240);
                editor.Edit("MenuVisible", false);

                // The window's Width and Height size this holder panel, not the canvas.
                Panel holder = editor.Field<Panel>("pnlFormHolder");
                Assert.Equal("Tools", editor.Field<Label>("lbFormTitle").Text);
                Assert.Equal(Color.Azure, editor.Canvas.BackColor);
                Assert.Equal(new Size(320, 240), holder.Size);
                Assert.False(editor.Field<MenuStrip>("exampleMenu").Visible);
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedControlOnlyWhileTheCanvasHasFocus()
        {
            using (Editor editor = new Editor())
            {
                ctrlBase label = editor.Drop("Label", 100, 100);
                ctrlBase image = editor.Drop("Image", 100, 300);
                Editor.Click(label);

                // Delete pressed while the grid has focus must remove nothing.
                editor.Grid.Focus();
                editor.PressDelete();
                Assert.Equal(2, editor.Placed.Count);

                // Clicking the label's inner child selects the label on the canvas, after which
                // Delete removes only that label and empties the grid.
                Editor.Click(label.Controls[0]);
                editor.PressDelete();
                Assert.Equal(new[] { image }, editor.Placed);
                Assert.Null(editor.Grid.SelectedObject);
            }
        }

        [Fact]
        public void SaveAsNewOpenBringsEveryControlBackAndSaveWritesTheSameFile()
        {
            using (Editor editor = new Editor())
            {
                // editor.Folder holds the files that these tests write.
                string file = Path.Combine(editor.Folder, "layout.xml");
                ListView palette = editor.Field<ListView>("lvCommands");
                for (int i = 0; i < palette.Items.Count; i++)
                {
                    // Every palette item is dropped at its own point; the image skips the colour
                    // and font edits, and only even-indexed items are made bold, so the round trip
                    // covers both bold and plain text.
                    if (editor.Drop(palette.Items[i].Text, 40 + 20 * i, 30 + 45 * i) is formImage) { continue; }
                    // Red rises by 10 per item, up to 80 for the ninth, so each control gets a
                    // different ForeColor.
                    editor.Edit("ForeColor", Color.FromArgb(10 * i, 0, 0));
                    editor.Edit("Font Size", 9 + i);
                    if (i % 2 == 0) { editor.Edit("Bold", true); }
                }
                // Placed keeps drop order, so index 0 is the label and index 1 the image, the
                // first two palette items.
                Editor.Click(editor.Placed[0]);
                editor.Edit("Text", "Saved label");
                Editor.Click(editor.Placed[1]);
                editor.Edit("Image", new Bitmap(5, 7));

                // Save As, answered with the file name, writes the layout; its text is kept to
                // compare with a later plain Save.
                Dialogs.Answer("No", file, () => editor.Menu("saveAsToolStripMenuItem_Click"));
                string saved = File.ReadAllText(file);
                // New is answered No at the save prompt, so the canvas empties without writing
                // anything.
                Dialogs.Answer("No", null, () => editor.Menu("newToolStripMenuItem_Click"));
                Assert.Empty(editor.Placed);
                // Open loads the file back; deleting it afterward shows that the following Save
                // writes to the opened file's name.
                Dialogs.Answer("No", file, () => editor.Menu("loadToolStripMenuItem_Click"));
                File.Delete(file);
                editor.Menu("saveToolStripMenuItem_Click");

                // Equal text shows that a load followed by a save loses nothing.
                Assert.Equal(saved, File.ReadAllText(file));
                Assert.Equal(palette.Items.Count, editor.Placed.Count);
                Assert.Equal("Saved label", editor.Placed.OfType<formLabel>().Single().Controls[0].Text);
                Assert.Equal(new Size(5, 7), editor.Placed.OfType<formImage>().Single().BackgroundImage.Size);
            }
        }

        [Fact]
        public void NewAndOpenGoOnAfterTheChangesAreSaved()
        {
            using (Editor editor = new Editor())
            {
                string first = Path.Combine(editor.Folder, "first.xml");
                string second = Path.Combine(editor.Folder, "second.xml");
                editor.Drop("Label");
                // Answering Yes at the save prompt writes the current layout to first.xml before
                // New clears the canvas.
                Dialogs.Answer("Yes", first, () => editor.Menu("newToolStripMenuItem_Click"));
                Assert.Contains("<Text>New Label</Text>", File.ReadAllText(first));
                Assert.Empty(editor.Placed);

                ctrlBase button = editor.Drop("Generic Button");
                Dialogs.Answer("Yes", second, () => editor.Menu("loadToolStripMenuItem_Click"));
                Assert.Contains("<Text>New Button</Text>", File.ReadAllText(second));
                // After Open, the canvas holds a button read from second.xml, not the one dropped
                // earlier.
                Assert.NotSame(button, Assert.IsType<formGenericButton>(editor.Placed.Single()));
            }
        }

        [Fact]
        public void OpeningAnotherXmlSaysInvalidFileAndKeepsTheCanvas()
        {
            using (Editor editor = new Editor())
            {
                string file = Path.Combine(editor.Folder, "other.xml");
                // Well-formed XML that is not a layout.
                File.WriteAllText(file, "<settings><value>1</value></settings>");
                ctrlBase label = editor.Drop("Label");

                var said = Dialogs.Answer("No", file, () => editor.Menu("loadToolStripMenuItem_Click"));

                // The save prompt comes before the file is read and the refusal follows it, while
                // the canvas keeps its label.
                Assert.Equal(new[] { "Do you want to save changes?", "Invalid file" }, said);
                Assert.Equal(new[] { label }, editor.Placed);
            }
        }
    }
}
