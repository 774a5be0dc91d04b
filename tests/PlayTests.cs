/*
 * Checks Play, which writes the layout and a two-line PowerShell script to the temp folder and
 * then runs powershell.exe from the stubs folder. The constructor puts that folder first on PATH,
 * and Dispose restores the old PATH after every test. Single tests set environment variables that
 * make the program found on PATH report a missing module or disabled scripts.
 */
using System;
using System.IO;
using Xunit;

namespace invoke_AMTGuiEditor.Tests
{
    /// <summary>
    /// Play runs powershell.exe by name: these tests put the stand-in in stubs/ first on PATH.
    /// </summary>
    public class PlayTests : IDisposable
    {
        /// <summary>
        /// PATH as it was before the test, restored by Dispose.
        /// </summary>
        readonly string path = Environment.GetEnvironmentVariable("PATH");

        public PlayTests()
        {
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test output folder to the first ancestor that contains a stubs
            // folder.
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs"))) { folder = folder.Parent; }
            // Prepending makes a run of powershell.exe by name find the stubs folder first.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(folder.FullName, "stubs") + Path.PathSeparator + path);
        }

        public void Dispose() { Environment.SetEnvironmentVariable("PATH", path); }

        [Fact]
        public void PlayWritesTheLayoutAndItsScriptAndRunsThem()
        {
            using (Editor editor = new Editor())
            {
                editor.Drop("Label", 100, 100);
                editor.Drop("Generic Button", 100, 200);
                string temp = Path.GetTempPath();
                // Removing any earlier AUTOPLAY.xml means the checks below read only the file
                // written by this Play.
                File.Delete(temp + "AUTOPLAY.xml");

                var said = Dialogs.Answer("OK", null, () => editor.Menu("playToolStripMenuItem_Click"));

                Assert.Empty(said);
                // The script imports the module and then opens the layout by its bare file name.
                Assert.Equal(new[] { "import-module intelvpro", "invoke-amtgui -xmlconfig AUTOPLAY.xml" }, File.ReadAllLines(temp + "tempScript.ps1"));
                string layout = File.ReadAllText(temp + "AUTOPLAY.xml");
                Assert.Contains("<Text>New Label</Text>", layout);
                Assert.Contains("<Text>New Button</Text>", layout);
            }
        }

        /// <summary>
        /// Each case sets one variable that makes the program on PATH refuse, and Play must then
        /// show exactly one message containing the given text.
        /// </summary>
        [Theory]
        [InlineData("POWERSHELL_STUB_MODULES", "othermodule", "for PowerShell is not installed")]
        [InlineData("POWERSHELL_STUB_SCRIPTS_DISABLED", "1", "The execution of PowerShell scripts is disabled on this system.")]
        public void PlaySaysWhatPowerShellRefused(string setting, string value, string message)
        {
            Environment.SetEnvironmentVariable(setting, value);
            // The setting is cleared in finally, so it does not reach later tests even when an
            // assertion fails.
            try
            {
                using (Editor editor = new Editor())
                {
                    var said = Dialogs.Answer("OK", null, () => editor.Menu("playToolStripMenuItem_Click"));

                    Assert.Contains(message, Assert.Single(said));
                }
            }
            finally { Environment.SetEnvironmentVariable(setting, null); }
        }
    }
}
