namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="VirtualizationTechnologies", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum VirtualizationTechnologies
	{		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ContainersWindows = 0,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		CloudServer = 1,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Any = 8,
	}	
}
