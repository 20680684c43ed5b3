using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UserAccountBasic", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAccountBase))]
    public class UserAccountBasic : object , System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string DomainField;

        private string UsernameField;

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
        public string Domain
        {
            get
            {
                return this.DomainField;
            }
            set
            {
                this.DomainField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username
        {
            get
            {
                return this.UsernameField;
            }
            set
            {
                this.UsernameField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VDIBrokerException", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class VDIBrokerException : object , System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string DetailsField;

        private string MessageField;

        private VDIBrokerExceptionType TypeField;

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
        public string Details
        {
            get
            {
                return this.DetailsField;
            }
            set
            {
                this.DetailsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message
        {
            get
            {
                return this.MessageField;
            }
            set
            {
                this.MessageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerExceptionType Type
        {
            get
            {
                return this.TypeField;
            }
            set
            {
                this.TypeField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VDICommonSettings", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class VDICommonSettings : object , System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private UserAccountBase AccountField;

        private string AddressField;

        private VDICommonSettingsType TypeField;

        private string ValidationIssuesField;

        private string VersionNumberField;

        private string ReleaseNumberField;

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
        public UserAccountBase Account
        {
            get
            {
                return this.AccountField;
            }
            set
            {
                this.AccountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                this.AddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDICommonSettingsType Type
        {
            get
            {
                return this.TypeField;
            }
            set
            {
                this.TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationIssues
        {
            get
            {
                return this.ValidationIssuesField;
            }
            set
            {
                this.ValidationIssuesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VersionNumber
        {
            get
            {
                return this.VersionNumberField;
            }
            set
            {
                this.VersionNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReleaseNumber
        {
            get
            {
                return this.ReleaseNumberField;
            }
            set
            {
                this.ReleaseNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataContractAttribute(Name = "VDICommonSettings.VDICommonSettingsType", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum VDICommonSettingsType : int
        {

            [System.Runtime.Serialization.EnumMemberAttribute()]
            BrokersSettings = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DatabaseSettings = 1,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DomainSettings = 2,
        }
    }

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DesktopPoolSummary", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class DesktopPoolSummary : object , System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int NumberOfAllDesktopsField;

        private int NumberOfDeployingDesktopsField;

        private int NumberOfDeployedDesktopsField;

        private int NumberOfUndeployingDesktopsField;

        private int NumberOfAssignedDesktopsField;

        private int NumberOfConnectedDesktopsField;

        private int NumberOfFailedDesktopsField;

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
        public int NumberOfAllDesktops
        {
            get
            {
                return this.NumberOfAllDesktopsField;
            }
            set
            {
                this.NumberOfAllDesktopsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfDeployingDesktops
        {
            get
            {
                return this.NumberOfDeployingDesktopsField;
            }
            set
            {
                this.NumberOfDeployingDesktopsField = value;
            }
        }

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
        public int NumberOfUndeployingDesktops
        {
            get
            {
                return this.NumberOfUndeployingDesktopsField;
            }
            set
            {
                this.NumberOfUndeployingDesktopsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfAssignedDesktops
        {
            get
            {
                return this.NumberOfAssignedDesktopsField;
            }
            set
            {
                this.NumberOfAssignedDesktopsField = value;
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
        public int NumberOfFailedDesktops
        {
            get
            {
                return this.NumberOfFailedDesktopsField;
            }
            set
            {
                this.NumberOfFailedDesktopsField = value;
            }
        }
    }

    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VDISummary", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class VDISummary : object , System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int NumberOfAllPoolsField;

        private int NumberOfAutomaticPoolsField;

        private DesktopPoolSummary AllPoolsSummaryField;

        private int NumberOfAllBrokersField;

        private int NumberOfOnlineBrokersField;

        private MultiDatacenterSummary MultiDatacenterInfoField = null;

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
        public int NumberOfAllPools
        {
            get
            {
                return this.NumberOfAllPoolsField;
            }
            set
            {
                this.NumberOfAllPoolsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfAutomaticPools
        {
            get
            {
                return this.NumberOfAutomaticPoolsField;
            }
            set
            {
                this.NumberOfAutomaticPoolsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DesktopPoolSummary AllPoolsSummary
        {
            get
            {
                return this.AllPoolsSummaryField;
            }
            set
            {
                this.AllPoolsSummaryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfAllBrokers
        {
            get
            {
                return this.NumberOfAllBrokersField;
            }
            set
            {
                this.NumberOfAllBrokersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfOnlineBrokers
        {
            get
            {
                return this.NumberOfOnlineBrokersField;
            }
            set
            {
                this.NumberOfOnlineBrokersField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MultiDatacenterSummary MultiDatacenterInfo
        {
            get
            {
                return this.MultiDatacenterInfoField;
            }
            set
            {
                this.MultiDatacenterInfoField = value;
            }
        }
    }
}
