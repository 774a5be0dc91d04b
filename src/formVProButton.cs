using System.Windows.Forms;
using invoke_AMTGuiEditor.ScriptControls;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// A button that runs one of the vPro commands; some commands have an editor for their
    /// command line.
    /// </summary>
    public class formVProButton : ctrlMiddleClass
    {
        private Button button1;
        private psScriptControlBase _editor;

        public formVProButton()
        {
            InitializeComponent();
            this.Properties = new formVProButtonOutputProperties();
        }

        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.button1.Text = this.Properties.Text;
            this.button1.BackgroundImage = this.Properties.Image;
            this.button1.BackgroundImageLayout = ((formVProButtonOutputProperties)this.Properties).Layout;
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

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // button1
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Name = "button1";
            this.button1.TabIndex = 0;
            // formVProButton
            this.Controls.Add(this.button1);
            this.Name = "formVProButton";
            this.Size = new System.Drawing.Size(75, 23);
            this.ResumeLayout(false);
        }
    }
}
