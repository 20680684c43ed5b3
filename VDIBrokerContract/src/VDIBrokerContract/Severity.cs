using System;

namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="Severity", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
	public enum Severity
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Success = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Info = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Warning = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Error = 8,
	}
}
