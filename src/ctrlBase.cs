using System;
using System.Drawing;
using System.Windows.Forms;
using invoke_AMTGuiEditor.ScriptControls;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// Base of every control placed on the mock window. It carries the control's properties
    /// object, shows whether the control is selected and reports clicks and updates to Form1.
    /// </summary>
    public abstract class ctrlBase : UserControl
    {
        public delegate void OnSelectionChangedDelegate(ctrlBase sender);
        public event OnSelectionChangedDelegate OnSelectionChanged;

        public delegate void OnUpdatedDelegate(ctrlBase sender);
        public event OnUpdatedDelegate OnUpdated;

        private ctrlProperties _Properties;
        private bool _isSelected = false;

        public ctrlBase()
        {
            this.Click += new EventHandler(ctrlBase_Click);
        }

        public ctrlProperties Properties
        {
            get { return _Properties; }
            set { _Properties = value; }
        }

        /// <summary>
        /// The selected control is framed on the canvas; the others have no border.
        /// </summary>
        public bool isSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                this.BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None;
            }
        }

        public abstract void UpdatePhysicalProperties();

        public abstract psScriptControlBase GetEditor();

        /// <summary>
        /// Shows the colours and font of Properties; the inner parts take them from this control
        /// unless they set their own. Each control adds its text, image and own fields.
        /// </summary>
        public virtual void UpdateProperties(PropertyValueChangedEventArgs e)
        {
            this.ForeColor = Properties.ForeColor;
            this.BackColor = Properties.BackColor;
            this.Font = new Font(this.Font.FontFamily, Properties.Size, Properties.Bold ? FontStyle.Bold : FontStyle.Regular);
        }

        protected void fire_updated()
        {
            if (OnUpdated != null)
            {
                OnUpdated(this);
            }
        }

        /// <summary>
        /// Every inner part, however deep, selects the whole control when clicked.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            HookClick(e.Control);
        }

        private void HookClick(Control ctrl)
        {
            ctrl.Click += new EventHandler(ctrlBase_Click);
            foreach (Control child in ctrl.Controls)
            {
                HookClick(child);
            }
        }

        /// <summary>
        /// Focus lets Form1_KeyDown see that a control on the canvas is active when Delete is
        /// pressed. It is taken after the selection, as marking the control may recreate its
        /// window and lose the focus.
        /// </summary>
        private void ctrlBase_Click(object sender, EventArgs e)
        {
            if (OnSelectionChanged != null)
            {
                OnSelectionChanged(this);
            }
            this.Focus();
        }
    }
}
