using System;
using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// The window's output box, where the played window writes what the commands return.
    /// </summary>
    public class formOutputTextBox : ctrlMiddleClass
    {
        private TextBox textBox1;

        public formOutputTextBox()
        {
            InitializeComponent();
            this.Properties = new OutputProperties();
        }

        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.textBox1.Text = this.Properties.Text;
        }

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // textBox1
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.TabIndex = 0;
            // formOutputTextBox
            this.Controls.Add(this.textBox1);
            this.Name = "formOutputTextBox";
            this.Size = new System.Drawing.Size(200, 100);
            this.ResumeLayout(false);
        }
    }

    [Serializable()]
    public class OutputProperties : ctrlPropertiesHideImage
    {
        public OutputProperties() : base(PropertyType.TextBox)
        { }
    }
}
