[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IVDIBrokerOperationsExtensionUnsecured", SessionMode=System.ServiceModel.SessionMode.Required)]
public interface IVDIBrokerOperationsExtensionUnsecured
{
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/CreateNotificationSessionVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/CreateNotificationSession", ReplyAction="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/CreateNotificationSessionResponse")]
    void CreateNotificationSession(string virtualizationHostGuid, string virtualizationHostPassword);

    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/CloseNotificationSessionVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/CloseNotificationSession", ReplyAction="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/CloseNotificationSessionResponse")]
    void CloseNotificationSession();

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/ManagedDesktopPowerNotification")]
    void ManagedDesktopPowerNotification(string vmGuidOnVirtualizationHost, VDIBrokerContract.ManagedDesktopBaseStates newState);

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/ManagedDesktopLogonNotification")]
    void ManagedDesktopLogonNotification(string vmGuidOnVirtualizationHost, VDIBrokerContract.ManagedDesktopBaseStates newState, int sessionId, string username, bool isLocalAdmin);

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/ManagedDesktopPrintNotification")]
    void ManagedDesktopPrintNotification(string vmGuidOnVirtualizationHost, VDIBrokerContract.Severity severity, string details);

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/ManagedDesktopMigrationNotification")]
    void ManagedDesktopMigrationNotification(string vmGuidOnVirtualizationHost, VDIBrokerContract.ManagedDesktopMigrationNotifications notificationType, bool isRunning);

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/ManagedDesktopRestoreNotification")]
    void ManagedDesktopRestoreNotification(string vmGuidOnVirtualizationHost);

    [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IVDIBrokerOperationsExtensionUnsecured/VirtualizationHostNotification")]
    void VirtualizationHostNotification(VDIBrokerContract.ServiceNotifications notificationType, VDIBrokerContract.Severity severity, string details);
}
