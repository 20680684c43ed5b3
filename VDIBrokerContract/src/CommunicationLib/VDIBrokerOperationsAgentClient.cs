#pragma warning disable 1591

namespace CommunicationLib {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VDIBrokerOperationsAgentClient : System.ServiceModel.ClientBase<IVDIBrokerOperationsAgent>, IVDIBrokerOperationsAgent, IVDIBrokerOperationsAgentUnsecured {
        
        public VDIBrokerOperationsAgentClient() {
        }
        
        public VDIBrokerOperationsAgentClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public VDIBrokerOperationsAgentClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VDIBrokerOperationsAgentClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public VDIBrokerOperationsAgentClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public void CreateNotificationSession(string vmGuidOnVirtualizationHost, string vmOnVirtualizationHostPassword) {
            base.Channel.CreateNotificationSession(vmGuidOnVirtualizationHost, vmOnVirtualizationHostPassword);
        }
        
        public void CloseNotificationSession() {
            base.Channel.CloseNotificationSession();
        }

        public void ManagedDesktopLogonNotification(VDIBrokerContract.ManagedDesktopBaseStates newState, int sessionId, string username, bool isLocalAdmin) {
            base.Channel.ManagedDesktopLogonNotification(newState, sessionId, username, isLocalAdmin);
        }
        
        public void ManagedDesktopPrintNotification(VDIBrokerContract.Severity severity, string details) {
            base.Channel.ManagedDesktopPrintNotification(severity, details);
        }
        
        public void ManagedDesktopAgentNotification(VDIBrokerContract.ServiceNotifications notificationType, VDIBrokerContract.Severity severity, string details) {
            base.Channel.ManagedDesktopAgentNotification(notificationType, severity, details);
        }
    }
}
#pragma warning restore 1591
