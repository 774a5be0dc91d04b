/*
 * Holds the editable properties of a vPro button, grouped by category for a property grid.
 * Choosing a script enum value rebuilds the PowerShell command line: the value's Description
 * attribute supplies the command name, and the setter appends the arguments that script takes. The
 * constructor seeds the command line for the default script. Later writes to SelectedScript
 * replace whatever text CmdLineToRun holds.
 */
namespace invoke_AMTGuiEditor;

using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using static ctrlProperties;
using static invoke_AMTGuiEditor.psScriptManager;

public class formVProButtonOutputProperties : ctrlProperties {
    private psScripts _SelectedScript = psScripts.Get_AMTFirmwareVersion;
    private ImageLayout _Layout = ImageLayout.Center;

    private string _CmdLineToRun = "";

    public formVProButtonOutputProperties() {
        propertyType = PropertyType.vProButton;
        CmdLineToRun = GetScriptString(_SelectedScript) + " $ComputerName -Credential $Credential";
    }

    /// <summary>
    /// Reads the DescriptionAttribute on the enum field named by value and returns its text, or the
    /// member name when the field has none. The value must be a defined member of an enum type so
    /// that a field is found.
    /// </summary>
    private string GetScriptString<T>(T value) where T : IConvertible {
        var type = typeof(T);
        var memInfo = type.GetField(Enum.GetName(type, value));
        var attr = (DescriptionAttribute)Attribute.GetCustomAttribute(memInfo, typeof(DescriptionAttribute));
        return attr != null ? attr.Description : value.ToString();
    }

    [Category("AMT Script")]
    public psScripts SelectedScript {
        get => _SelectedScript;
        // Every assignment regenerates CmdLineToRun, discarding any hand-edited command line.
        set {
            _SelectedScript = value;
            switch (_SelectedScript) {
                // The three 3PDS scripts take identical arguments: target, credential, plus the
                // Enterprise, Vendor, Application and Block variables.
                case psScripts.Clear_AMT3PDS:
                    CmdLineToRun =
                        GetScriptString(_SelectedScript) + " $ComputerName -Credential $Credential -Enterprise $3PDSEnterprise -Vendor $3PDSVendor -Application $3PDSApplication -Block $3PDSBlock";
                    break;
                case psScripts.Get_AMT3PDS:
                    CmdLineToRun =
                        GetScriptString(_SelectedScript) + " $ComputerName -Credential $Credential -Enterprise $3PDSEnterprise -Vendor $3PDSVendor -Application $3PDSApplication -Block $3PDSBlock";
                    break;
                case psScripts.Set_AMT3PDS:
                    CmdLineToRun =
                        GetScriptString(_SelectedScript) + " $ComputerName -Credential $Credential -Enterprise $3PDSEnterprise -Vendor $3PDSVendor -Application $3PDSApplication -Block $3PDSBlock";
                    break;
                case psScripts.Stop_AMTIDER:
                    CmdLineToRun = GetScriptString(_SelectedScript) + " -CloseAllSessions";
                    break;
                case psScripts.Clear_AMTSystemDefense:
                    CmdLineToRun = GetScriptString(_SelectedScript) + " -CleanFlag:1";
                    break;
                // The credential cases use fixed text instead of the enum description: Read stores
                // its result in the script-scoped $Script:Credential, which Write then reads.
                case psScripts.Read_AMTCredential:
                    CmdLineToRun = "$Script:Credential = Read-AMTCredential";
                    break;
                case psScripts.Write_AMTCredential:
                    CmdLineToRun = "Write-AmtCredential -username $Script:Credential.Username -Password $Script:Credential.Password";
                    break;
                // All other scripts take only the target computer and credential.
                default:
                    CmdLineToRun = GetScriptString(_SelectedScript) + " $ComputerName -Credential $Credential";
                    break;
            }
        }
    }

    public ImageLayout Layout {
        get => _Layout;
        set => _Layout = value;
    }

    [Description("Command Line To Run")]
    [Category("Behavior")]
    public string CmdLineToRun {
        get => _CmdLineToRun;
        set => _CmdLineToRun = value;
    }
}
