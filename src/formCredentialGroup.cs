using System;
using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// Where the played window keeps the credential, with a button to change it.
    /// </summary>
    public class formCredentialGroup : ctrlMiddleClass
    {
        private GroupBox groupBox1;
        private Button btnChange;

        public formCredentialGroup()
        {
            InitializeComponent();
            this.Properties = new formCredentialGroupProperties();
        }

        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.groupBox1.Text = this.Properties.Text;
            this.btnChange.Text = ((formCredentialGroupProperties)this.Properties).ChangeButtonText;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.btnChange);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // btnChange
            this.btnChange.Location = new System.Drawing.Point(6, 19);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(75, 23);
            this.btnChange.TabIndex = 0;
            // formCredentialGroup
            this.Controls.Add(this.groupBox1);
            this.Name = "formCredentialGroup";
            this.Size = new System.Drawing.Size(150, 50);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    [Serializable()]
    public class formCredentialGroupProperties : ctrlPropertiesHideImage
    {
        private string _ChangeButtonText = "";

        public formCredentialGroupProperties() : base(PropertyType.CredentialGroup)
        { }

        public string ChangeButtonText
        {
            get { return _ChangeButtonText; }
            set { _ChangeButtonText = value; }
        }
    }
}
