using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "VirtualizationHostBase", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class VirtualizationHostBase : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string HostAddressField;

        private string HostGuidField;

        private string HostNameField;

        private bool IsOnlineField;

        private string PasswordField;

        private string UsernameField;

        private VirtualizationTechnologies VirtualizationTechnologyField;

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
        public string HostAddress
        {
            get
            {
                return this.HostAddressField;
            }
            set
            {
                this.HostAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostGuid
        {
            get
            {
                return this.HostGuidField;
            }
            set
            {
                this.HostGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostName
        {
            get
            {
                return this.HostNameField;
            }
            set
            {
                this.HostNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOnline
        {
            get
            {
                return this.IsOnlineField;
            }
            set
            {
                this.IsOnlineField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password
        {
            get
            {
                return this.PasswordField;
            }
            set
            {
                this.PasswordField = value;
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
    }
}
