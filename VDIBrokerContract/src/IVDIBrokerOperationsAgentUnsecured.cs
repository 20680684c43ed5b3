[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IVDIBrokerOperationsAgentUnsecured", SessionMode=System.ServiceModel.SessionMode.Required)]
public interface IVDIBrokerOperationsAgentUnsecured
{
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/CreateNotificationSessionVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/CreateNotificationSession", ReplyAction="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/CreateNotificationSessionResponse")]
    void CreateNotificationSession(string vmGuidOnVirtualizationHost, string vmOnVirtualizationHostPassword);

    [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/CloseNotificationSession", ReplyAction="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/CloseNotificationSessionResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/CloseNotificationSessionVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void CloseNotificationSession();

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/ManagedDesktopLogonNotification")]
    void ManagedDesktopLogonNotification(VDIBrokerContract.ManagedDesktopBaseStates newState, int sessionId, string username, bool isLocalAdmin);

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/ManagedDesktopPrintNotification")]
    void ManagedDesktopPrintNotification(VDIBrokerContract.Severity severity, string details);

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsAgentUnsecured/ManagedDesktopAgentNotification")]
    void ManagedDesktopAgentNotification(VDIBrokerContract.ServiceNotifications notificationType, VDIBrokerContract.Severity severity, string details);
}
