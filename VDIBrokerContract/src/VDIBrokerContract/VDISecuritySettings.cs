using System.Diagnostics;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VDISecuritySettings", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class VDISecuritySettings : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool ClientMultisessionEnabledField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientMultisessionEnabled
        {
            get
            {
                return this.ClientMultisessionEnabledField;
            }
            set
            {
                this.ClientMultisessionEnabledField = value;
            }
        }
    }
}
