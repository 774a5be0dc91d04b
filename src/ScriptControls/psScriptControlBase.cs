using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace invoke_AMTGuiEditor.ScriptControls
{
    /// <summary>
    /// Base of the panels that build a script's command line. The owning control sets
    /// CommandString, listens to OnPropertiesUpdated and reads CommandString back.
    /// </summary>
    public abstract class psScriptControlBase : UserControl
    {
        public delegate void OnPropertiesUpdatedDelegate();
        public event OnPropertiesUpdatedDelegate OnPropertiesUpdated;

        protected string _CmdLineToRun = "";

        public abstract string CommandString { get; set; }

        /// <summary>
        /// A path as a command-line argument: quoted when it has a space, so it stays one argument,
        /// unless it is quoted already.
        /// </summary>
        protected static string PathArgument(string path)
        {
            return path.Contains(" ") && !path.StartsWith("\"") ? "\"" + path + "\"" : path;
        }

        /// <summary>
        /// Reads back a path that PathArgument wrote after flag: a quoted path whole and without its
        /// quotes, otherwise the text up to the first space. Null when the flag is not there.
        /// </summary>
        protected static string ReadPathArgument(string cmdLine, string flag)
        {
            Match match = Regex.Match(cmdLine, Regex.Escape(flag) + @"(\""[^\""]*\""|[^ ]+)");
            return match.Success ? match.Groups[1].Value.Trim('\"') : null;
        }

        /// <summary>
        /// Tells the owning control that the command line has changed.
        /// </summary>
        protected void fire_propertiesupdated()
        {
            if (OnPropertiesUpdated != null)
            {
                OnPropertiesUpdated();
            }
        }
    }

    /// <summary>
    /// Concrete layer under the editors, as ctrlMiddleClass is for the placed controls; it keeps
    /// the command line as it was given.
    /// </summary>
    public class psScriptControlMiddleClass : psScriptControlBase
    {
        public override string CommandString
        {
            get { return _CmdLineToRun; }
            set { _CmdLineToRun = value; }
        }
    }
}
