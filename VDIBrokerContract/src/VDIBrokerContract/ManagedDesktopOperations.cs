using System;

namespace VDIBrokerContract
{
    /// <summary>
    /// Enum describing the allowed operations on a managed desktop (regardless of its state)
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "ManagedDesktopOperations", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
    public enum ManagedDesktopOperations
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignManagedDesktop = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeassignManagedDesktop = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EnableLogonToDesktop = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisableLogonToDesktop = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Logoff = 16,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteWithoutContainer = 32,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DeleteWithContainer = 64,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Redeploy = 128,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Start = 256,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Stop = 512,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Restart = 1024,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Migrate = 2048,
    }
}
