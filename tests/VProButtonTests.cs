/*
 * Drives a vPro Button through the property grid and checks the command line it writes for each
 * script. For ForceBoot and IDER, it also checks the script editor control shown in ScriptPanel.
 * The tests check that radio, path and console choices flow into CmdLineToRun and that a fresh
 * editor built after reselecting, or after save and load, reads the same command back into its
 * controls. The last theory builds the editor straight from a button with no form, so the parse
 * and regenerate step is checked alone.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using invoke_AMTGuiEditor.ScriptControls;
using Xunit;
using static invoke_AMTGuiEditor.psScriptManager;

namespace invoke_AMTGuiEditor.Tests
{
    public class VProButtonTests
    {
        /// <summary>
        /// The leading space lets Target be appended directly after a cmdlet name.
        /// </summary>
        const string Target = " $ComputerName -Credential $Credential";
        /// <summary>
        /// The four 3PDS parameters take the same variable names that VariablesTests expects among
        /// the defaults.
        /// </summary>
        const string ThreePDS = Target + " -Enterprise $3PDSEnterprise -Vendor $3PDSVendor -Application $3PDSApplication -Block $3PDSBlock";

        /// <summary>
        /// Drops a button, sets its script through the grid, and returns the grid's selected object
        /// as the button's properties.
        /// </summary>
        static formVProButtonOutputProperties Chosen(Editor editor, psScripts script)
        {
            editor.Drop("vPro Button");
            editor.Edit("SelectedScript", script);
            return (formVProButtonOutputProperties)editor.Grid.SelectedObject;
        }

        /// <summary>
        /// SingleOrDefault returns null when a script has no editor and throws if more than one
        /// control is shown.
        /// </summary>
        static Control Shown(Editor editor) { return editor.ScriptPanel.Controls.Cast<Control>().SingleOrDefault(); }

        /// <summary>
        /// Types a path into an editor's path box and leaves it for another part, as a user does.
        /// </summary>
        static void TypePath(Control scriptEditor, string text, Control next)
        {
            TextBox path = Editor.Field<TextBox>(scriptEditor, "tbPath");
            path.Focus();
            path.Text = text;
            // The path is set while the box has focus, and focus then moves away; the assertions
            // after each call expect the path in the command by then.
            next.Focus();
        }

        static void Reselect(Editor editor, ctrlBase button)
        {
            // Clicking the empty canvas first deselects the button, so clicking it again shows a
            // newly built editor, which is why one test can assert NotSame.
            Editor.Click(editor.Canvas);
            Editor.Click(button);
        }

        /// <summary>
        /// Scripts with a null editorType show nothing in the panel, so Shown returns null and the
        /// null-conditional GetType compares equal to null.
        /// </summary>
        [Theory]
        [InlineData(psScripts.Clear_AMT3PDS, "Clear-AMT3PDS" + ThreePDS, null)]
        [InlineData(psScripts.Get_AMT3PDS, "Get-AMT3PDS" + ThreePDS, null)]
        [InlineData(psScripts.Set_AMT3PDS, "Set-AMT3PDS" + ThreePDS, null)]
        [InlineData(psScripts.Stop_AMTIDER, "Stop-AMTIDER -CloseAllSessions", null)]
        [InlineData(psScripts.Clear_AMTSystemDefense, "Clear-AMTSystemDefense -CleanFlag:1", null)]
        [InlineData(psScripts.Read_AMTCredential, "$Script:Credential = Read-AMTCredential", null)]
        [InlineData(psScripts.Write_AMTCredential, "Write-AmtCredential -username $Script:Credential.Username -Password $Script:Credential.Password", null)]
        [InlineData(psScripts.Invoke_AMTForceBoot, "Invoke-AMTForceBoot" + Target, typeof(psInvokeForceBoot))]
        [InlineData(psScripts.Start_AMTIDER, "Start-AMTIDER" + Target, typeof(psStartIDER))]
        public void ChoosingAScriptWritesItsCommandLineAndShowsItsEditor(psScripts script, string command, System.Type editorType)
        {
            using (Editor editor = new Editor())
            {
                Assert.Equal(command, Chosen(editor, script).CmdLineToRun);
                Assert.Equal(editorType, Shown(editor)?.GetType());
            }
        }

        [Fact]
        public void ForceBootEditorWritesTheCommandAndReadsItBack()
        {
            using (Editor editor = new Editor())
            {
                formVProButtonOutputProperties props = Chosen(editor, psScripts.Invoke_AMTForceBoot);
                Control bootEditor = Shown(editor);
                Editor.Field<RadioButton>(bootEditor, "rbReset").PerformClick();
                Editor.Field<RadioButton>(bootEditor, "rbPXE").PerformClick();
                // Operation and device are written in that order whatever order the radios are
                // clicked, for example reset then pxe.
                Assert.Equal("Invoke-AMTForceBoot" + Target + " -operation:reset -device:pxe", ((formVProButtonOutputProperties)editor.Grid.SelectedObject).CmdLineToRun);

                Editor.Field<RadioButton>(bootEditor, "rbIDER").PerformClick();
                CheckBox sol = Editor.Field<CheckBox>(bootEditor, "cbSOL");
                // The path is typed before SOL is checked. Checking SOL adds the telnet terminal
                // path and argument list that the next assertion spells out.
                TypePath(bootEditor, "/isos/boot.iso", sol);
                sol.Checked = true;
                Assert.Equal("Invoke-AMTForceBoot" + Target + " -operation:reset -device:ider -iderpath:/isos/boot.iso"
                    + " -console:sol -solterminalpath:\"telnet\" -solterminalarglist:\"-t ANSI 127.0.0.1 %Port\"", props.CmdLineToRun);

                // The rebuilt editor must parse the stored command back into its radios, path box
                // and SOL box.
                Reselect(editor, editor.Placed.Single());
                Control reread = Shown(editor);
                Assert.NotSame(bootEditor, reread);
                Assert.True(Editor.Field<RadioButton>(reread, "rbReset").Checked);
                Assert.True(Editor.Field<RadioButton>(reread, "rbIDER").Checked);
                Assert.Equal("/isos/boot.iso", Editor.Field<TextBox>(reread, "tbPath").Text);
                Assert.True(Editor.Field<CheckBox>(reread, "cbSOL").Checked);
            }
        }

        [Fact]
        public void IderEditorKeepsThePathThroughReselectsAndEdits()
        {
            using (Editor editor = new Editor())
            {
                formVProButtonOutputProperties props = Chosen(editor, psScripts.Start_AMTIDER);
                Control iderEditor = Shown(editor);
                // In this editor, clicking radioButton2 produces -Operation:Reset in the command.
                RadioButton reset = Editor.Field<RadioButton>(iderEditor, "radioButton2");
                reset.PerformClick();
                TypePath(iderEditor, "/isos/boot.iso", reset);
                Assert.Equal("Start-AMTIDER" + Target + " -Operation:Reset -iderpath:/isos/boot.iso", props.CmdLineToRun);

                // Two passes show the path surviving repeated rebuilds while the operation
                // switches to PowerOn.
                for (int i = 0; i < 2; i++)
                {
                    Reselect(editor, editor.Placed.Single());
                    Editor.Field<RadioButton>(Shown(editor), "radioButton1").PerformClick();
                }
                Assert.Equal("Start-AMTIDER" + Target + " -Operation:PowerOn -iderpath:/isos/boot.iso", props.CmdLineToRun);
            }
        }

        /// <summary>
        /// A browsed path with a space is quoted in the command, as in -iderpath:"...\boot
        /// disk.iso". After reselecting, it shows unquoted in tbPath, while CommandString keeps the
        /// quoted form.
        /// </summary>
        [Theory]
        [InlineData(psScripts.Invoke_AMTForceBoot, "rbIDER", "Invoke-AMTForceBoot" + Target + " -operation:poweron -device:ider -iderpath:\"{0}\"")]
        [InlineData(psScripts.Start_AMTIDER, "radioButton1", "Start-AMTIDER" + Target + " -Operation:PowerOn -iderpath:\"{0}\"")]
        public void ABrowsedPathWithASpaceStaysOneArgumentThroughReselects(psScripts script, string device, string command)
        {
            using (Editor editor = new Editor())
            {
                string iso = Path.Combine(editor.Folder, "boot disk.iso");
                // An empty file is written at a path that contains a space.
                File.WriteAllText(iso, "");
                formVProButtonOutputProperties props = Chosen(editor, script);
                Editor.Field<RadioButton>(Shown(editor), device).PerformClick();
                // OK with iso answers the file dialog that the browse button opens.
                Dialogs.Answer("OK", iso, () => Editor.Field<Button>(Shown(editor), "btnOpenFileDialog").PerformClick());
                Assert.Equal(string.Format(command, iso), props.CmdLineToRun);

                Reselect(editor, editor.Placed.Single());
                Assert.Equal(iso, Editor.Field<TextBox>(Shown(editor), "tbPath").Text);
                // The rebuilt editor's own CommandString must match the stored command, quotes
                // included.
                Assert.Equal(string.Format(command, iso), ((psScriptControlBase)Shown(editor)).CommandString);
            }
        }

        [Fact]
        public void SaveAndOpenKeepTheScriptAndCommandForTheEditor()
        {
            using (Editor editor = new Editor())
            {
                string file = Path.Combine(editor.Folder, "buttons.xml");
                Chosen(editor, psScripts.Invoke_AMTForceBoot);
                Editor.Field<RadioButton>(Shown(editor), "rbBIOS").PerformClick();

                // Each handler is answered No, and the file path is given where a file is chosen.
                // New clears the canvas before load restores it.
                Dialogs.Answer("No", file, () => editor.Menu("saveAsToolStripMenuItem_Click"));
                Dialogs.Answer("No", null, () => editor.Menu("newToolStripMenuItem_Click"));
                Dialogs.Answer("No", file, () => editor.Menu("loadToolStripMenuItem_Click"));
                // The loaded button is clicked so that the grid and panel show it.
                Editor.Click(editor.Placed.Single());

                formVProButtonOutputProperties props = (formVProButtonOutputProperties)editor.Grid.SelectedObject;
                Assert.Equal(psScripts.Invoke_AMTForceBoot, props.SelectedScript);
                // Choosing rbBIOS alone keeps the default poweron operation and writes the device
                // as biossetup.
                Assert.Equal("Invoke-AMTForceBoot" + Target + " -operation:poweron -device:biossetup", props.CmdLineToRun);
                Assert.True(Editor.Field<RadioButton>(Shown(editor), "rbBIOS").Checked);
            }
        }

        /// <summary>
        /// Each command must come back unchanged after the editor parses it, including quoted putty
        /// arguments and Windows paths.
        /// </summary>
        [Theory]
        [InlineData(psScripts.Invoke_AMTForceBoot, "Invoke-AMTForceBoot" + Target + " -operation:poweron -device:harddrive")]
        [InlineData(psScripts.Invoke_AMTForceBoot, "Invoke-AMTForceBoot" + Target + " -operation:reset -device:optical")]
        [InlineData(psScripts.Invoke_AMTForceBoot, "Invoke-AMTForceBoot" + Target + " -operation:poweron -device:ider -iderpath:C:\\boot.iso"
            + " -console:sol -solterminalpath:\"putty\" -solterminalarglist:\"-P 16994\"")]
        [InlineData(psScripts.Start_AMTIDER, "Start-AMTIDER" + Target + " -Operation:PowerOn -iderpath:C:\\boot.iso")]
        public void AnEditorWritesBackTheCommandItWasGiven(psScripts script, string command)
        {
            formVProButton button = new formVProButton();
            formVProButtonOutputProperties props = (formVProButtonOutputProperties)button.Properties;
            props.SelectedScript = script;
            props.CmdLineToRun = command;

            // GetEditor works on a button that is not placed on any canvas.
            Assert.Equal(command, button.GetEditor().CommandString);
        }
    }
}
