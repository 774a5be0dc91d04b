/*
 * Builds and parses a Start-AMTIDER command line from a user control with two operation radio
 * buttons and an IDER path box. The constructor checks Power On, so an operation flag appears from
 * the start, and the getter always appends -iderpath from _IDERPath. The setter checks the
 * matching radio button and loads the path. The browse button and tbPath_Leave also update
 * _IDERPath, and each change calls fire_propertiesupdated.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace invoke_AMTGuiEditor.ScriptControls
{
    public class psStartIDER : psScriptControlMiddleClass
    {
        private IContainer components;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private Button btnOpenFileDialog;
        private Label lbIDERPath;
        private TextBox tbPath;
        private OpenFileDialog openFileDialog1;

        private string _IDERPath = "";

        public psStartIDER()
        {
            InitializeComponent();
            // Without this, the getter would emit no -Operation flag until the user picked one.
            radioButton1.Checked = true;
        }

        public override string CommandString
        {
            get
            {
                string sCmdLine = "Start-AMTIDER $ComputerName -Credential $Credential";

                if (radioButton1.Checked)
                {
                    sCmdLine = sCmdLine + " -Operation:PowerOn";
                }

                if (radioButton2.Checked)
                {
                    sCmdLine = sCmdLine + " -Operation:Reset";
                }

                // -iderpath is always appended, even when _IDERPath is empty. A path with a space
                // is quoted so it stays one argument.
                sCmdLine = sCmdLine + " -iderpath:" + PathArgument(_IDERPath);

                return sCmdLine;
            }
            // This setter resets nothing first: with no -Operation flag, the current radio
            // selection stays. Matching is case-sensitive, so -operation:poweron is not
            // recognised.
            set
            {
                _CmdLineToRun = value;
                string sCmdLine = value;

                if (sCmdLine.Contains(@"-Operation:PowerOn"))
                {
                    radioButton1.Checked = true;
                }

                if (sCmdLine.Contains(@"-Operation:Reset"))
                {
                    radioButton2.Checked = true;
                }

                // A null result leaves _IDERPath and tbPath unchanged.
                string path = ReadPathArgument(sCmdLine, " -iderpath:");
                if (path != null)
                {
                    _IDERPath = path;
                    tbPath.Text = _IDERPath;
                }
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            fire_propertiesupdated();
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            fire_propertiesupdated();
        }

        /// <summary>
        /// FileName is cleared so the placeholder name isn't shown. Cancel keeps the old path, but
        /// the update event still fires.
        /// </summary>
        private void btnOpenFileDialog_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "ISOs (*.ISO)|*.ISO|All files (*.*)|*.*";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _IDERPath = openFileDialog1.FileName;
                tbPath.Text = _IDERPath;
            }
            fire_propertiesupdated();
        }

        /// <summary>
        /// tbPath has no TextChanged handler, so typed text reaches _IDERPath and the command only
        /// when focus leaves the box.
        /// </summary>
        private void tbPath_Leave(object sender, EventArgs e)
        {
            _IDERPath = tbPath.Text;
            fire_propertiesupdated();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.btnOpenFileDialog = new System.Windows.Forms.Button();
            this.lbIDERPath = new System.Windows.Forms.Label();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // radioButton1
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 13);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(72, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Power On";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // radioButton2
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(12, 36);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(53, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Reset";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // btnOpenFileDialog
            this.btnOpenFileDialog.Location = new System.Drawing.Point(49, 124);
            this.btnOpenFileDialog.Name = "btnOpenFileDialog";
            this.btnOpenFileDialog.Size = new System.Drawing.Size(101, 23);
            this.btnOpenFileDialog.TabIndex = 12;
            this.btnOpenFileDialog.Text = "Browse";
            this.btnOpenFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenFileDialog.Click += new System.EventHandler(this.btnOpenFileDialog_Click);
            // lbIDERPath
            this.lbIDERPath.AutoSize = true;
            this.lbIDERPath.Location = new System.Drawing.Point(3, 82);
            this.lbIDERPath.Name = "lbIDERPath";
            this.lbIDERPath.Size = new System.Drawing.Size(61, 13);
            this.lbIDERPath.TabIndex = 13;
            this.lbIDERPath.Text = "IDER Path:";
            // tbPath
            this.tbPath.Location = new System.Drawing.Point(3, 98);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(188, 20);
            this.tbPath.TabIndex = 14;
            this.tbPath.Leave += new System.EventHandler(this.tbPath_Leave);
            // openFileDialog1
            this.openFileDialog1.FileName = "openFileDialog1";
            // psStartIDER
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbIDERPath);
            this.Controls.Add(this.tbPath);
            this.Controls.Add(this.btnOpenFileDialog);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Name = "psStartIDER";
            this.Size = new System.Drawing.Size(197, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
