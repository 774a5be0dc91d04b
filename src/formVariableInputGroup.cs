using System;
using System.Windows.Forms;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// An input box in the played window for one variable of the layout. The group owns an entry
    /// of the shared variableManager and keeps it in step with its properties.
    /// </summary>
    public class formVariableInputGroup : ctrlMiddleClass
    {
        private GroupBox groupBox1;
        private TextBox tbValue;
        private variableCtrl _variable = new variableCtrl();

        /// <summary>
        /// Takes the first name Variable1, Variable2, ... that the manager does not hold yet.
        /// </summary>
        public formVariableInputGroup(variableManager variableManager)
        {
            InitializeComponent();
            this.Properties = new formVariableInputGroupProperties();

            int number = 1;
            while (variableManager.Variables.Exists(v => v.VariableName == "Variable" + number))
            {
                number++;
            }
            _variable.VariableName = "Variable" + number;
            variableManager.Variables.Add(_variable);
            ((formVariableInputGroupProperties)this.Properties).VariableName = _variable.VariableName;
        }

        public string VariableName
        {
            get { return ((formVariableInputGroupProperties)this.Properties).VariableName; }
        }

        public string VariableValue
        {
            get { return ((formVariableInputGroupProperties)this.Properties).VariableValue; }
        }

        /// <summary>
        /// Also renames the manager's entry, so that after a load it holds the saved name.
        /// </summary>
        public override void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            base.UpdateProperties(e);
            this.groupBox1.Text = this.Properties.Text;
            this.tbValue.Text = VariableValue;
            _variable.VariableName = VariableName;
            _variable.VariableValue = VariableValue;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.tbValue);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // tbValue
            this.tbValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbValue.Location = new System.Drawing.Point(6, 19);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new System.Drawing.Size(138, 20);
            this.tbValue.TabIndex = 0;
            // formVariableInputGroup
            this.Controls.Add(this.groupBox1);
            this.Name = "formVariableInputGroup";
            this.Size = new System.Drawing.Size(150, 50);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    [Serializable()]
    public class formVariableInputGroupProperties : VariableProperties
    {
        public formVariableInputGroupProperties()
        {
            propertyType = PropertyType.VariableInputGroup;
        }
    }
}
