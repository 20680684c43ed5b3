/// <summary>
/// Secured management contract; it declares nothing of its own, so that
/// VDIBrokerOperationsHelper.GetInheritedMethod finds every operation on the inherited interface.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IVDIBrokerOperationsManagement", SessionMode=System.ServiceModel.SessionMode.Required)]
public interface IVDIBrokerOperationsManagement : IVDIBrokerOperationsManagementUnsecured
{
}
