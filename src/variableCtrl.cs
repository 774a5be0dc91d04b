using System;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// A variable of the layout, held by variableManager; its name and value live in its
    /// Properties so that SaveToFile can write them like any control.
    /// </summary>
    public class variableCtrl : ctrlMiddleClass
    {
        public variableCtrl()
        {
            this.Properties = new VariableProperties();
        }

        public string VariableName
        {
            get { return ((VariableProperties)this.Properties).VariableName; }
            set { ((VariableProperties)this.Properties).VariableName = value; }
        }

        public string VariableValue
        {
            get { return ((VariableProperties)this.Properties).VariableValue; }
            set { ((VariableProperties)this.Properties).VariableValue = value; }
        }
    }

    [Serializable()]
    public class VariableProperties : ctrlPropertiesHideImage
    {
        private string _VariableName = "";
        private string _VariableValue = "";

        public VariableProperties() : base(PropertyType.Variable)
        { }

        public string VariableName
        {
            get { return _VariableName; }
            set { _VariableName = value; }
        }

        public string VariableValue
        {
            get { return _VariableValue; }
            set { _VariableValue = value; }
        }
    }
}
