using System;

namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="ManagedDesktopProperties", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [Flags]
	public enum ManagedDesktopProperties
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DesktopGuid = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DesktopName = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DesktopIpAddress = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		UserLogonName = 8,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		VirtualizationHostName = 16,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		VirtualizationHostGuid = 32,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DesktopPoolName = 64,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DesktopPoolGuid = 128,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		VmGuidOnVirtualizationHost = 256,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		State = 512,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		IsDesktopEnabled = 1024,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AdminMessage = 2048,
	}
}
