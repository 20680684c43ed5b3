namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="ClientDevicesOrderBy", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum ClientDevicesOrderBy
	{	
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ClientDeviceGuid = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DeviceName = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DeviceIPAddress = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		LastUserLogonName = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		RequestTime = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ApproveTime = 5,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ApprovePerson = 6,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		ClientVersion = 7,
	}
}
