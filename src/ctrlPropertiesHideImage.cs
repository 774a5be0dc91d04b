using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// Settings of a control that shows no picture: the image is hidden from the property grid
    /// and not written to XML, as for a label.
    /// </summary>
    [Serializable()]
    public class ctrlPropertiesHideImage : ctrlProperties
    {
        public ctrlPropertiesHideImage()
        {
            base.ImageBytesSpecified = false;
        }

        public ctrlPropertiesHideImage(PropertyType pt) : this()
        {
            propertyType = pt;
        }

        [Browsable(false)]
        [XmlIgnore()]
        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; }
        }
    }
}
