namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="DesktopPoolsOrderBy", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum DesktopPoolsOrderBy
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DesktopPoolName = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		IsAutomatic = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		NumberOfDeployedDesktops = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		NumberOfConnectedDesktops = 3,
	}
}
