/*
 * Holds the settings of the form being designed (size, back colour, title and menu visibility) as
 * a ctrlProperties subclass. Reset supplies the defaults from the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// The new members below hide inherited values from the property grid (Browsable(false)) and
    /// from XML serialization (XmlIgnore). Hiding applies only when the object is used through the
    /// formProperties type.
    /// </summary>
    [Serializable]
    public class formProperties : ctrlProperties
    {
        public string Version = "3.2.1";

        private bool _menuVisible = true;

        public formProperties()
        {
            propertyType = PropertyType.Form;
            Reset();
        }

        /// <summary>
        /// Sets a 500 by 500 form with the system control colour and the menu shown. Version and
        /// propertyType are left untouched.
        /// </summary>
        public void Reset()
        {
            Width = 500;
            Height = 500;
            BackColor = SystemColors.Control;
            Text = "New Intel vPro PowerShell GUI";
            MenuVisible = true;
        }

        public bool MenuVisible
        {
            get { return _menuVisible; }
            set { _menuVisible = value; }
        }

        //Hide standard property values
        [XmlIgnore, Browsable(false)]
        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; }
        }
        [Browsable(false), XmlIgnore]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; }
        }
        [XmlIgnore, Browsable(false)]
        public new int X
        {
            get { return base.X; }
            set { base.X = value; }
        }
        [XmlIgnore, Browsable(false)]
        public new int Y
        {
            get { return base.Y; }
            set { base.Y = value; }
        }
    }
}
