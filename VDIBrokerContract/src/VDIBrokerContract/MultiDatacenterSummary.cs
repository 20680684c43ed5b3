using System.Diagnostics;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "MultiDatacenterSummary", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class MultiDatacenterSummary : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool ReplicationEnabledField;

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
        public bool ReplicationEnabled
        {
            get
            {
                return this.ReplicationEnabledField;
            }
            set
            {
                this.ReplicationEnabledField = value;
            }
        }
    }
}
