// Stands in for System.Diagnostics.Eventing.Reader.EventLogException: .NET Framework has it, Mono's runtime does not,
// and VDIBrokerOperationsLogger throws it. Referenced only off Windows.
namespace System.Diagnostics.Eventing.Reader
{
    public class EventLogException : Exception
    {
        public EventLogException(string message) : base(message)
        {
        }
    }
}
