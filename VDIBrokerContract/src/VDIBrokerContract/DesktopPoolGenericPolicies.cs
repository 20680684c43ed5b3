using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VDIBrokerContract
{
    [DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "DesktopPoolGenericPolicies", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class DesktopPoolGenericPolicies : object , System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private DesktopPoolGenericPolicies.ActionsAfterLogoff ActionAfterLogoffField;

        private DesktopPoolGenericPolicies.LocalUserGroups DesktopUserGroupField;

        private int TimeInSecondsBeforeLogoffAfterDisconnectField;

        private int TimeInSecondsBeforeIdleUserDisconnectField;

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
        public DesktopPoolGenericPolicies.ActionsAfterLogoff ActionAfterLogoff
        {
            get
            {
                return this.ActionAfterLogoffField;
            }
            set
            {
                this.ActionAfterLogoffField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public DesktopPoolGenericPolicies.LocalUserGroups DesktopUserGroup
        {
            get
            {
                return this.DesktopUserGroupField;
            }
            set
            {
                this.DesktopUserGroupField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeInSecondsBeforeLogoffAfterDisconnect
        {
            get
            {
                return this.TimeInSecondsBeforeLogoffAfterDisconnectField;
            }
            set
            {
                this.TimeInSecondsBeforeLogoffAfterDisconnectField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeInSecondsBeforeIdleUserDisconnect
        {
            get
            {
                return this.TimeInSecondsBeforeIdleUserDisconnectField;
            }
            set
            {
                this.TimeInSecondsBeforeIdleUserDisconnectField = value;
            }
        }

        [System.Runtime.Serialization.DataContractAttribute(Name = "DesktopPoolGenericPolicies.ActionsAfterLogoff", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ActionsAfterLogoff : int
        {

            [System.Runtime.Serialization.EnumMemberAttribute()]
            DoNothing = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Shutdown = 1,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Destroy = 2,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Redeploy = 3,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Deassign = 4,
        }

        [System.Flags()]
        [System.Runtime.Serialization.DataContractAttribute(Name = "DesktopPoolGenericPolicies.LocalUserGroups", Namespace = "http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum LocalUserGroups : int
        {

            [System.Runtime.Serialization.EnumMemberAttribute()]
            RemoteDesktopUsers = 0,

            [System.Runtime.Serialization.EnumMemberAttribute()]
            Administrators = 1,
        }
    }
}
