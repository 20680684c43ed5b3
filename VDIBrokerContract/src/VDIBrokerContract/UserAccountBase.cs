using System.Diagnostics;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UserAccountBase", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class UserAccountBase : UserAccountBasic
    {
    }
}
