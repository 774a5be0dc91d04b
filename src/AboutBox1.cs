using System.Reflection;
using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// Names the program and its version as the assembly states them.
    /// </summary>
    public class AboutBox1 : Form
    {
        private Label lbProductName;
        private Label lbVersion;
        private Button okButton;

        public AboutBox1()
        {
            InitializeComponent();
            AssemblyName assemblyName = typeof(AboutBox1).Assembly.GetName();
            this.Text = "About " + assemblyName.Name;
            this.lbProductName.Text = assemblyName.Name;
            this.lbVersion.Text = "Version " + assemblyName.Version;
        }

        private void InitializeComponent()
        {
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lbProductName
            this.lbProductName.AutoSize = true;
            this.lbProductName.Location = new System.Drawing.Point(12, 12);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.TabIndex = 0;
            // lbVersion
            this.lbVersion.AutoSize = true;
            this.lbVersion.Location = new System.Drawing.Point(12, 36);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.TabIndex = 1;
            // okButton
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(197, 66);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "&OK";
            // AboutBox1
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(284, 101);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbProductName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
