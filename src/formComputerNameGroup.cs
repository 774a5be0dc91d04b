using System;
using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// Where the played window asks for the computer name(s), with a check box for TLS.
    /// </summary>
    public class formComputerNameGroup : ctrlMiddleClass
    {
        private GroupBox groupBox1;
        private TextBox tbComputerName;
        private CheckBox cbTLS;

        public formComputerNameGroup()
        {
            InitializeComponent();
            this.Properties = new formComputerNameGroupProperties();
        }

        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.groupBox1.Text = this.Properties.Text;
            this.cbTLS.Text = ((formComputerNameGroupProperties)this.Properties).TLSLabelText;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbComputerName = new System.Windows.Forms.TextBox();
            this.cbTLS = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.cbTLS);
            this.groupBox1.Controls.Add(this.tbComputerName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // tbComputerName
            this.tbComputerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComputerName.Location = new System.Drawing.Point(6, 19);
            this.tbComputerName.Name = "tbComputerName";
            this.tbComputerName.Size = new System.Drawing.Size(138, 20);
            this.tbComputerName.TabIndex = 0;
            // cbTLS
            this.cbTLS.AutoSize = true;
            this.cbTLS.Location = new System.Drawing.Point(6, 45);
            this.cbTLS.Name = "cbTLS";
            this.cbTLS.TabIndex = 1;
            // formComputerNameGroup
            this.Controls.Add(this.groupBox1);
            this.Name = "formComputerNameGroup";
            this.Size = new System.Drawing.Size(150, 70);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    [Serializable()]
    public class formComputerNameGroupProperties : ctrlPropertiesHideImage
    {
        private string _TLSLabelText = "";

        public formComputerNameGroupProperties() : base(PropertyType.ComputerNameGroup)
        { }

        public string TLSLabelText
        {
            get { return _TLSLabelText; }
            set { _TLSLabelText = value; }
        }
    }
}
