/*
 * Holds editor data: a variable list seeded with four default name/value pairs, a control whose
 * bounds are copied from its property object, and property classes that are edited in a property
 * grid and written as XML. Colors are edited as Color values but stored as ARGB integers, and
 * images are stored as byte arrays. Subclasses redeclare inherited members with `new` and grid or
 * XML attributes so that the grid shows only the fields that fit each control kind.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using invoke_AMTGuiEditor.ScriptControls;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// Owns the editable variable list and restores its default contents.
    /// </summary>
    public class variableManager
    {
        /// <summary>
        /// After Reset the order is enterprise, vendor, application, block, which is not the order
        /// the entries are created in.
        /// </summary>
        public List<variableCtrl> Variables = new List<variableCtrl>();

        public variableManager()
        {
            // A new instance starts with the four default variables rather than an empty list.
            Reset();
        }

        public void Reset()
        {
            variableCtrl vendor = new variableCtrl();
            vendor.VariableName = "3PDSVendor";
            vendor.VariableValue = "Intel";
            variableCtrl enterprise = new variableCtrl();
            enterprise.VariableName = "3PDSEnterprise";
            enterprise.VariableValue = "Intel";
            variableCtrl application = new variableCtrl();
            application.VariableName = "3PDSApplication";
            application.VariableValue = "vProDemo";
            variableCtrl block = new variableCtrl();
            block.VariableName = "3PDSBlock";
            block.VariableValue = "vProDemo";

            // Clearing first means that calling Reset again leaves exactly four entries instead of
            // adding four more.
            Variables.Clear();
            Variables.Add(enterprise);
            Variables.Add(vendor);
            Variables.Add(application);
            Variables.Add(block);

        }

        /// <summary>
        /// Removes only the first entry whose name equals the argument under exact, case-sensitive
        /// string comparison. Later duplicates stay in the list, and an unknown name changes
        /// nothing.
        /// </summary>
        public void removeVariable(string variableToRemove)
        {
            variableCtrl vrb_Remove = null;
            foreach (variableCtrl vrb in Variables)
            {
                if (vrb.VariableName == variableToRemove)
                {
                    vrb_Remove = vrb;
                    // The match is removed after the loop because removing from a List while
                    // iterating it with foreach throws InvalidOperationException.
                    break;
                }
            }

            if (vrb_Remove != null)
            {
                Variables.Remove(vrb_Remove);
            }
        }


    }

    /// <summary>
    /// Has no script editor, so GetEditor returns null, and its on-screen bounds are driven
    /// entirely by Properties.
    /// </summary>
    public class ctrlMiddleClass : ctrlBase
    {
        public override void UpdatePhysicalProperties()
        {
            // Copies all four values each call; X maps to Left and Y maps to Top.
            this.Width = this.Properties.Width;
            this.Height = this.Properties.Height;
            this.Left = this.Properties.X;
            this.Top = this.Properties.Y;
        }

        public override psScriptControlBase GetEditor()
        {
            return null;
        }
    }

    /// <summary>
    /// Each XmlIgnore'd &lt;Member&gt;Specified flag follows XmlSerializer's convention: when it is
    /// false, the matching member is left out of the XML. All flags default to true, so every
    /// member is written unless a subclass clears a flag.
    /// </summary>
    [Serializable()]
    public class ctrlProperties
    {
        [XmlIgnore]
        public bool SizeSpecified = true;

        [XmlIgnore]
        public bool TextSpecified = true;

        [XmlIgnore]
        public bool BColorSpecified = true;

        [XmlIgnore]
        public bool FColorSpecified = true;

        [XmlIgnore]
        public bool BoldSpecified = true;

        [XmlIgnore]
        public bool ImageBytesSpecified = true;

        [XmlIgnore]
        public bool HeightSpecified = true;

        [XmlIgnore]
        public bool WidthSpecified = true;

        [XmlIgnore]
        public bool XSpecified = true;

        [XmlIgnore]
        public bool YSpecified = true;

        public enum PropertyType { NA=0, GenericButton=1, vProButton=2, CheckBox=3,Label=4,Image=5, TextBox=6, ComputerNameGroup=7,CredentialGroup=8,CommandGroup=9,VariableInputGroup=10,Form=11,Variable=12}
        private PropertyType _type;

        /// <summary>
        /// Sets the kind directly; the parameterless constructor below is still needed because
        /// XmlSerializer creates objects through it.
        /// </summary>
        public ctrlProperties(PropertyType pt)
        {
            _type = pt;
        }

        public ctrlProperties() 
        { }


        [Browsable(false)]
        public PropertyType propertyType
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _Text = "";
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        Image _Image = null;
        [XmlIgnore()]
        [Description("Image")]
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        /// <summary>
        /// Image is XmlIgnore'd, so images persist through this property, which converts on every
        /// get and set.
        /// </summary>
        [Browsable(false)]
        public byte[] ImageBytes
        {
            get { return HelperFunctions.ImageToBytes(Image); }
            set { Image = HelperFunctions.ImageFromBytes(value); }
        }

        Color _ForeColor = Color.Black;
        [Browsable(false)]
        public int FColor
        {
            // Color itself is not serialized, so the color persists as an ARGB int. Color.FromArgb
            // yields an unnamed color, so a value that was Color.Black reloads with equal ARGB but
            // no longer compares equal to Color.Black.
            get { return _ForeColor.ToArgb(); }
            set { _ForeColor = Color.FromArgb(value); }
        }

        Color _BackColor = Color.Transparent;
        [Browsable(false)]
        public int BColor
        {
            get { return _BackColor.ToArgb(); }
            set { _BackColor = Color.FromArgb(value); }
        }

        [XmlIgnore()]
        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        [XmlIgnore()]
        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        int _FontSize = 8;
        // The grid shows it as "Font Size": under Mono a property labelled like the "Size"
        // category hides that category, and with it Width and Height.
        [Category("Font")]
        [Description("Font Size")]
        [DisplayName("Font Size")]
        public int Size
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }

        bool _FontBold = false;
        [Category("Font")]
        [Description("Font Bold")]
        public bool Bold
        {
            get { return _FontBold; }
            set { _FontBold = value; }
        }

        /// <summary>
        /// Size and location all default to 0 until set by the editor or loaded from XML.
        /// </summary>
        int _Width = 0;

        [Category("Size")]
        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        int _Height = 0;

        [Category("Size")]
        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        int _X=0;

        [Category("Location")]
        public int X
        {
            get { return _X; }
            set { _X = value; }
        }

        int _Y = 0;

        [Category("Location")]
        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }
    }

    /// <summary>
    /// Sets the kind to Label and clears ImageBytesSpecified, so a label's image is never written
    /// to XML. The redeclared Image is hidden from the grid.
    /// </summary>
    public class LabelProperties : ctrlProperties
    {
        public LabelProperties()
        {
            propertyType = PropertyType.Label;
            base.ImageBytesSpecified = false;
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; }
        }
    }


    /// <summary>
    /// Image control properties: sets the kind to Image and adds a layout setting. Text, colors and
    /// font members are redeclared to hide them from the grid, while size and location stay
    /// editable.
    /// </summary>
    public class formImageOutputProperties : ctrlProperties
    {

        public formImageOutputProperties()
        {
            propertyType = PropertyType.Image;
        }

        /// <summary>
        /// Defaults to Stretch, so the image fills the control unless another layout is chosen.
        /// </summary>
        ImageLayout _Layout = ImageLayout.Stretch;
        public ImageLayout Layout
        {
            get { return _Layout; }
            set { _Layout = value; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new bool Bold
        {
            get { return base.Bold; }
            set { base.Bold = value; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public new int Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }
    }
}
