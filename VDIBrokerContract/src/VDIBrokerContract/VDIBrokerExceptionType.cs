namespace VDIBrokerContract
{
	[System.Runtime.Serialization.DataContractAttribute(Name="VDIBrokerExceptionType", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	public enum VDIBrokerExceptionType
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		InvalidAdDomain = 0,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		InvalidCredentials = 1,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		RottenCredentials = 2,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		PasswordDoesntMatchPolicies = 3,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AccountIsLocked = 4,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		InternalAdError = 5,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DatabaseError = 6,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AgentError = 7,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		LicenseNotFound = 8,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		LicenseLimitExceeded = 9,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		LicenseExpired = 10,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		LicenseGenericError = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DesktopNotFound = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DesktopNotAssigned = 13,		
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PoolConnectionDisabled = 14,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DesktopConnectionDisabled = 15,		
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DesktopLimitReached = 16,		
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClientDeviceNotDeserialized = 17,		
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClientDeviceNotYetApproved = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AccountIsDisabled = 19,
		[System.Runtime.Serialization.EnumMemberAttribute()]
		AccountExpired = 20,		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		GenericError = 256,
	}
}
