namespace VDIBrokerContract {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VirtualizationHostExtensionState", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class VirtualizationHostExtensionState : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string VirtualizationHostGuidField;
        
        private string ExtensionVersionField;
        
        private bool ExtensionVersionSupportedField;
        
        private bool IsOnlineField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualizationHostGuid {
            get {
                return this.VirtualizationHostGuidField;
            }
            set {
                this.VirtualizationHostGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExtensionVersion {
            get {
                return this.ExtensionVersionField;
            }
            set {
                this.ExtensionVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExtensionVersionSupported {
            get {
                return this.ExtensionVersionSupportedField;
            }
            set {
                this.ExtensionVersionSupportedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOnline {
            get {
                return this.IsOnlineField;
            }
            set {
                this.IsOnlineField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedDesktopsFilter", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class ManagedDesktopsFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string DesktopNameField;
        
        private string DesktopIpAddressField;
        
        private string DesktopPoolGuidField;
        
        private System.Nullable<bool> IsDesktopEnabledField;
        
        private string DesktopPoolNameField;
        
        private string UserLogonNameField;
        
        private string UserDisplayNameField;
        
        private string UserEmailField;
        
        private string VirtualizationHostNameField;
        
        private string VirtualizationHostGuidField;
        
        private System.Nullable<VDIBrokerContract.ManagedDesktopBaseStates> StateField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopName {
            get {
                return this.DesktopNameField;
            }
            set {
                this.DesktopNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopIpAddress {
            get {
                return this.DesktopIpAddressField;
            }
            set {
                this.DesktopIpAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopPoolGuid {
            get {
                return this.DesktopPoolGuidField;
            }
            set {
                this.DesktopPoolGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsDesktopEnabled {
            get {
                return this.IsDesktopEnabledField;
            }
            set {
                this.IsDesktopEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopPoolName {
            get {
                return this.DesktopPoolNameField;
            }
            set {
                this.DesktopPoolNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserLogonName {
            get {
                return this.UserLogonNameField;
            }
            set {
                this.UserLogonNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserDisplayName {
            get {
                return this.UserDisplayNameField;
            }
            set {
                this.UserDisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserEmail {
            get {
                return this.UserEmailField;
            }
            set {
                this.UserEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualizationHostName {
            get {
                return this.VirtualizationHostNameField;
            }
            set {
                this.VirtualizationHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualizationHostGuid {
            get {
                return this.VirtualizationHostGuidField;
            }
            set {
                this.VirtualizationHostGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<VDIBrokerContract.ManagedDesktopBaseStates> State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
    }
    
    /// <summary>
    /// This class complements ManagedDesktopBase class to define a managed desktop
    /// </summary> 
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedDesktopBasic", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VDIBrokerContract.ManagedDesktopBase))]
    public class ManagedDesktopBasic : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AdminMessageField;
        
        private string DesktopGuidField;
        
        private string DesktopIpAddressField;
        
        private string DesktopNameField;
        
        private string DesktopPoolGuidField;
        
        private bool IsDesktopEnabledField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdminMessage {
            get {
                return this.AdminMessageField;
            }
            set {
                this.AdminMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopGuid {
            get {
                return this.DesktopGuidField;
            }
            set {
                this.DesktopGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopIpAddress {
            get {
                return this.DesktopIpAddressField;
            }
            set {
                this.DesktopIpAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopName {
            get {
                return this.DesktopNameField;
            }
            set {
                this.DesktopNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopPoolGuid {
            get {
                return this.DesktopPoolGuidField;
            }
            set {
                this.DesktopPoolGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDesktopEnabled {
            get {
                return this.IsDesktopEnabledField;
            }
            set {
                this.IsDesktopEnabledField = value;
            }
        }
    }
    
    /// <summary>
    /// This class defines additional properties for a managed desktops that are not defined in the base class
    /// </summary> 
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ManagedDesktopBase", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class ManagedDesktopBase : VDIBrokerContract.ManagedDesktopBasic {
        
        private string UserLogonNameField;
        
        private string UserDisplayNameField;
        
        private string UserEmailField;
        
        private string DesktopPoolNameField;
        
        private VDIBrokerContract.ManagedDesktopBaseStates StateField;
        
        private string VirtualizationHostGuidField;
        
        private string VirtualizationHostNameField;
        
        private string VmGuidOnVirtualizationHostField;
        
        private bool IsAgentOnlineField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserLogonName {
            get {
                return this.UserLogonNameField;
            }
            set {
                this.UserLogonNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserDisplayName {
            get {
                return this.UserDisplayNameField;
            }
            set {
                this.UserDisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserEmail {
            get {
                return this.UserEmailField;
            }
            set {
                this.UserEmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DesktopPoolName {
            get {
                return this.DesktopPoolNameField;
            }
            set {
                this.DesktopPoolNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.ManagedDesktopBaseStates State {
            get {
                return this.StateField;
            }
            set {
                this.StateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualizationHostGuid {
            get {
                return this.VirtualizationHostGuidField;
            }
            set {
                this.VirtualizationHostGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VirtualizationHostName {
            get {
                return this.VirtualizationHostNameField;
            }
            set {
                this.VirtualizationHostNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VmGuidOnVirtualizationHost {
            get {
                return this.VmGuidOnVirtualizationHostField;
            }
            set {
                this.VmGuidOnVirtualizationHostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAgentOnline {
            get {
                return this.IsAgentOnlineField;
            }
            set {
                this.IsAgentOnlineField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogEvent", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class LogEvent : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private VDIBrokerContract.LogEvent.Sources EventSourceField;
        
        private string BrokerHostnameField;
        
        private string ComponentField;
        
        private string DetailsField;
        
        private string Details2Field;
        
        private VDIBrokerContract.LogEvent.Categories EventCategoryField;
        
        private string EventObjectGuidField;
        
        private string EventObjectNameField;
        
        private VDIBrokerContract.Severity EventSeverityField;
        
        private string EventTypeField;
        
        private string LocationIpAddressField;
        
        private System.DateTime TimeStampField;
        
        private string UsernameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.LogEvent.Sources EventSource {
            get {
                return this.EventSourceField;
            }
            set {
                this.EventSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrokerHostname {
            get {
                return this.BrokerHostnameField;
            }
            set {
                this.BrokerHostnameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Component {
            get {
                return this.ComponentField;
            }
            set {
                this.ComponentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Details {
            get {
                return this.DetailsField;
            }
            set {
                this.DetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Details2 {
            get {
                return this.Details2Field;
            }
            set {
                this.Details2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.LogEvent.Categories EventCategory {
            get {
                return this.EventCategoryField;
            }
            set {
                this.EventCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventObjectGuid {
            get {
                return this.EventObjectGuidField;
            }
            set {
                this.EventObjectGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventObjectName {
            get {
                return this.EventObjectNameField;
            }
            set {
                this.EventObjectNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.Severity EventSeverity {
            get {
                return this.EventSeverityField;
            }
            set {
                this.EventSeverityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventType {
            get {
                return this.EventTypeField;
            }
            set {
                this.EventTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationIpAddress {
            get {
                return this.LocationIpAddressField;
            }
            set {
                this.LocationIpAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TimeStamp {
            get {
                return this.TimeStampField;
            }
            set {
                this.TimeStampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                this.UsernameField = value;
            }
        }
        
        /// <summary>
        /// Enumeretes event categories
        /// </summary>  
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="LogEvent.Categories", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
        public enum Categories {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Task = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Audit = 1,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Power = 2,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            All = 3,
        }
        
        /// <summary>
        /// Enumeretes event sources
        /// </summary>  
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="LogEvent.Sources", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
        public enum Sources {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Broker = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Client = 1,
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogEventsFilter", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class LogEventsFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private VDIBrokerContract.LogEvent.Sources EventSourceField;
        
        private string EventObjectGuidField;
        
        private string EventObjectNameField;
        
        private string EventTypeField;
        
        private string UsernameField;
        
        private string ComponentField;
        
        private VDIBrokerContract.LogEvent.Categories EventCategoryField;
        
        private VDIBrokerContract.Severity EventSeveritiesField;
        
        private System.DateTime FromTimeStampField;
        
        private System.DateTime TillTimeStampField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.LogEvent.Sources EventSource {
            get {
                return this.EventSourceField;
            }
            set {
                this.EventSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventObjectGuid {
            get {
                return this.EventObjectGuidField;
            }
            set {
                this.EventObjectGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventObjectName {
            get {
                return this.EventObjectNameField;
            }
            set {
                this.EventObjectNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EventType {
            get {
                return this.EventTypeField;
            }
            set {
                this.EventTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                this.UsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Component {
            get {
                return this.ComponentField;
            }
            set {
                this.ComponentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.LogEvent.Categories EventCategory {
            get {
                return this.EventCategoryField;
            }
            set {
                this.EventCategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.Severity EventSeverities {
            get {
                return this.EventSeveritiesField;
            }
            set {
                this.EventSeveritiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FromTimeStamp {
            get {
                return this.FromTimeStampField;
            }
            set {
                this.FromTimeStampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TillTimeStamp {
            get {
                return this.TillTimeStampField;
            }
            set {
                this.TillTimeStampField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BrokerBase", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class BrokerBase : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BrokerAddressField;
        
        private string BrokerNameField;
        
        private bool IsOnlineField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrokerAddress {
            get {
                return this.BrokerAddressField;
            }
            set {
                this.BrokerAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrokerName {
            get {
                return this.BrokerNameField;
            }
            set {
                this.BrokerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOnline {
            get {
                return this.IsOnlineField;
            }
            set {
                this.IsOnlineField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="VDIClientDevicesSettings", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class VDIClientDevicesSettings : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool ApproveDevicesAutomaticallyField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApproveDevicesAutomatically {
            get {
                return this.ApproveDevicesAutomaticallyField;
            }
            set {
                this.ApproveDevicesAutomaticallyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientDevice", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class ClientDevice : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ClientDeviceGuidField;
        
        private string DeviceNameField;
        
        private string DeviceIPAddressField;
        
        private string DeviceMacAddressField;
        
        private string OSInfoField;
        
        private string CPUInfoField;
        
        private string RAMInfoField;
        
        private string HDDInfoField;
        
        private string LastUserLogonNameField;
        
        private System.DateTime RequestTimeField;
        
        private VDIBrokerContract.ClientDevice.Statuses ApproveStatusField;
        
        private System.DateTime ApproveTimeField;
        
        private string ApprovePersonField;
        
        private string ClientVersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientDeviceGuid {
            get {
                return this.ClientDeviceGuidField;
            }
            set {
                this.ClientDeviceGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceName {
            get {
                return this.DeviceNameField;
            }
            set {
                this.DeviceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceIPAddress {
            get {
                return this.DeviceIPAddressField;
            }
            set {
                this.DeviceIPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceMacAddress {
            get {
                return this.DeviceMacAddressField;
            }
            set {
                this.DeviceMacAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OSInfo {
            get {
                return this.OSInfoField;
            }
            set {
                this.OSInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CPUInfo {
            get {
                return this.CPUInfoField;
            }
            set {
                this.CPUInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RAMInfo {
            get {
                return this.RAMInfoField;
            }
            set {
                this.RAMInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HDDInfo {
            get {
                return this.HDDInfoField;
            }
            set {
                this.HDDInfoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUserLogonName {
            get {
                return this.LastUserLogonNameField;
            }
            set {
                this.LastUserLogonNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RequestTime {
            get {
                return this.RequestTimeField;
            }
            set {
                this.RequestTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.ClientDevice.Statuses ApproveStatus {
            get {
                return this.ApproveStatusField;
            }
            set {
                this.ApproveStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ApproveTime {
            get {
                return this.ApproveTimeField;
            }
            set {
                this.ApproveTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovePerson {
            get {
                return this.ApprovePersonField;
            }
            set {
                this.ApprovePersonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientVersion {
            get {
                return this.ClientVersionField;
            }
            set {
                this.ClientVersionField = value;
            }
        }
        
        /// <summary>
        /// Defines the approve status of a client
        /// </summary>
        [System.Runtime.Serialization.DataContractAttribute(Name="ClientDevice.Statuses", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
        public enum Statuses {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Pending = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Approved = 1,
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientDevicesFilter", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    public class ClientDevicesFilter : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ClientDeviceGuidField;
        
        private string DeviceNameField;
        
        private string DeviceIPAddressField;
        
        private string LastUserLogonNameField;
        
        private System.DateTime FromRequestTimeField;
        
        private System.DateTime TillRequestTimeField;
        
        private VDIBrokerContract.ClientDevice.Statuses ApproveStatusField;
        
        private System.DateTime FromApproveTimeField;
        
        private System.DateTime TillApproveTimeField;
        
        private string ApprovePersonField;
        
        private string ClientVersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientDeviceGuid {
            get {
                return this.ClientDeviceGuidField;
            }
            set {
                this.ClientDeviceGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceName {
            get {
                return this.DeviceNameField;
            }
            set {
                this.DeviceNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceIPAddress {
            get {
                return this.DeviceIPAddressField;
            }
            set {
                this.DeviceIPAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastUserLogonName {
            get {
                return this.LastUserLogonNameField;
            }
            set {
                this.LastUserLogonNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FromRequestTime {
            get {
                return this.FromRequestTimeField;
            }
            set {
                this.FromRequestTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TillRequestTime {
            get {
                return this.TillRequestTimeField;
            }
            set {
                this.TillRequestTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VDIBrokerContract.ClientDevice.Statuses ApproveStatus {
            get {
                return this.ApproveStatusField;
            }
            set {
                this.ApproveStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FromApproveTime {
            get {
                return this.FromApproveTimeField;
            }
            set {
                this.FromApproveTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime TillApproveTime {
            get {
                return this.TillApproveTimeField;
            }
            set {
                this.TillApproveTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApprovePerson {
            get {
                return this.ApprovePersonField;
            }
            set {
                this.ApprovePersonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClientVersion {
            get {
                return this.ClientVersionField;
            }
            set {
                this.ClientVersionField = value;
            }
        }
    }
}
