using System;

namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="ManagedDesktopOperationFlags", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
	public enum ManagedDesktopOperationFlags
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		None = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReduceAvailableNumberOfDesktops = 1,
	}
}
