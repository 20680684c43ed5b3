namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="ServiceNotifications", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum ServiceNotifications
	{	
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Heartbeat = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Message = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Shutdown = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Integrity = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceStart = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceStop = 5,
	}
}
