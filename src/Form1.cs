/*
 * Drives a form designer. Items in the lvCommands palette are dragged onto pnlForm, where DragDrop
 * builds a ctrlBase subclass from the item's Tag string, centres it on the drop point and hooks
 * its selection and update events. The property grid shows the selected control's Properties and
 * keeps the control itself in its Tag; when nothing is selected it shows formProperties instead.
 * Edits flow back through UpdateProperties and UpdatePhysicalProperties. Save, Open and Play share
 * one serializer that writes or reads a List<ctrlProperties>, and when saved its first entry is
 * formProperties.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Reflection;
using System.Diagnostics;

namespace invoke_AMTGuiEditor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Kept across openings of the Edit Variables dialog; editVariablesToolStripMenuItem_Click
        /// replaces it only when it is null or already disposed, and hooks VariableDeleted on each
        /// new instance.
        /// </summary>
        private formEditVariables frmEditVariables;
        // Built once and shared by save, play and open: the framework does not cache a serializer
        // with extra types, and each new one generates an assembly that is never freed.
        private static XmlSerializer layoutSerializer;

        /// <summary>
        /// The serializer for a saved layout. Any ctrlProperties subclass that can appear in the
        /// saved list has to be listed here, or XmlSerializer throws InvalidOperationException when
        /// it meets it.
        /// </summary>
        private static XmlSerializer LayoutSerializer()
        {
            if (layoutSerializer == null)
            {
                layoutSerializer = new XmlSerializer(typeof(List<ctrlProperties>), new Type[] { 
                    typeof(System.Drawing.Bitmap) ,
                    typeof(OutputProperties),
                    typeof(formVProButtonOutputProperties),
                    typeof(formGenericButtonOutputProperties),
                    typeof(LabelProperties),
                    typeof(formProperties),
                    typeof(formImageOutputProperties),
                    typeof(ctrlPropertiesHideImage),
                    typeof(formVariableInputGroupProperties),
                    typeof(VariableProperties),
                    typeof(formComputerNameGroupProperties),
                    typeof(formCredentialGroupProperties)
                });
            }
            return layoutSerializer;
        }

        /// <summary>
        /// InitializeComponent has to run first, because it creates pnlForm and every other control
        /// that the rest of the class reaches through fields.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // Links the preview panel to the form-level properties object created by the field
            // initialiser.
            this.pnlForm.Tag = formProperties;
        }

        /// <summary>
        /// Handler for a control's OnSelectionChanged event. It walks every control on pnlForm and
        /// marks only item as selected. For that control it binds its Properties to the grid,
        /// stores the control in the grid's Tag so propertyGrid1_PropertyValueChanged can find it,
        /// raises it to the front and rebuilds the editor pane. If item is not on pnlForm, every
        /// control ends up unselected and the grid keeps its previous object.
        /// </summary>
        private void item_OnSelectionChanged(ctrlBase item)
        {
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                if (ctrl == item)
                {
                    ctrl.isSelected = true;
                    this.propertyGrid1.SelectedObject = ctrl.Properties;
                    this.propertyGrid1.Tag = ctrl;

                    ctrl.BringToFront();                            
                    // The pane holds at most one editor, so the old one is removed first; when
                    // GetEditor returns null the pane is left empty.
                    this.pnlPsScriptEdit.Controls.Clear();
                    Control editor = ctrl.GetEditor();
                    if (editor != null)
                    {
                        this.pnlPsScriptEdit.Controls.Add(editor);
                        editor.Dock = System.Windows.Forms.DockStyle.Fill;
                        // Runs only when an editor was produced, so a control without an editor is
                        // not re-laid out here.
                        ctrl.UpdatePhysicalProperties();
                    }
                }
                else
                {
                    ctrl.isSelected = false;
                }
            }
        }

        /// <summary>
        /// Clicking empty space on the preview clears every selection and switches the grid to the
        /// form-level properties; the null Tag sends later grid edits to the form branch of
        /// propertyGrid1_PropertyValueChanged.
        /// </summary>
        private void pnlForm_Click(object sender, EventArgs e)
        {                    
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                ctrl.isSelected = false;
            }
            this.propertyGrid1.SelectedObject = formProperties;
            this.propertyGrid1.Tag = null;
            this.pnlPsScriptEdit.Controls.Clear();
        }

        /// <summary>
        /// Handler for OnUpdated, also called directly right after a drop. It marks only item as
        /// selected, binds its Properties to the grid with the control in the Tag, and calls
        /// Refresh so the grid re-reads the values.
        /// </summary>
        private void item_OnUpdate(ctrlBase item)
        {                   
            // Clearing first means that if item is not among pnlForm's controls, the grid ends up
            // empty with no Tag instead of keeping the previous object.
            this.propertyGrid1.SelectedObject = null;
            this.propertyGrid1.Tag = null;
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                if (ctrl == item)
                {
                    ctrl.isSelected = true;

                    this.propertyGrid1.SelectedObject = ctrl.Properties;
                    this.propertyGrid1.Tag = ctrl;
                    this.propertyGrid1.Refresh();
                }
                else
                {
                    ctrl.isSelected = false;
                }
            }
        }

        /// <summary>
        /// Routes grid edits. A non-null Tag means a placed control is being edited. Otherwise the
        /// edit applies to the preview only when the grid is showing the current formProperties
        /// object, and any other selection is ignored.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (this.propertyGrid1.Tag != null)
            {
                ctrlBase ctrl = (ctrlBase)this.propertyGrid1.Tag;
                // The editor pane is rebuilt from GetEditor for the edited control before the
                // change is passed on.
                this.pnlPsScriptEdit.Controls.Clear();
                Control editor = ctrl.GetEditor();
                if (editor != null)
                {
                    this.pnlPsScriptEdit.Controls.Add(editor);
                    editor.Dock = System.Windows.Forms.DockStyle.Fill;
                }

                // The grid has already written the new value into ctrl.Properties;
                // UpdateProperties receives the change event, and UpdatePhysicalProperties follows
                // it.
                ctrl.UpdateProperties(e);
                ctrl.UpdatePhysicalProperties();                
            }
            else if (formProperties == this.propertyGrid1.SelectedObject)
            {
                UpdateFormProperties();
            }
        }

        /// <summary>
        /// Pushes formProperties onto the preview: title text, background colour, the size of
        /// pnlFormHolder and the visibility of the sample menu. Called on load, on resize, after
        /// opening or resetting a layout, and after a form-level grid edit.
        /// </summary>
        private void UpdateFormProperties()
        {
            this.lbFormTitle.Text = this.formProperties.Text;
            this.pnlForm.BackColor = this.formProperties.BackColor;

            this.pnlFormHolder.Width = this.formProperties.Width;
            this.pnlFormHolder.Height = this.formProperties.Height;

            // Centres the holder horizontally in the left pane. Example: a pane width of 562 and a
            // form width of 420 give Left = 71; a form width of 700 gives -69, which is clamped to
            // 0 so the top-left corner stays inside the scrollable pane.
            this.pnlFormHolder.Left = (this.splitContainer2.Panel1.Width - this.pnlFormHolder.Width) / 2;
            if (this.pnlFormHolder.Left < 0) { this.pnlFormHolder.Left = 0; }

            // Same centring vertically, with integer division: (569 - 224) / 2 gives 172, not
            // 172.5.
            this.pnlFormHolder.Top = (this.splitContainer2.Panel1.Height - this.pnlFormHolder.Height) / 2;
            if (this.pnlFormHolder.Top < 0) { this.pnlFormHolder.Top = 0; }

            this.exampleMenu.Visible = this.formProperties.MenuVisible;
        }

        /// <summary>
        /// Starts a drag carrying the palette item's Tag string, such as "GenericButton";
        /// pnlForm_DragDrop reads it back as a String.
        /// </summary>
        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem item = (ListViewItem)e.Item;            
            DoDragDrop(item.Tag, DragDropEffects.All);            
        }

        /// <summary>
        /// Builds a control from the dropped Tag string. Matching is on the upper-cased Tag, so
        /// each case label must equal a palette item's Tag in capitals; for example "Credential
        /// Input" becomes "CREDENTIAL INPUT". An unknown string creates nothing. Each branch
        /// centres the new control on the drop point, copies its size and position into its
        /// Properties, wires its events and selects it.
        /// </summary>
        private void pnlForm_DragDrop(object sender, DragEventArgs e)
        {
            // The editor pane is cleared even when the drop creates nothing, for example when a
            // second single-instance control is refused.
            this.pnlPsScriptEdit.Controls.Clear();            
            String controlName = (String)e.Data.GetData(typeof(System.String));
            // GetData yields null when the drag data has no string format, and such drops are
            // ignored.
            if (controlName == null) { return; }
            switch (controlName.ToUpper())
            {
                case "VPROBUTTON":
                    {
                        formVProButton formVProButton = new formVProButton();

                        // e.X and e.Y are screen coordinates, and PointToClient converts them to
                        // pnlForm's space. Example: a 100x30 control dropped at client point (120,
                        // 80) gets Left 70 and Top 65; dropped at (20, 5) it gets -30 and -10,
                        // which are clamped to 0 and 0.
                        Point p = new Point(e.X, e.Y);
                        Point cp = this.pnlForm.PointToClient(p);

                        formVProButton.Left = cp.X - (formVProButton.Width / 2);
                        formVProButton.Top = cp.Y - (formVProButton.Height / 2);

                        formVProButton.Left = formVProButton.Left < 0 ? 0 : formVProButton.Left;
                        formVProButton.Top = formVProButton.Top < 0 ? 0 : formVProButton.Top;

                        // Default command name shown on a freshly dropped vPro button.
                        formVProButton.Properties.Text = "Get_AMTFirmwareVersion";

                        // Properties is what gets saved and shown in the grid, so it is filled
                        // from the control's actual size and clamped location before
                        // UpdateProperties(null) runs; null stands in for the grid change event
                        // that exists only on edits.
                        formVProButton.Properties.Width = formVProButton.Width;
                        formVProButton.Properties.Height = formVProButton.Height;

                        formVProButton.Properties.X = formVProButton.Location.X;
                        formVProButton.Properties.Y = formVProButton.Location.Y;
                        formVProButton.UpdateProperties(null);

                        // The handlers are attached after setup, so nothing raised during the
                        // setup above reaches them.
                        formVProButton.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                        formVProButton.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                        // The control is marked selected before it is added; item_OnUpdate then
                        // unselects every other control and binds the grid to this one.
                        formVProButton.isSelected = true;
                        this.pnlForm.Controls.Add(formVProButton);
                        item_OnUpdate(formVProButton);
                        // Focus places the new control inside pnlFormHolder, which Form1_KeyDown
                        // checks before a Delete key removes selected controls.
                        formVProButton.Focus();
                        formVProButton.Refresh();
                        break;
                    }
                // Same steps as the vPro button, with "New Button" as the starting text.
                case "GENERICBUTTON":
                    {
                        formGenericButton formGenericButton = new formGenericButton();

                        Point p = new Point(e.X, e.Y);
                        Point cp = this.pnlForm.PointToClient(p);

                        formGenericButton.Left = cp.X - (formGenericButton.Width / 2);
                        formGenericButton.Top = cp.Y - (formGenericButton.Height / 2);

                        formGenericButton.Left = formGenericButton.Left < 0 ? 0 : formGenericButton.Left;
                        formGenericButton.Top = formGenericButton.Top < 0 ? 0 : formGenericButton.Top;

                        formGenericButton.Properties.Text = "New Button";

                        formGenericButton.Properties.Width = formGenericButton.Width;
                        formGenericButton.Properties.Height = formGenericButton.Height;

                        formGenericButton.Properties.X = formGenericButton.Location.X;
                        formGenericButton.Properties.Y = formGenericButton.Location.Y;
                        formGenericButton.UpdateProperties(null);

                        formGenericButton.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                        formGenericButton.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                        formGenericButton.isSelected = true;
                        this.pnlForm.Controls.Add(formGenericButton);
                        item_OnUpdate(formGenericButton);
                        formGenericButton.Focus();
                        formGenericButton.Refresh();
                        break;
                    }
                // Same steps as the other controls, except that no text is set for an image.
                case "IMAGE":
                    {
                        formImage formImage = new formImage();

                        Point p = new Point(e.X, e.Y);
                        Point cp = this.pnlForm.PointToClient(p);

                        formImage.Left = cp.X - (formImage.Width / 2);
                        formImage.Top = cp.Y - (formImage.Height / 2);

                        formImage.Left = formImage.Left < 0 ? 0 : formImage.Left;
                        formImage.Top = formImage.Top < 0 ? 0 : formImage.Top;

                        formImage.Properties.Width = formImage.Width;
                        formImage.Properties.Height = formImage.Height;

                        formImage.Properties.X = formImage.Location.X;
                        formImage.Properties.Y = formImage.Location.Y;
                        formImage.UpdateProperties(null);

                        formImage.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                        formImage.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                        formImage.isSelected = true;
                        this.pnlForm.Controls.Add(formImage);
                        item_OnUpdate(formImage);
                        formImage.Focus();
                        formImage.Refresh();
                        break;
                    }
                // Same steps, with "New Label" as the starting text.
                case "LABEL":
                    {
                        formLabel formLabel = new formLabel();

                        Point p = new Point(e.X, e.Y);
                        Point cp = this.pnlForm.PointToClient(p);

                        formLabel.Left = cp.X - (formLabel.Width / 2);
                        formLabel.Top = cp.Y - (formLabel.Height / 2);

                        formLabel.Left = formLabel.Left < 0 ? 0 : formLabel.Left;
                        formLabel.Top = formLabel.Top < 0 ? 0 : formLabel.Top;

                        formLabel.Properties.Text = "New Label";

                        formLabel.Properties.Width = formLabel.Width;
                        formLabel.Properties.Height = formLabel.Height;

                        formLabel.Properties.X = formLabel.Location.X;
                        formLabel.Properties.Y = formLabel.Location.Y;
                        formLabel.UpdateProperties(null);

                        formLabel.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                        formLabel.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                        formLabel.isSelected = true;
                        this.pnlForm.Controls.Add(formLabel);
                        item_OnUpdate(formLabel);
                        formLabel.Focus();
                        formLabel.Refresh();
                        break;
                    }
                // The variable group is built with the shared variableManager, and its
                // Properties.Text starts as the variable name the control reports.
                case "VARIABLEINPUTGROUP":
                    {
                        formVariableInputGroup formVariableInputGroup = new formVariableInputGroup(this.variableManager);

                        Point p = new Point(e.X, e.Y);
                        Point cp = this.pnlForm.PointToClient(p);

                        formVariableInputGroup.Left = cp.X - (formVariableInputGroup.Width / 2);
                        formVariableInputGroup.Top = cp.Y - (formVariableInputGroup.Height / 2);

                        formVariableInputGroup.Left = formVariableInputGroup.Left < 0 ? 0 : formVariableInputGroup.Left;
                        formVariableInputGroup.Top = formVariableInputGroup.Top < 0 ? 0 : formVariableInputGroup.Top;

                        formVariableInputGroup.Properties.Text = formVariableInputGroup.VariableName;

                        formVariableInputGroup.Properties.Width = formVariableInputGroup.Width;
                        formVariableInputGroup.Properties.Height = formVariableInputGroup.Height;

                        formVariableInputGroup.Properties.X = formVariableInputGroup.Location.X;
                        formVariableInputGroup.Properties.Y = formVariableInputGroup.Location.Y;
                        formVariableInputGroup.UpdateProperties(null);

                        formVariableInputGroup.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                        formVariableInputGroup.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                        formVariableInputGroup.isSelected = true;
                        this.pnlForm.Controls.Add(formVariableInputGroup);
                        item_OnUpdate(formVariableInputGroup);
                        formVariableInputGroup.Focus();
                        formVariableInputGroup.Refresh();
                        break;
                    }
                // Only one output window may exist. The scan looks for any control whose
                // propertyType is TextBox, the type that this branch and LoadFromFile both use for
                // formOutputTextBox; if one is found an error is shown and nothing is created.
                case "OUTPUT WINDOW":
                    {                        
                        bool found = false;
                        foreach (ctrlBase ctrl in this.pnlForm.Controls)
                        {
                            if (ctrl.Properties.propertyType == ctrlProperties.PropertyType.TextBox)                            
                            {
                                found = true;
                            }
                        }
                        if (found)
                        {
                            MessageBox.Show("Output Window already present", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            formOutputTextBox formOutputTextBox = new formOutputTextBox();
                                                        
                            Point p = new Point(e.X, e.Y);
                            Point cp = this.pnlForm.PointToClient(p);

                            formOutputTextBox.Left = cp.X - (formOutputTextBox.Width / 2);
                            formOutputTextBox.Top = cp.Y - (formOutputTextBox.Height / 2);

                            formOutputTextBox.Left = formOutputTextBox.Left < 0 ? 0 : formOutputTextBox.Left;
                            formOutputTextBox.Top = formOutputTextBox.Top < 0 ? 0 : formOutputTextBox.Top; 

                            formOutputTextBox.Properties.Width = formOutputTextBox.Width;
                            formOutputTextBox.Properties.Height = formOutputTextBox.Height;

                            formOutputTextBox.Properties.X = formOutputTextBox.Location.X;
                            formOutputTextBox.Properties.Y = formOutputTextBox.Location.Y;
                            formOutputTextBox.UpdateProperties(null);

                            formOutputTextBox.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formOutputTextBox.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formOutputTextBox.isSelected = true;
                            this.pnlForm.Controls.Add(formOutputTextBox);
                            item_OnUpdate(formOutputTextBox);
                            formOutputTextBox.Focus();
                            formOutputTextBox.Refresh();
                        }                        
                        break;
                    }
                // Single instance as well, detected by the ComputerNameGroup property type.
                // Besides the caption, TLSLabelText is set through a cast to
                // formComputerNameGroupProperties, which relies on this control's Properties being
                // of that type.
                case "COMPUTERNAME INPUT":
                    {                        
                        bool found = false;
                        foreach (ctrlBase ctrl in this.pnlForm.Controls)
                        {
                            if (ctrl.Properties.propertyType == ctrlProperties.PropertyType.ComputerNameGroup)
                            {
                                found = true;
                            }
                        }
                        if (found)
                        {
                            MessageBox.Show("Computer name group already present", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            formComputerNameGroup formComputerNameGroup = new formComputerNameGroup();

                            Point p = new Point(e.X, e.Y);
                            Point cp = this.pnlForm.PointToClient(p);

                            formComputerNameGroup.Left = cp.X - (formComputerNameGroup.Width / 2);
                            formComputerNameGroup.Top = cp.Y - (formComputerNameGroup.Height / 2);

                            formComputerNameGroup.Left = formComputerNameGroup.Left < 0 ? 0 : formComputerNameGroup.Left;
                            formComputerNameGroup.Top = formComputerNameGroup.Top < 0 ? 0 : formComputerNameGroup.Top; 

                            formComputerNameGroup.Properties.Text = "Client(s)";
                            ((formComputerNameGroupProperties)formComputerNameGroup.Properties).TLSLabelText = "TLS";
                            
                            formComputerNameGroup.Properties.Width = formComputerNameGroup.Width;
                            formComputerNameGroup.Properties.Height = formComputerNameGroup.Height;

                            formComputerNameGroup.Properties.X = formComputerNameGroup.Location.X;
                            formComputerNameGroup.Properties.Y = formComputerNameGroup.Location.Y;
                            formComputerNameGroup.UpdateProperties(null);

                            formComputerNameGroup.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formComputerNameGroup.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formComputerNameGroup.isSelected = true;
                            this.pnlForm.Controls.Add(formComputerNameGroup);
                            item_OnUpdate(formComputerNameGroup);
                            formComputerNameGroup.Focus();
                            formComputerNameGroup.Refresh();
                        }
                        break;
                    }
                // Single instance, detected by the CredentialGroup property type; ChangeButtonText
                // is set through a cast to formCredentialGroupProperties.
                case "CREDENTIAL INPUT":
                    {
                        bool found = false;
                        foreach (ctrlBase ctrl in this.pnlForm.Controls)
                        {
                            if (ctrl.Properties.propertyType == ctrlProperties.PropertyType.CredentialGroup)
                            {
                                found = true;
                            }
                        }
                        if (found)
                        {
                            MessageBox.Show("Credential group already present", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            formCredentialGroup formCredentialGroup = new formCredentialGroup();

                            Point p = new Point(e.X, e.Y);
                            Point cp = this.pnlForm.PointToClient(p);

                            formCredentialGroup.Left = cp.X - (formCredentialGroup.Width / 2);
                            formCredentialGroup.Top = cp.Y - (formCredentialGroup.Height / 2);

                            formCredentialGroup.Left = formCredentialGroup.Left < 0 ? 0 : formCredentialGroup.Left;
                            formCredentialGroup.Top = formCredentialGroup.Top < 0 ? 0 : formCredentialGroup.Top; 

                            formCredentialGroup.Properties.Text = "Credential";
                            ((formCredentialGroupProperties)formCredentialGroup.Properties).ChangeButtonText = "Change";

                            formCredentialGroup.Properties.Width = formCredentialGroup.Width;
                            formCredentialGroup.Properties.Height = formCredentialGroup.Height;

                            formCredentialGroup.Properties.X = formCredentialGroup.Location.X;
                            formCredentialGroup.Properties.Y = formCredentialGroup.Location.Y;
                            formCredentialGroup.UpdateProperties(null);

                            formCredentialGroup.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formCredentialGroup.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formCredentialGroup.isSelected = true;
                            this.pnlForm.Controls.Add(formCredentialGroup);
                            item_OnUpdate(formCredentialGroup);
                            formCredentialGroup.Focus();
                            formCredentialGroup.Refresh();
                        }
                        break;
                    }
                // Single instance, detected by the CommandGroup property type, with "Commands" as
                // its caption.
                case "COMMAND LIST":
                    {
                        bool found = false;
                        foreach (ctrlBase ctrl in this.pnlForm.Controls)
                        {
                            if (ctrl.Properties.propertyType == ctrlProperties.PropertyType.CommandGroup)
                            {
                                found = true;
                            }
                        }
                        if (found)
                        {
                            MessageBox.Show("Command group already present", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            formCommandGroup formCommandGroup = new formCommandGroup();

                            Point p = new Point(e.X, e.Y);
                            Point cp = this.pnlForm.PointToClient(p);

                            formCommandGroup.Left = cp.X - (formCommandGroup.Width / 2);
                            formCommandGroup.Top = cp.Y - (formCommandGroup.Height / 2);

                            formCommandGroup.Left = formCommandGroup.Left < 0 ? 0 : formCommandGroup.Left;
                            formCommandGroup.Top = formCommandGroup.Top < 0 ? 0 : formCommandGroup.Top; 

                            formCommandGroup.Properties.Text = "Commands";
                            formCommandGroup.Properties.Width = formCommandGroup.Width;
                            formCommandGroup.Properties.Height = formCommandGroup.Height;
                            formCommandGroup.Properties.X = formCommandGroup.Location.X;
                            formCommandGroup.Properties.Y = formCommandGroup.Location.Y;
                            formCommandGroup.UpdateProperties(null);

                            formCommandGroup.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formCommandGroup.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formCommandGroup.isSelected = true;
                            this.pnlForm.Controls.Add(formCommandGroup);
                            item_OnUpdate(formCommandGroup);
                            formCommandGroup.Focus();
                            formCommandGroup.Refresh();
                        }
                        break;
                    }
            }           
        }        

        /// <summary>
        /// Accepts every drag as a copy, whatever it carries; the filtering happens in
        /// pnlForm_DragDrop.
        /// </summary>
        private void pnlForm_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Writes the layout as XML through LayoutSerializer. The list starts with formProperties,
        /// followed by each placed control's Properties in pnlForm.Controls order. Each variable
        /// group adds an extra variableCtrl entry, and every variable in variableManager whose
        /// value is not "" is appended after. FileMode.Create truncates an existing file. Used by
        /// Save, Save As and Play.
        /// </summary>
        private void SaveToFile(string filename)        
        {
            this.Focus();

            List<ctrlProperties> saveList = new List<ctrlProperties>();
            saveList.Add(this.formProperties);
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                saveList.Add(ctrl.Properties);

                if (ctrl.Properties.propertyType == ctrlProperties.PropertyType.VariableInputGroup)
                {
                    // A fresh variableCtrl is filled from the group, so its Properties entry
                    // records the group's current name and value next to the group's own entry.
                    variableCtrl vc = new variableCtrl();
                    vc.VariableName = ((formVariableInputGroup)ctrl).VariableName;
                    vc.VariableValue = ((formVariableInputGroup)ctrl).VariableValue;
                    saveList.Add(vc.Properties);
                }
            }

            foreach (ctrlBase ctrl in variableManager.Variables)
            {
                // Variables whose value is exactly "" are skipped, while a null value differs from
                // "" and is kept; the cast expects every entry in Variables to be a variableCtrl.
                if (((variableCtrl)ctrl).VariableValue != "")
                {
                    saveList.Add(ctrl.Properties);
                }
            }
                        
            using (System.IO.FileStream fsOut = new System.IO.FileStream(filename, System.IO.FileMode.Create))
            {
                XmlSerializer serializer = LayoutSerializer();

                // Nothing here catches a serialization exception, so it reaches the caller and the
                // file may be left empty or partly written.
                serializer.Serialize(fsOut, saveList);
                fsOut.Close();
            }
        }

        /// <summary>
        /// Saves over the last opened or saved path. An empty string means no path is recorded, and
        /// then Save As asks for one.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {                        
            if (_currentlyLoadedFilename != "")
            {
                SaveToFile(_currentlyLoadedFilename);
            }
            else
            {
                saveAsToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Asks for a path, saves there and records it so later Save calls reuse it; the Save menu
        /// item then shows that path. Cancelling the dialog changes nothing.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {                        
            saveFileDialog1.Filter = "XML (*.XML)|*.XML|All files (*.*)|*.*";
            saveFileDialog1.FileName = "";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveToFile(saveFileDialog1.FileName);
                _currentlyLoadedFilename = saveFileDialog1.FileName;
                this.saveToolStripMenuItem.Text = "&Save " + _currentlyLoadedFilename;
            }
        }

        /// <summary>
        /// Answering Yes saves first, through Save As when no path is recorded; cancelling that
        /// Save As does not stop the open dialog that follows.
        /// </summary>
        private void loadToolStripMenuItem_Click(object sender, EventArgs e)        
        {
            if (MessageBox.Show("Do you want to save changes?", "Intel vPro Powershell Module GUI Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                saveToolStripMenuItem_Click(null, null);
            }

            openFileDialog1.Filter = "XML (*.XML)|*.XML|All files (*.*)|*.*";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // LoadFromFile returns no result, so the path and menu text are updated whenever
                // the dialog returns OK.
                LoadFromFile(openFileDialog1.FileName);
                _currentlyLoadedFilename = openFileDialog1.FileName;
                this.saveToolStripMenuItem.Text = "&Save " + _currentlyLoadedFilename;
            }
        }

        /// <summary>
        /// Rebuilds the preview from a saved XML layout. After deserialising, it clears the editor
        /// pane and pnlForm, then turns each entry into the control matching its propertyType,
        /// hands that control the loaded Properties object and wires its events. A Form entry
        /// replaces formProperties, and any type without a case is skipped.
        /// </summary>
        private void LoadFromFile(string filename)
        {            
            // The stream is opened outside the try, so a missing or locked file throws from here
            // to the caller instead of producing the Invalid file message.
            System.IO.FileStream myFileStream = new System.IO.FileStream(filename, System.IO.FileMode.Open);            
            XmlSerializer mySerializer = LayoutSerializer();
            
            // If Deserialize fails, the previous layout stays untouched; if building a control
            // fails, the controls already added stay on pnlForm.
            bool status = true;
            try
            {
                // Call the Deserialize method and cast to the object type.
                List<ctrlProperties> ctrlList = (List<ctrlProperties>)mySerializer.Deserialize(myFileStream);
                myFileStream.Close();

                this.pnlPsScriptEdit.Controls.Clear();
                this.pnlForm.Controls.Clear();

                // Entries are handled in file order, so controls join pnlForm in the order they
                // were saved.
                foreach (ctrlProperties ctFromList in ctrlList)
                {
                    switch (ctFromList.propertyType)
                    {
                        // Properties is assigned before UpdatePhysicalProperties so the control is
                        // laid out from the loaded values. Events are hooked after the control
                        // joins pnlForm, and it starts unselected. The other cases repeat these
                        // steps.
                        case ctrlProperties.PropertyType.vProButton:
                            formVProButton formVProButton = new formVProButton();
                            formVProButton.Properties = ctFromList;
                            formVProButton.UpdatePhysicalProperties();
                            formVProButton.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formVProButton);

                            formVProButton.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formVProButton.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formVProButton.isSelected = false;
                            formVProButton.Refresh();
                            break;

                        case ctrlProperties.PropertyType.GenericButton:
                            formGenericButton formGenericButton = new formGenericButton();
                            formGenericButton.Properties = ctFromList;
                            formGenericButton.UpdatePhysicalProperties();
                            formGenericButton.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formGenericButton);

                            formGenericButton.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formGenericButton.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formGenericButton.isSelected = false;
                            formGenericButton.Refresh();
                            break;

                        case ctrlProperties.PropertyType.Label:
                            formLabel formLabel = new formLabel();
                            formLabel.Properties = ctFromList;
                            formLabel.UpdatePhysicalProperties();
                            formLabel.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formLabel);

                            formLabel.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formLabel.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formLabel.isSelected = false;
                            formLabel.Refresh();
                            break;

                        case ctrlProperties.PropertyType.Image:
                            formImage formImage = new formImage();
                            formImage.Properties = ctFromList;
                            formImage.UpdatePhysicalProperties();
                            formImage.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formImage);

                            formImage.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formImage.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formImage.isSelected = false;
                            formImage.Refresh();
                            break;

                        case ctrlProperties.PropertyType.TextBox:
                            formOutputTextBox formOutputTextBox = new formOutputTextBox();
                            formOutputTextBox.Properties = ctFromList;
                            formOutputTextBox.UpdatePhysicalProperties();
                            formOutputTextBox.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formOutputTextBox);

                            formOutputTextBox.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formOutputTextBox.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formOutputTextBox.isSelected = false;
                            formOutputTextBox.Refresh();
                            break;

                        case ctrlProperties.PropertyType.ComputerNameGroup:
                            formComputerNameGroup formComputerNameGroup = new formComputerNameGroup();
                            formComputerNameGroup.Properties = ctFromList;
                            formComputerNameGroup.UpdatePhysicalProperties();
                            formComputerNameGroup.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formComputerNameGroup);

                            formComputerNameGroup.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formComputerNameGroup.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formComputerNameGroup.isSelected = false;
                            formComputerNameGroup.Refresh();
                            break;

                        case ctrlProperties.PropertyType.CredentialGroup:
                            formCredentialGroup formCredentialGroup = new formCredentialGroup();
                            formCredentialGroup.Properties = ctFromList;
                            formCredentialGroup.UpdatePhysicalProperties();
                            formCredentialGroup.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formCredentialGroup);

                            formCredentialGroup.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formCredentialGroup.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formCredentialGroup.isSelected = false;
                            formCredentialGroup.Refresh();
                            break;

                        case ctrlProperties.PropertyType.CommandGroup:
                            formCommandGroup formCommandGroup = new formCommandGroup();
                            formCommandGroup.Properties = ctFromList;
                            formCommandGroup.UpdatePhysicalProperties();
                            formCommandGroup.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formCommandGroup);

                            formCommandGroup.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formCommandGroup.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formCommandGroup.isSelected = false;
                            formCommandGroup.Refresh();
                            break;

                        case ctrlProperties.PropertyType.VariableInputGroup:
                            // The variable group again gets the shared variableManager.
                            formVariableInputGroup formVariableInputGroup = new formVariableInputGroup(this.variableManager);
                            formVariableInputGroup.Properties = ctFromList;
                            formVariableInputGroup.UpdatePhysicalProperties();
                            formVariableInputGroup.UpdateProperties(null);
                            this.pnlForm.Controls.Add(formVariableInputGroup);

                            formVariableInputGroup.OnSelectionChanged += new ctrlBase.OnSelectionChangedDelegate(item_OnSelectionChanged);
                            formVariableInputGroup.OnUpdated += new ctrlBase.OnUpdatedDelegate(item_OnUpdate);

                            formVariableInputGroup.isSelected = false;
                            formVariableInputGroup.Refresh();
                            break;

                        case ctrlProperties.PropertyType.Form:
                            // The loaded object replaces the field, and the cast relies on a
                            // Form-typed entry being a formProperties.
                            this.formProperties = (formProperties)ctFromList;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
                // Closes the stream when Deserialize threw before reaching its own Close.
                myFileStream.Close();
                status = false;
            }

            if (!status)
            {
                MessageBox.Show("Invalid file", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);                
            }

            // Runs after success and failure alike, so the preview reflects whatever
            // formProperties holds at that point.
            UpdateFormProperties();            
        }

        /// <summary>
        /// Starts an empty layout after an optional save. It removes all placed controls, resets
        /// the form-level properties and the variable list, clears the grid and editor, and forgets
        /// the file path.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {  
            if (MessageBox.Show("Do you want to save changes?", "Intel vPro Powershell Module GUI Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                saveToolStripMenuItem_Click(null, null);
            }

            this.pnlForm.Controls.Clear();
            this.formProperties.Reset();
            this.pnlPsScriptEdit.Controls.Clear();
            this.propertyGrid1.SelectedObject = null;
            this.propertyGrid1.Refresh();

            this.variableManager.Reset();
            UpdateFormProperties();                        
            _currentlyLoadedFilename = "";
            this.saveToolStripMenuItem.Text = "&Save";
            // Set after UpdateFormProperties, so the sample menu is shown whatever MenuVisible
            // holds after Reset.
            this.exampleMenu.Visible = true;
        }

        /// <summary>
        /// Applies the initial form properties and centres the preview before the window is first
        /// shown.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            UpdateFormProperties();
        }

        /// <summary>
        /// Re-centres the preview holder after the window is resized.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            UpdateFormProperties();
        }

        /// <summary>
        /// Clicking the title selects the form itself, like the title-bar pictures do; unlike
        /// pnlForm_Click, it leaves the editor pane as it is.
        /// </summary>
        private void lbFormTitle_Click(object sender, EventArgs e)
        {
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                ctrl.isSelected = false;
            }
            this.propertyGrid1.SelectedObject = formProperties;
            this.propertyGrid1.Tag = null;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                ctrl.isSelected = false;
            }
            this.propertyGrid1.SelectedObject = formProperties;
            this.propertyGrid1.Tag = null;
        }

        /// <summary>
        /// Same as lbFormTitle_Click, for the picture anchored at the right end of the sample title
        /// bar.
        /// </summary>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                ctrl.isSelected = false;
            }
            this.propertyGrid1.SelectedObject = formProperties;
            this.propertyGrid1.Tag = null;
        }

        /// <summary>
        /// Same again, for the stretched title-bar picture that hosts lbFormTitle.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                ctrl.isSelected = false;
            }
            this.propertyGrid1.SelectedObject = formProperties;
            this.propertyGrid1.Tag = null;
        }

        /// <summary>
        /// Depth-first search for keyboard focus in ctrl or any descendant, stopping at the first
        /// focused control. Example: with focus in a text box inside a placed control, the path
        /// pnlFormHolder → pnlForm → control → text box returns true.
        /// </summary>
        private bool CheckIfChildSelected(Control ctrl)
        {
            bool found = ctrl.Focused;
            if (found) { return found; }
            foreach (Control c1 in ctrl.Controls)
            {
                found = CheckIfChildSelected(c1);
                if (found) { break; }
            }
            return found;
        }

        /// <summary>
        /// With KeyPreview set, this sees keys before the focused control does. Delete removes
        /// every selected control from pnlForm, but only while focus is somewhere inside
        /// pnlFormHolder, so pressing Delete while typing in the grid or the editor pane removes
        /// nothing.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (CheckIfChildSelected(this.pnlFormHolder))
                {
                    foreach (ctrlBase ctrl in this.pnlForm.Controls)
                    {
                        if (ctrl.isSelected)
                        {
                            // A deleted variable group also takes its variable out of the shared
                            // variableManager.
                            if (ctrl.Properties.propertyType == ctrlProperties.PropertyType.VariableInputGroup)
                            {
                                this.variableManager.removeVariable(((formVariableInputGroup)ctrl).VariableName);
                            }
                            this.pnlForm.Controls.Remove(ctrl);
                            // The grid and the editor pane are cleared because they may be bound
                            // to the control just removed.
                            propertyGrid1.SelectedObject = null;
                            this.propertyGrid1.Tag = null;
                            this.pnlPsScriptEdit.Controls.Clear();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the variables dialog modally, reusing the instance until it has been disposed;
        /// updateVariableManager hands it the current manager before each showing.
        /// </summary>
        private void editVariablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.frmEditVariables == null || (frmEditVariables != null && frmEditVariables.IsDisposed))
            {
                frmEditVariables = new formEditVariables(this.variableManager);
                frmEditVariables.VariableDeleted += new formEditVariables.VariableDeletedDelegate(frmEditVariables_VariableDeleted);
            }
            frmEditVariables.updateVariableManager(this.variableManager);
            frmEditVariables.ShowDialog();
        }

        /// <summary>
        /// Raised by the variables dialog after a deletion. Removes every variable group on pnlForm
        /// whose VariableName, compared case-sensitively, no longer matches any variable in
        /// variableManager.
        /// </summary>
        void frmEditVariables_VariableDeleted()
        {                                                                   
            foreach (ctrlBase ctrl in this.pnlForm.Controls)
            {
                bool found = false;
                if (ctrl.Properties.propertyType == ctrlProperties.PropertyType.VariableInputGroup)
                {
                    foreach (variableCtrl vc in variableManager.Variables)
                    {
                        if (((formVariableInputGroup)ctrl).VariableName == vc.VariableName)
                        {
                            found = true;
                        }
                    }                                        
                    if (!found)
                    {
                        pnlForm.Controls.Remove(ctrl);
                    }                    
                }                
            }                        
        }

        /// <summary>
        /// Test-runs the layout. It saves it as AUTOPLAY.xml in the user's temp folder without
        /// changing the recorded save path, and writes a two-line PowerShell script beside it that
        /// imports the intelvpro module and passes it that file. It then runs PowerShell on the
        /// script and checks the captured output.
        /// </summary>
        private void playToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path = System.IO.Path.GetTempPath();
            // GetTempPath ends with a directory separator, so plain concatenation gives a valid
            // path.
            string autoPlayPath = path + "AUTOPLAY.xml";

            SaveToFile(autoPlayPath);
            string tempScriptPath = path + "tempScript.ps1";
            // StreamWriter replaces any earlier script, just as SaveToFile replaces the earlier
            // XML.
            System.IO.TextWriter w = new System.IO.StreamWriter(tempScriptPath);
            w.WriteLine("import-module intelvpro");
            // The XML name is relative; it resolves because the process below starts with the temp
            // folder as its working directory.
            w.WriteLine("invoke-amtgui -xmlconfig AUTOPLAY.xml");
            w.Close();
            Process p = new Process();
            p.StartInfo.WorkingDirectory = path;
            p.StartInfo.FileName = "powershell.exe";
            p.StartInfo.Arguments = "-File \"" + tempScriptPath + "\"";
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            // UseShellExecute must be false for standard output and error to be redirected.
            p.StartInfo.UseShellExecute = false;
            p.Start();
            // ReadToEnd blocks the UI thread until PowerShell exits. PowerShell writes its errors to
            // the error stream, which is read alongside so that neither pipe fills and stalls it.
            System.Threading.Tasks.Task<string> errors = p.StandardError.ReadToEndAsync();
            string output = p.StandardOutput.ReadToEnd() + errors.Result;

            // Failures are recognised only by these exact English phrases in the output. Any
            // other output is discarded.
            if (output.Contains("Import-Module : The specified module 'intelvpro' was not loaded"))
            {
                MessageBox.Show("The Intel vPro Module for PowerShell is not installed" + Environment.NewLine + "Please install to test run the GUI", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            else if (output.Contains("the execution of scripts is disabled"))
            {   // Need to print a handy warning about executing powershell.exe
                MessageBox.Show("The execution of PowerShell scripts is disabled on this system." + Environment.NewLine + "Please change the PowerShell execution policy to remoteSigned or unrestricted to continue." + Environment.NewLine + "Select \"Launch PowerShell\" under the", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        private void loadToolStripMenuItem1_Click(object sender, EventArgs e)
        {            
            
        }

        /// <summary>
        /// Close raises FormClosing, so exiting also goes through the save prompt.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handler for the About menu item; shows a new About box modally each time.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 f = new AboutBox1();
            f.ShowDialog();
        }

        /// <summary>
        /// Offers to save before the window closes. The close is never cancelled here, so
        /// dismissing a Save As dialog still closes the window without saving.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("Do you want to save changes?", "Intel vPro Powershell Module GUI Editor", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                saveToolStripMenuItem_Click(null, null);
            }
        }
    }
}
