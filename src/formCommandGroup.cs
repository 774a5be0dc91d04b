using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// The list of vPro commands in the played window.
    /// </summary>
    public class formCommandGroup : ctrlMiddleClass
    {
        private GroupBox groupBox1;
        private ListBox listBox1;

        public formCommandGroup()
        {
            InitializeComponent();
            this.Properties = new ctrlPropertiesHideImage(ctrlProperties.PropertyType.CommandGroup);
        }

        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.groupBox1.Text = this.Properties.Text;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.listBox1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // listBox1
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Name = "listBox1";
            this.listBox1.TabIndex = 0;
            // formCommandGroup
            this.Controls.Add(this.groupBox1);
            this.Name = "formCommandGroup";
            this.Size = new System.Drawing.Size(150, 150);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
