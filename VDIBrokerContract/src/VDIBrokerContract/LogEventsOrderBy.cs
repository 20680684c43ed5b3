namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="LogEventsOrderBy", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum LogEventsOrderBy
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		TimeStamp = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BrokerHostname = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Username = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Component = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LocationIpAddress = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EventCategory = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EventObjectName = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EventType = 7,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EventSeverity = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Details = 9,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Details2 = 10,
	}
}
