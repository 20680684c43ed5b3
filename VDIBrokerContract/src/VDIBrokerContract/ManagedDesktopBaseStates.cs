using System;

namespace VDIBrokerContract
{
	/// <summary>
	/// Enum describing the different desktop states
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(Name="ManagedDesktopBase.States", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum ManagedDesktopBaseStates
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Deploying = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Starting = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Started = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Connecting = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Connected = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Disconnected = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Stopping = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Stopped = 7,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Undeploying = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Redeploying = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FailedToDeploy = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Migrating = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotReady = 12,
    }
}
