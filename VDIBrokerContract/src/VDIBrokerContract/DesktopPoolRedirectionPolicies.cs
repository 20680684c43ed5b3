using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DesktopPoolRedirectionPolicies", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class DesktopPoolRedirectionPolicies : object , System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private bool RedirectLocalDisksField;

        private bool RedirectRemovableDisksField;

        private bool RedirectPrintersField;

        private bool RedirectSmartCardsField;

        private bool RedirectUSBDevicesField;

        private bool RedirectClipboardField;

        private bool RedirectComPortsField;

        private bool RedirectSoundField;

        private bool RedirectMicrophoneField;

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
        public bool RedirectLocalDisks
        {
            get
            {
                return this.RedirectLocalDisksField;
            }
            set
            {
                this.RedirectLocalDisksField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectRemovableDisks
        {
            get
            {
                return this.RedirectRemovableDisksField;
            }
            set
            {
                this.RedirectRemovableDisksField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectPrinters
        {
            get
            {
                return this.RedirectPrintersField;
            }
            set
            {
                this.RedirectPrintersField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectSmartCards
        {
            get
            {
                return this.RedirectSmartCardsField;
            }
            set
            {
                this.RedirectSmartCardsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectUSBDevices
        {
            get
            {
                return this.RedirectUSBDevicesField;
            }
            set
            {
                this.RedirectUSBDevicesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectClipboard
        {
            get
            {
                return this.RedirectClipboardField;
            }
            set
            {
                this.RedirectClipboardField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectComPorts
        {
            get
            {
                return this.RedirectComPortsField;
            }
            set
            {
                this.RedirectComPortsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectSound
        {
            get
            {
                return this.RedirectSoundField;
            }
            set
            {
                this.RedirectSoundField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RedirectMicrophone
        {
            get
            {
                return this.RedirectMicrophoneField;
            }
            set
            {
                this.RedirectMicrophoneField = value;
            }
        }
    }
}
