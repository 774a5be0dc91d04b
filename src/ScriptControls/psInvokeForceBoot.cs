/*
 * Builds and parses an Invoke-AMTForceBoot PowerShell command line from a WinForms user control.
 * The CommandString getter assembles the command from the operation and device radio buttons, the
 * SOL checkbox and the stored IDER path. The setter takes a command string, resets the controls to
 * defaults, and then turns on the ones whose flags appear in it. Every event handler ends by
 * calling fire_propertiesupdated, so each edit reaches the base class's listeners. The IDER path
 * lives in _IDERPath, which the getter reads; the text box, the browse button and the setter keep
 * that field and tbPath in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace invoke_AMTGuiEditor.ScriptControls
{
    /// <summary>
    /// Radio buttons in groupBox1 pick the operation and those in Device pick the boot device.
    /// WinForms keeps at most one checked per container, so the getter emits at most one flag of
    /// each kind.
    /// </summary>
    public class psInvokeForceBoot : psScriptControlMiddleClass
    {
        private IContainer components;
        private GroupBox groupBox1;
        private RadioButton rbReset;
        private RadioButton rbPowerOn;
        private GroupBox gbDevice;
        private RadioButton rbBIOS;
        private RadioButton rbIDER;
        private RadioButton rbOptical;
        private RadioButton rbPXE;
        private RadioButton rbHD;
        private OpenFileDialog openFileDialog1;
        private Button btnOpenFileDialog;
        private TextBox tbPath;
        private Label lbSOLTermPath;
        private Label lbSOLArgList;
        private TextBox tbSOLArgList;
        private GroupBox gbIDER;

        /// <summary>
        /// This is the path the getter writes after -iderpath. tbPath's text reaches it only
        /// through tbPath_Leave, the browse button or the setter.
        /// </summary>
        private string _IDERPath = "";
        private GroupBox Device;
        private GroupBox groupBox2;
        private GroupBox gbSOL;
        private TextBox tbSolTermPath;
        private TextBox textBox2;
        private TextBox textBox1;
        private string _SOLPath = "";
        private string _SOLArgList = "";
        private CheckBox cbSOL;

        public psInvokeForceBoot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A string from the getter, fed back into the setter, selects the same operation, device
        /// and SOL checkbox.
        /// </summary>
        public override string CommandString
        {
            get
            {
                // No radio button is checked until the setter runs or the user clicks one. A
                // control that was never set therefore yields this prefix with no operation or
                // device flag.
                string sCmdLine = "Invoke-AMTForceBoot $ComputerName -Credential $Credential";

                if (rbPowerOn.Checked)
                {
                    sCmdLine = sCmdLine + " -operation:poweron";
                }

                if (rbReset.Checked)
                {
                    sCmdLine = sCmdLine + " -operation:reset";
                }

                if (rbHD.Checked)
                {
                    sCmdLine = sCmdLine + " -device:harddrive";
                }

                if (rbPXE.Checked)
                {
                    sCmdLine = sCmdLine + " -device:pxe";
                }

                if (rbBIOS.Checked)
                {
                    sCmdLine = sCmdLine + " -device:biossetup";
                }

                if (rbOptical.Checked)
                {
                    sCmdLine = sCmdLine + " -device:optical";
                }

                if (rbIDER.Checked)
                {
                    sCmdLine = sCmdLine + " -device:ider";
                    sCmdLine = Regex.Replace(sCmdLine, @" -iderpath:([^ ]+) .*", " ");
                    // A path with a space is quoted so it stays one argument.
                    sCmdLine = sCmdLine + " -iderpath:" + PathArgument(_IDERPath);
                }

                if (cbSOL.Checked)
                {
                    // The terminal path and argument list go in exactly as the text boxes hold
                    // them. Only the Leave handlers add quotes (telnet becomes "telnet"), so a
                    // value typed without leaving the box stays unquoted.
                    sCmdLine = sCmdLine + " -console:sol";
                    sCmdLine = sCmdLine + " -solterminalpath:" + tbSolTermPath.Text;
                    sCmdLine = sCmdLine + " -solterminalarglist:" + tbSOLArgList.Text;

                }

                return sCmdLine;
            }
            set
            {
                _CmdLineToRun = value;

                // Defaults first: a command with no operation or device flag loads as power on
                // from hard drive, and one without -console:sol loads with SOL off. Radio buttons
                // in one group clear each other, so a later match overrides these.
                rbPowerOn.Checked = true;
                rbHD.Checked = true;
                cbSOL.Checked = false;

                string sCmdLine = value;

                // Matching is by case-sensitive substring, checked in this order, so when a string
                // carries two flags of one group the later check wins: "-operation:poweron
                // -operation:reset" ends on Reset. Each Checked change raises that button's
                // handler, which fires fire_propertiesupdated again.
                if (sCmdLine.Contains("operation:poweron"))
                {
                    rbPowerOn.Checked = true;
                }

                if (sCmdLine.Contains("operation:reset"))
                {
                    rbReset.Checked = true;
                }

                if (sCmdLine.Contains("device:harddrive"))
                {
                    rbHD.Checked = true;
                }

                if (sCmdLine.Contains("device:pxe"))
                {
                    rbPXE.Checked = true;
                }

                if (sCmdLine.Contains("device:biossetup"))
                {
                    rbBIOS.Checked = true;
                }

                if (sCmdLine.Contains("device:optical"))
                {
                    rbOptical.Checked = true;
                }

                if (sCmdLine.Contains(@"device:ider"))
                {
                    rbIDER.Checked = true;

                    // When ReadPathArgument returns null, _IDERPath and tbPath keep their previous
                    // values.
                    string path = ReadPathArgument(sCmdLine, " -iderpath:");
                    if (path != null)
                    {
                        _IDERPath = path;
                        tbPath.Text = _IDERPath;
                    }
                }

                if (sCmdLine.Contains(@"console:sol"))
                {
                    cbSOL.Checked = true;

                    // The pattern only takes a double-quoted value. match.ToString() still
                    // includes the flag, which Replace strips: ` -solterminalpath:"telnet"` gives
                    // "telnet" with its quotes, the same form the Leave handler produces. An
                    // unquoted value doesn't match and leaves the text box unchanged.
                    Match match = Regex.Match(sCmdLine, @" -solterminalpath:(\""[^\""]*\""+)");
                    if (match.Success)
                    {
                        _SOLPath = match.ToString().Replace(@" -solterminalpath:", "");
                        tbSolTermPath.Text = _SOLPath;
                    }

                    match = Regex.Match(sCmdLine, @" -solterminalarglist:(\""[^\""]*\""+)");
                    if(match.Success)
                    {
                        _SOLArgList = match.ToString().Replace(@" -solterminalarglist:", "");
                        tbSolTermPath.Text = _SOLPath;
                    }

                    // This runs whether or not the argument-list match succeeded. An unmatched
                    // list therefore falls back to the last _SOLArgList, which is empty on a new
                    // control and replaces the designer default.
                    tbSOLArgList.Text = _SOLArgList;
                }

            }
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// FileName is cleared so the dialog doesn't open showing the designer's placeholder name.
        /// On Cancel the path stays as it was, but the update event still fires.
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
        /// Every device handler runs on both check and uncheck of its button. IDER's handler
        /// enables gbIDER, and each other device's handler disables it.
        /// </summary>
        private void rbBIOS_CheckedChanged(object sender, EventArgs e)
        {
            gbIDER.Enabled = false;
            fire_propertiesupdated();
        }

        private void rbIDER_CheckedChanged(object sender, EventArgs e)
        {
            gbIDER.Enabled = true;
            fire_propertiesupdated();
        }

        private void rbOptical_CheckedChanged(object sender, EventArgs e)
        {
            gbIDER.Enabled = false;
            fire_propertiesupdated();
        }

        private void rbPXE_CheckedChanged(object sender, EventArgs e)
        {
            gbIDER.Enabled = false;
            fire_propertiesupdated();
        }

        private void rbHD_CheckedChanged(object sender, EventArgs e)
        {
            gbIDER.Enabled = false;
            fire_propertiesupdated();
        }

        private void rbPowerOn_CheckedChanged(object sender, EventArgs e)
        {
            fire_propertiesupdated();
        }

        private void rbReset_CheckedChanged(object sender, EventArgs e)
        {
            fire_propertiesupdated();
        }

        /// <summary>
        /// Edits raise the update event but don't copy into _IDERPath. The copy happens in
        /// tbPath_Leave, so the command string sees typed text only after focus leaves the box.
        /// </summary>
        private void tbPath_TextChanged(object sender, EventArgs e)
        {
            fire_propertiesupdated();
        }

        private void lbSOLArgList_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// gbSOL starts disabled and is usable only while Use SOL is ticked.
        /// </summary>
        private void cbSOL_CheckedChanged(object sender, EventArgs e)
        {
            gbSOL.Enabled = cbSOL.Checked;
            fire_propertiesupdated();
        }

        private void tbSOLArgList_TextChanged(object sender, EventArgs e)
        {
            fire_propertiesupdated();
        }

        /// <summary>
        /// Wraps a non-empty entry in double quotes, adding only a missing end: C:\Tools\term.exe
        /// becomes "C:\Tools\term.exe". A lone " counts as both ends and stays as it is, and empty
        /// text stays empty. The setter's SOL regex only reads quoted values, so this quoting keeps
        /// the round trip working.
        /// </summary>
        private void tbSolTermPath_Leave(object sender, EventArgs e)
        {
            if (tbSolTermPath.Text.Length > 0)
            {
                if (tbSolTermPath.Text[0] != '\"') tbSolTermPath.Text = "\"" + tbSolTermPath.Text;
                if (tbSolTermPath.Text[tbSolTermPath.Text.Length - 1] != '\"') tbSolTermPath.Text = tbSolTermPath.Text + "\"";
            }
            fire_propertiesupdated();

        }

        /// <summary>
        /// Same quoting as tbSolTermPath_Leave, applied to the argument list: -t ANSI becomes "-t
        /// ANSI".
        /// </summary>
        private void tbSOLArgList_Leave(object sender, EventArgs e)
        {
            if (tbSOLArgList.Text.Length > 0)
            {
                if (tbSOLArgList.Text[0] != '\"') tbSOLArgList.Text = "\"" + tbSOLArgList.Text;
                if (tbSOLArgList.Text[tbSOLArgList.Text.Length - 1] != '\"') tbSOLArgList.Text = tbSOLArgList.Text + "\"";
            }
            fire_propertiesupdated();
        }

        /// <summary>
        /// Copies the typed text into the field the getter reads.
        /// </summary>
        private void tbPath_Leave(object sender, EventArgs e)
        {
            _IDERPath = tbPath.Text;
            fire_propertiesupdated();
        }

        private void psInvokeForceBoot_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When disposing from code, this disposes the designer container before the base class
        /// releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Operation radios go in groupBox1, and device radios plus gbIDER (path box and Browse) go
        /// in Device. The SOL text boxes go in gbSOL. gbIDER and gbSOL start disabled, and the SOL
        /// fields start as "telnet" and a preset argument list. The event wiring here connects
        /// every handler above.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tbPath = new System.Windows.Forms.TextBox();
            this.btnOpenFileDialog = new System.Windows.Forms.Button();
            this.gbDevice = new System.Windows.Forms.GroupBox();
            this.rbBIOS = new System.Windows.Forms.RadioButton();
            this.rbIDER = new System.Windows.Forms.RadioButton();
            this.rbOptical = new System.Windows.Forms.RadioButton();
            this.rbPXE = new System.Windows.Forms.RadioButton();
            this.rbHD = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbReset = new System.Windows.Forms.RadioButton();
            this.rbPowerOn = new System.Windows.Forms.RadioButton();
            this.lbSOLTermPath = new System.Windows.Forms.Label();
            this.lbSOLArgList = new System.Windows.Forms.Label();
            this.tbSOLArgList = new System.Windows.Forms.TextBox();
            this.gbIDER = new System.Windows.Forms.GroupBox();
            this.Device = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gbSOL = new System.Windows.Forms.GroupBox();
            this.tbSolTermPath = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.cbSOL = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gbIDER.SuspendLayout();
            this.Device.SuspendLayout();
            this.gbSOL.SuspendLayout();
            this.SuspendLayout();
            // openFileDialog1
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // tbPath
            this.tbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPath.Location = new System.Drawing.Point(9, 19);
            this.tbPath.Name = "tbPath";
            this.tbPath.Size = new System.Drawing.Size(144, 20);
            this.tbPath.TabIndex = 12;
            this.tbPath.TextChanged += new System.EventHandler(this.tbPath_TextChanged);
            this.tbPath.Leave += new System.EventHandler(this.tbPath_Leave);
            // btnOpenFileDialog
            this.btnOpenFileDialog.Location = new System.Drawing.Point(52, 45);
            this.btnOpenFileDialog.Name = "btnOpenFileDialog";
            this.btnOpenFileDialog.Size = new System.Drawing.Size(101, 23);
            this.btnOpenFileDialog.TabIndex = 11;
            this.btnOpenFileDialog.Text = "Browse";
            this.btnOpenFileDialog.UseVisualStyleBackColor = true;
            this.btnOpenFileDialog.Click += new System.EventHandler(this.btnOpenFileDialog_Click);
            // gbDevice
            this.gbDevice.Location = new System.Drawing.Point(96, 2);
            this.gbDevice.Name = "gbDevice";
            this.gbDevice.Size = new System.Drawing.Size(98, 141);
            this.gbDevice.TabIndex = 8;
            this.gbDevice.TabStop = false;
            this.gbDevice.Text = "Device";
            // rbBIOS
            this.rbBIOS.AutoSize = true;
            this.rbBIOS.Location = new System.Drawing.Point(6, 88);
            this.rbBIOS.Name = "rbBIOS";
            this.rbBIOS.Size = new System.Drawing.Size(81, 17);
            this.rbBIOS.TabIndex = 12;
            this.rbBIOS.TabStop = true;
            this.rbBIOS.Text = "BIOS Setup";
            this.rbBIOS.UseVisualStyleBackColor = true;
            this.rbBIOS.CheckedChanged += new System.EventHandler(this.rbBIOS_CheckedChanged);
            // rbIDER
            this.rbIDER.AutoSize = true;
            this.rbIDER.Location = new System.Drawing.Point(6, 111);
            this.rbIDER.Name = "rbIDER";
            this.rbIDER.Size = new System.Drawing.Size(51, 17);
            this.rbIDER.TabIndex = 11;
            this.rbIDER.TabStop = true;
            this.rbIDER.Text = "IDER";
            this.rbIDER.UseVisualStyleBackColor = true;
            this.rbIDER.CheckedChanged += new System.EventHandler(this.rbIDER_CheckedChanged);
            // rbOptical
            this.rbOptical.AutoSize = true;
            this.rbOptical.Location = new System.Drawing.Point(6, 67);
            this.rbOptical.Name = "rbOptical";
            this.rbOptical.Size = new System.Drawing.Size(58, 17);
            this.rbOptical.TabIndex = 10;
            this.rbOptical.TabStop = true;
            this.rbOptical.Text = "Optical";
            this.rbOptical.UseVisualStyleBackColor = true;
            this.rbOptical.CheckedChanged += new System.EventHandler(this.rbOptical_CheckedChanged);
            // rbPXE
            this.rbPXE.AutoSize = true;
            this.rbPXE.Location = new System.Drawing.Point(6, 43);
            this.rbPXE.Name = "rbPXE";
            this.rbPXE.Size = new System.Drawing.Size(46, 17);
            this.rbPXE.TabIndex = 9;
            this.rbPXE.TabStop = true;
            this.rbPXE.Text = "PXE";
            this.rbPXE.UseVisualStyleBackColor = true;
            this.rbPXE.CheckedChanged += new System.EventHandler(this.rbPXE_CheckedChanged);
            // rbHD
            this.rbHD.AutoSize = true;
            this.rbHD.Location = new System.Drawing.Point(6, 19);
            this.rbHD.Name = "rbHD";
            this.rbHD.Size = new System.Drawing.Size(76, 17);
            this.rbHD.TabIndex = 8;
            this.rbHD.TabStop = true;
            this.rbHD.Text = "Hard Drive";
            this.rbHD.UseVisualStyleBackColor = true;
            this.rbHD.CheckedChanged += new System.EventHandler(this.rbHD_CheckedChanged);
            // groupBox1
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rbReset);
            this.groupBox1.Controls.Add(this.rbPowerOn);
            this.groupBox1.Location = new System.Drawing.Point(3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 69);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Operation";
            // rbReset
            this.rbReset.AutoSize = true;
            this.rbReset.Location = new System.Drawing.Point(6, 42);
            this.rbReset.Name = "rbReset";
            this.rbReset.Size = new System.Drawing.Size(53, 17);
            this.rbReset.TabIndex = 1;
            this.rbReset.TabStop = true;
            this.rbReset.Text = "Reset";
            this.rbReset.UseVisualStyleBackColor = true;
            this.rbReset.CheckedChanged += new System.EventHandler(this.rbReset_CheckedChanged);
            // rbPowerOn
            this.rbPowerOn.AutoSize = true;
            this.rbPowerOn.Location = new System.Drawing.Point(6, 19);
            this.rbPowerOn.Name = "rbPowerOn";
            this.rbPowerOn.Size = new System.Drawing.Size(72, 17);
            this.rbPowerOn.TabIndex = 0;
            this.rbPowerOn.TabStop = true;
            this.rbPowerOn.Text = "Power On";
            this.rbPowerOn.UseVisualStyleBackColor = true;
            this.rbPowerOn.CheckedChanged += new System.EventHandler(this.rbPowerOn_CheckedChanged);
            // lbSOLTermPath
            this.lbSOLTermPath.AutoSize = true;
            this.lbSOLTermPath.Location = new System.Drawing.Point(6, 16);
            this.lbSOLTermPath.Name = "lbSOLTermPath";
            this.lbSOLTermPath.Size = new System.Drawing.Size(99, 13);
            this.lbSOLTermPath.TabIndex = 13;
            this.lbSOLTermPath.Text = "SOL Terminal Path:";
            // lbSOLArgList
            this.lbSOLArgList.AutoSize = true;
            this.lbSOLArgList.Location = new System.Drawing.Point(6, 65);
            this.lbSOLArgList.Name = "lbSOLArgList";
            this.lbSOLArgList.Size = new System.Drawing.Size(98, 13);
            this.lbSOLArgList.TabIndex = 14;
            this.lbSOLArgList.Text = "SOL Argument List:";
            this.lbSOLArgList.Click += new System.EventHandler(this.lbSOLArgList_Click);
            // tbSOLArgList
            this.tbSOLArgList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSOLArgList.Location = new System.Drawing.Point(6, 81);
            this.tbSOLArgList.Name = "tbSOLArgList";
            this.tbSOLArgList.Size = new System.Drawing.Size(176, 20);
            this.tbSOLArgList.TabIndex = 15;
            this.tbSOLArgList.Text = "\"-t ANSI 127.0.0.1 %Port\"";
            this.tbSOLArgList.Leave += new System.EventHandler(this.tbSOLArgList_Leave);
            // gbIDER
            this.gbIDER.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbIDER.Controls.Add(this.btnOpenFileDialog);
            this.gbIDER.Controls.Add(this.tbPath);
            this.gbIDER.Enabled = false;
            this.gbIDER.Location = new System.Drawing.Point(29, 134);
            this.gbIDER.Name = "gbIDER";
            this.gbIDER.Size = new System.Drawing.Size(159, 81);
            this.gbIDER.TabIndex = 16;
            this.gbIDER.TabStop = false;
            this.gbIDER.Text = "IDER Path";
            // Device
            this.Device.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Device.Controls.Add(this.rbBIOS);
            this.Device.Controls.Add(this.rbIDER);
            this.Device.Controls.Add(this.rbOptical);
            this.Device.Controls.Add(this.rbPXE);
            this.Device.Controls.Add(this.gbIDER);
            this.Device.Controls.Add(this.rbHD);
            this.Device.Location = new System.Drawing.Point(3, 72);
            this.Device.Name = "Device";
            this.Device.Size = new System.Drawing.Size(194, 221);
            this.Device.TabIndex = 8;
            this.Device.TabStop = false;
            this.Device.Text = "Device";
            // groupBox2
            this.groupBox2.Location = new System.Drawing.Point(18, 301);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // gbSOL
            this.gbSOL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSOL.Controls.Add(this.tbSolTermPath);
            this.gbSOL.Controls.Add(this.lbSOLTermPath);
            this.gbSOL.Controls.Add(this.lbSOLArgList);
            this.gbSOL.Controls.Add(this.tbSOLArgList);
            this.gbSOL.Enabled = false;
            this.gbSOL.Location = new System.Drawing.Point(9, 321);
            this.gbSOL.Name = "gbSOL";
            this.gbSOL.Size = new System.Drawing.Size(191, 107);
            this.gbSOL.TabIndex = 17;
            this.gbSOL.TabStop = false;
            this.gbSOL.Text = "SOL Options";
            // tbSolTermPath
            this.tbSolTermPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSolTermPath.Location = new System.Drawing.Point(6, 32);
            this.tbSolTermPath.Name = "tbSolTermPath";
            this.tbSolTermPath.Size = new System.Drawing.Size(176, 20);
            this.tbSolTermPath.TabIndex = 16;
            this.tbSolTermPath.Text = "\"telnet\"";
            this.tbSolTermPath.Leave += new System.EventHandler(this.tbSolTermPath_Leave);
            // textBox2
            this.textBox2.Location = new System.Drawing.Point(6, 32);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(176, 20);
            this.textBox2.TabIndex = 16;
            // textBox1
            this.textBox1.Location = new System.Drawing.Point(6, 81);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(185, 20);
            this.textBox1.TabIndex = 15;
            // cbSOL
            this.cbSOL.AutoSize = true;
            this.cbSOL.Location = new System.Drawing.Point(9, 299);
            this.cbSOL.Name = "cbSOL";
            this.cbSOL.Size = new System.Drawing.Size(69, 17);
            this.cbSOL.TabIndex = 18;
            this.cbSOL.Text = "Use SOL";
            this.cbSOL.UseVisualStyleBackColor = true;
            this.cbSOL.CheckedChanged += new System.EventHandler(this.cbSOL_CheckedChanged);
            // psInvokeForceBoot
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.cbSOL);
            this.Controls.Add(this.Device);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbSOL);
            this.Name = "psInvokeForceBoot";
            this.Size = new System.Drawing.Size(206, 435);
            this.Load += new System.EventHandler(this.psInvokeForceBoot_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbIDER.ResumeLayout(false);
            this.gbIDER.PerformLayout();
            this.Device.ResumeLayout(false);
            this.Device.PerformLayout();
            this.gbSOL.ResumeLayout(false);
            this.gbSOL.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }
}
