using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DesktopPoolProvisionSettings", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class DesktopPoolProvisionSettings : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string ComputerAccountOrganizationUnitField;

        private string ComputerAccountAdGroupNameField;

        private string AdGroupNameField;

        private int AvailableNumberOfDesktopsField;

        private string DesktopsNamingPatternField;

        private System.DateTime GoldenImageUpdateTimeField;

        private string GoldenImageVirtualizationHostField;

        private string GoldenImageVmGuidField;

        private int MaximumNumberOfDesktopsField;

        private bool StartDeployedDesktopsField;

        private int UpfrontNumberOfDesktopsField;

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
        public string ComputerAccountOrganizationUnit
        {
            get
            {
                return this.ComputerAccountOrganizationUnitField;
            }
            set
            {
                this.ComputerAccountOrganizationUnitField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ComputerAccountAdGroupName
        {
            get
            {
                return this.ComputerAccountAdGroupNameField;
            }
            set
            {
                this.ComputerAccountAdGroupNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdGroupName
        {
            get
            {
                return this.AdGroupNameField;
            }
            set
            {
                this.AdGroupNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AvailableNumberOfDesktops
        {
            get
            {
                return this.AvailableNumberOfDesktopsField;
            }
            set
            {
                this.AvailableNumberOfDesktopsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopsNamingPattern
        {
            get
            {
                return this.DesktopsNamingPatternField;
            }
            set
            {
                this.DesktopsNamingPatternField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime GoldenImageUpdateTime
        {
            get
            {
                return this.GoldenImageUpdateTimeField;
            }
            set
            {
                this.GoldenImageUpdateTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoldenImageVirtualizationHost
        {
            get
            {
                return this.GoldenImageVirtualizationHostField;
            }
            set
            {
                this.GoldenImageVirtualizationHostField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GoldenImageVmGuid
        {
            get
            {
                return this.GoldenImageVmGuidField;
            }
            set
            {
                this.GoldenImageVmGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaximumNumberOfDesktops
        {
            get
            {
                return this.MaximumNumberOfDesktopsField;
            }
            set
            {
                this.MaximumNumberOfDesktopsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartDeployedDesktops
        {
            get
            {
                return this.StartDeployedDesktopsField;
            }
            set
            {
                this.StartDeployedDesktopsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UpfrontNumberOfDesktops
        {
            get
            {
                return this.UpfrontNumberOfDesktopsField;
            }
            set
            {
                this.UpfrontNumberOfDesktopsField = value;
            }
        }
    }
}
