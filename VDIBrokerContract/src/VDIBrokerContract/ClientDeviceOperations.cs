using System;

namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="ClientDeviceOperations", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
	public enum ClientDeviceOperations
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Approve = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Remove = 1,

	}
}
