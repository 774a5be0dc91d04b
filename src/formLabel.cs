using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    public class formLabel : ctrlMiddleClass
    {
        private Label label1;

        public formLabel()
        {
            InitializeComponent();
            this.Properties = new LabelProperties();
        }

        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.label1.Text = this.Properties.Text;
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // label1
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // formLabel
            this.Controls.Add(this.label1);
            this.Name = "formLabel";
            this.Size = new System.Drawing.Size(100, 23);
            this.ResumeLayout(false);
        }
    }
}
