namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="VirtualizationHostsOrderBy", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum VirtualizationHostsOrderBy
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		HostName = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		HostAddress = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		IsOnline = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		VirtualizationTechnology = 3,
	}
}
