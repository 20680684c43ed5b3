using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DesktopPoolBasic", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DesktopPoolBase))]
    public class DesktopPoolBasic : object , System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string AdminMessageField;

        private string DesktopPoolGuidField;

        private string DesktopPoolNameField;

        private bool IsAutomaticField;

        private bool IsPoolEnabledField;

        private DesktopPoolRedirectionPolicies RedirectionPoliciesField;

        private DesktopPoolGenericPolicies GenericPoliciesField;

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
        public string AdminMessage
        {
            get
            {
                return this.AdminMessageField;
            }
            set
            {
                this.AdminMessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopPoolGuid
        {
            get
            {
                return this.DesktopPoolGuidField;
            }
            set
            {
                this.DesktopPoolGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopPoolName
        {
            get
            {
                return this.DesktopPoolNameField;
            }
            set
            {
                this.DesktopPoolNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAutomatic
        {
            get
            {
                return this.IsAutomaticField;
            }
            set
            {
                this.IsAutomaticField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPoolEnabled
        {
            get
            {
                return this.IsPoolEnabledField;
            }
            set
            {
                this.IsPoolEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DesktopPoolRedirectionPolicies RedirectionPolicies
        {
            get
            {
                return this.RedirectionPoliciesField;
            }
            set
            {
                this.RedirectionPoliciesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DesktopPoolGenericPolicies GenericPolicies
        {
            get
            {
                return this.GenericPoliciesField;
            }
            set
            {
                this.GenericPoliciesField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DesktopPoolBase", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class DesktopPoolBase : DesktopPoolBasic
    {

        private int NumberOfDeployedDesktopsField;

        private int NumberOfConnectedDesktopsField;

        private VirtualizationTechnologies VirtualizationTechnologyField;

        private DesktopPoolProvisionSettings ProvisionSettingsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfDeployedDesktops
        {
            get
            {
                return this.NumberOfDeployedDesktopsField;
            }
            set
            {
                this.NumberOfDeployedDesktopsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfConnectedDesktops
        {
            get
            {
                return this.NumberOfConnectedDesktopsField;
            }
            set
            {
                this.NumberOfConnectedDesktopsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VirtualizationTechnologies VirtualizationTechnology
        {
            get
            {
                return this.VirtualizationTechnologyField;
            }
            set
            {
                this.VirtualizationTechnologyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DesktopPoolProvisionSettings ProvisionSettings
        {
            get
            {
                return this.ProvisionSettingsField;
            }
            set
            {
                this.ProvisionSettingsField = value;
            }
        }
    }
}
