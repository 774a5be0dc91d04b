using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// A picture area: the image is drawn as the control's background with the chosen layout.
    /// </summary>
    public class formImage : ctrlMiddleClass
    {
        public formImage()
        {
            InitializeComponent();
            this.Properties = new formImageOutputProperties();
        }

        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.BackgroundImage = this.Properties.Image;
            this.BackgroundImageLayout = ((formImageOutputProperties)this.Properties).Layout;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // formImage
            this.Name = "formImage";
            this.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);
        }
    }
}
