namespace CommunicationLib.Logger
{
    /// <summary>
    /// The levels that VDIBrokerOperationsLogger.WriteLogEntry takes, as the values of
    /// HelperCode.LogLevel.
    /// </summary>
    public static class LogLevel
    {
        public const int Verbose = (int)HelperCode.LogLevel.Debug;
        public const int Info = (int)HelperCode.LogLevel.Info;
        public const int Error = (int)HelperCode.LogLevel.Error;
    }
}
