using System.ComponentModel;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// The commands a vPro button can run. Each Description is the command's name as the command
    /// line writes it.
    /// </summary>
    public class psScriptManager
    {
        public enum psScripts
        {
            [Description("Get-AMTFirmwareVersion")]
            Get_AMTFirmwareVersion,
            [Description("Clear-AMT3PDS")]
            Clear_AMT3PDS,
            [Description("Get-AMT3PDS")]
            Get_AMT3PDS,
            [Description("Set-AMT3PDS")]
            Set_AMT3PDS,
            [Description("Invoke-AMTForceBoot")]
            Invoke_AMTForceBoot,
            [Description("Start-AMTIDER")]
            Start_AMTIDER,
            [Description("Stop-AMTIDER")]
            Stop_AMTIDER,
            [Description("Clear-AMTSystemDefense")]
            Clear_AMTSystemDefense,
            [Description("Read-AMTCredential")]
            Read_AMTCredential,
            [Description("Write-AMTCredential")]
            Write_AMTCredential
        }
    }
}
