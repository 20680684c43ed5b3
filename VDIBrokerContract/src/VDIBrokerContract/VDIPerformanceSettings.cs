using System.Diagnostics;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VDIPerformanceSettings", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class VDIPerformanceSettings : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int DeployOperationsPerCoreField;

        private int PowerOperationsPerCoreField;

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
        public int DeployOperationsPerCore
        {
            get
            {
                return this.DeployOperationsPerCoreField;
            }
            set
            {
                this.DeployOperationsPerCoreField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PowerOperationsPerCore
        {
            get
            {
                return this.PowerOperationsPerCoreField;
            }
            set
            {
                this.PowerOperationsPerCoreField = value;
            }
        }
    }
}
