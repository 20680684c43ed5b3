namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="ManagedDesktopMigrationNotifications", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum ManagedDesktopMigrationNotifications
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Begin = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Complete = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Abort = 2
    }
}
