using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    public class formGenericButton : ctrlMiddleClass
    {
        private Button button1;

        public formGenericButton()
        {
            InitializeComponent();
            this.Properties = new formGenericButtonOutputProperties();
        }

        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.button1.Text = this.Properties.Text;
            this.button1.BackgroundImage = this.Properties.Image;
            this.button1.BackgroundImageLayout = this.ButtonImageLayout;
        }

        /// <summary>
        /// Each kind of button keeps the layout of its image in its own properties class.
        /// </summary>
        protected virtual ImageLayout ButtonImageLayout
        {
            get { return ((formGenericButtonOutputProperties)this.Properties).Layout; }
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // button1
            this.button1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button1.Name = "button1";
            this.button1.TabIndex = 0;
            // formGenericButton
            this.Controls.Add(this.button1);
            this.Name = "formGenericButton";
            this.Size = new System.Drawing.Size(75, 23);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Settings of a button that runs a command line the user types.
    /// </summary>
    [Serializable()]
    public class formGenericButtonOutputProperties : ctrlProperties
    {
        private ImageLayout _Layout = ImageLayout.Center;
        private string _CmdLineToRun = "";

        public formGenericButtonOutputProperties()
        {
            propertyType = PropertyType.GenericButton;
        }

        public ImageLayout Layout
        {
            get { return _Layout; }
            set { _Layout = value; }
        }

        [Description("Command Line To Run")]
        [Category("Behavior")]
        public string CmdLineToRun
        {
            get { return _CmdLineToRun; }
            set { _CmdLineToRun = value; }
        }
    }
}
