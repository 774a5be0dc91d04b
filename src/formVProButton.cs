using System.Windows.Forms;
using invoke_AMTGuiEditor.ScriptControls;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// A button that runs one of the vPro commands; some commands have an editor for their
    /// command line.
    /// </summary>
    public class formVProButton : formGenericButton
    {
        private psScriptControlBase _editor;

        public formVProButton()
        {
            this.Properties = new formVProButtonOutputProperties();
        }

        protected override ImageLayout ButtonImageLayout
        {
            get { return ((formVProButtonOutputProperties)this.Properties).Layout; }
        }

        /// <summary>
        /// The editor reads the current command line before it is listened to, so loading it does
        /// not rewrite the command.
        /// </summary>
        public override psScriptControlBase GetEditor()
        {
            formVProButtonOutputProperties props = (formVProButtonOutputProperties)this.Properties;
            switch (props.SelectedScript)
            {
                case psScriptManager.psScripts.Invoke_AMTForceBoot:
                    _editor = new psInvokeForceBoot();
                    break;
                case psScriptManager.psScripts.Start_AMTIDER:
                    _editor = new psStartIDER();
                    break;
                default:
                    return null;
            }
            _editor.CommandString = props.CmdLineToRun;
            _editor.OnPropertiesUpdated += new psScriptControlBase.OnPropertiesUpdatedDelegate(editor_OnPropertiesUpdated);
            return _editor;
        }

        private void editor_OnPropertiesUpdated()
        {
            ((formVProButtonOutputProperties)this.Properties).CmdLineToRun = _editor.CommandString;
            fire_updated();
        }
    }
}
