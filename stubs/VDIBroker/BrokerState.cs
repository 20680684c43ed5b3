// Part of the stand-in for the VDI broker: what the calls store, kept in memory for the life of the process.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using VDIBrokerContract;

namespace VDIBroker
{
    public class BrokerState
    {
        public readonly string Address;
        public readonly string AdminName;
        public readonly string AdminPassword;

        public readonly Dictionary<VDICommonSettings.VDICommonSettingsType, VDICommonSettings> CommonSettings = new Dictionary<VDICommonSettings.VDICommonSettingsType, VDICommonSettings>();
        public VDIPerformanceSettings PerformanceSettings = new VDIPerformanceSettings();
        public VDISecuritySettings SecuritySettings = new VDISecuritySettings();
        public VDIClientDevicesSettings ClientDevicesSettings = new VDIClientDevicesSettings();
        public string License;
        public readonly List<DesktopPoolBase> Pools = new List<DesktopPoolBase>();
        public readonly Dictionary<string, List<UserAccountBasic>> PoolAdmins = new Dictionary<string, List<UserAccountBasic>>();
        public readonly Dictionary<string, List<string>> PoolHosts = new Dictionary<string, List<string>>();
        public readonly List<VirtualizationHostBase> Hosts = new List<VirtualizationHostBase>();
        public readonly HashSet<string> OnlineExtensions = new HashSet<string>();
        public readonly List<Tuple<string, string>> GoldenImages = new List<Tuple<string, string>>();
        public readonly List<ManagedDesktopBase> Desktops = new List<ManagedDesktopBase>();
        public readonly List<ClientDevice> ClientDevices;
        public readonly List<LogEvent> LogEvents = new List<LogEvent>();

        public BrokerState(string address, string adminName, string adminPassword, IEnumerable<ClientDevice> clientDevices)
        {
            Address = address;
            AdminName = adminName;
            AdminPassword = adminPassword;
            ClientDevices = clientDevices.ToList();
        }

        public static FaultException<VDIBrokerException> Fault(VDIBrokerExceptionType type, string format, params object[] args)
        {
            string message = string.Format(format, args);
            return new FaultException<VDIBrokerException>(new VDIBrokerException { Type = type, Message = message }, message);
        }

        /// <summary>
        /// The account that the call's UserAccountContext header names, or null without one.
        /// </summary>
        public static UserAccountBasic CallerAccount()
        {
            var headers = OperationContext.Current.IncomingMessageHeaders;
            int index = headers.FindHeader("UserAccountContext", "http://tempuri.org");
            return index < 0 ? null : headers.GetHeader<UserAccountBasic>(index);
        }

        public DesktopPoolBase Pool(string guid)
        {
            return Pools.FirstOrDefault(p => p.DesktopPoolGuid == guid) ?? throw Fault(VDIBrokerExceptionType.GenericError, "No desktop pool {0}", guid);
        }

        public VirtualizationHostBase Host(string guid)
        {
            return Hosts.FirstOrDefault(h => h.HostGuid == guid) ?? throw Fault(VDIBrokerExceptionType.GenericError, "No virtualization host {0}", guid);
        }

        public ManagedDesktopBase Desktop(string guid)
        {
            return Desktops.FirstOrDefault(d => d.DesktopGuid == guid) ?? throw Fault(VDIBrokerExceptionType.DesktopNotFound, "No managed desktop {0}", guid);
        }

        public ClientDevice ClientDevice(string guid)
        {
            return ClientDevices.FirstOrDefault(d => d.ClientDeviceGuid == guid) ?? throw Fault(VDIBrokerExceptionType.GenericError, "No client device {0}", guid);
        }

        public static string NewGuid(string guid)
        {
            return string.IsNullOrEmpty(guid) ? Guid.NewGuid().ToString() : guid;
        }

        /// <summary>
        /// Sorts by the property that the order enum names, then skips resultsOffset and takes resultsLimit (-1 for all).
        /// </summary>
        public static T[] Page<T>(IEnumerable<T> items, Enum orderBy, bool ascending, long limit, long offset)
        {
            var property = typeof(T).GetProperty(orderBy.ToString());
            var ordered = ascending ? items.OrderBy(i => property.GetValue(i)) : items.OrderByDescending(i => property.GetValue(i));
            var page = ordered.Skip((int)offset);
            return (limit < 0 ? page : page.Take((int)limit)).ToArray();
        }

        /// <summary>
        /// True when the item has the value of every member that the filter sets; a member left null, empty or at its
        /// default sets nothing. From/Till members bound the item's time of the rest of the name; EventSeverities is a set of flags.
        /// </summary>
        public static bool Matches(object filter, object item)
        {
            if (filter == null)
            {
                return true;
            }
            foreach (var member in filter.GetType().GetProperties().Where(p => p.Name != "ExtensionData"))
            {
                object wanted = member.GetValue(filter);
                bool nullable = !member.PropertyType.IsValueType || Nullable.GetUnderlyingType(member.PropertyType) != null;
                if (wanted == null || wanted.Equals("") || (!nullable && wanted.Equals(Activator.CreateInstance(member.PropertyType)))
                    || wanted.Equals(LogEvent.Categories.All))
                {
                    continue;
                }
                if (member.Name.StartsWith("From") || member.Name.StartsWith("Till"))
                {
                    var time = (DateTime)item.GetType().GetProperty(member.Name.Substring(4)).GetValue(item);
                    if (member.Name.StartsWith("From") ? time < (DateTime)wanted : time > (DateTime)wanted)
                    {
                        return false;
                    }
                }
                else if (member.Name == "EventSeverities")
                {
                    if ((((LogEvent)item).EventSeverity & (Severity)wanted) == 0)
                    {
                        return false;
                    }
                }
                else if (!wanted.Equals(item.GetType().GetProperty(member.Name).GetValue(item)))
                {
                    return false;
                }
            }
            return true;
        }

        public DesktopPoolSummary Summary(IEnumerable<ManagedDesktopBase> desktops)
        {
            var states = desktops.Select(d => d.State).ToList();
            var deploying = new[] { ManagedDesktopBaseStates.Deploying, ManagedDesktopBaseStates.Redeploying };
            var notDeployed = deploying.Concat(new[] { ManagedDesktopBaseStates.Undeploying, ManagedDesktopBaseStates.FailedToDeploy });
            return new DesktopPoolSummary
            {
                NumberOfAllDesktops = states.Count,
                NumberOfDeployingDesktops = states.Count(s => deploying.Contains(s)),
                NumberOfDeployedDesktops = states.Count(s => !notDeployed.Contains(s)),
                NumberOfUndeployingDesktops = states.Count(s => s == ManagedDesktopBaseStates.Undeploying),
                NumberOfAssignedDesktops = desktops.Count(d => !string.IsNullOrEmpty(d.UserLogonName)),
                NumberOfConnectedDesktops = states.Count(s => s == ManagedDesktopBaseStates.Connected),
                NumberOfFailedDesktops = states.Count(s => s == ManagedDesktopBaseStates.FailedToDeploy),
            };
        }

        /// <summary>
        /// Records a notification as a log event (with the caller's account when the call names no user), and sets the
        /// state (and logon name) of the desktop it names.
        /// </summary>
        public void Record(string component, string objectGuid, string eventType, Severity severity, string details,
            ManagedDesktopBaseStates? newState = null, string username = null)
        {
            lock (this)
            {
                var desktop = Desktops.FirstOrDefault(d => objectGuid != null && d.VmGuidOnVirtualizationHost == objectGuid);
                LogEvents.Add(new LogEvent
                {
                    EventSource = LogEvent.Sources.Broker,
                    BrokerHostname = Environment.MachineName,
                    Component = component,
                    EventObjectGuid = objectGuid,
                    EventObjectName = desktop?.DesktopName,
                    EventType = eventType,
                    EventCategory = newState.HasValue && username == null ? LogEvent.Categories.Power : LogEvent.Categories.Task,
                    EventSeverity = severity,
                    Details = details,
                    Username = username ?? CallerAccount()?.Username,
                    TimeStamp = DateTime.Now,
                });
                if (desktop != null && newState.HasValue)
                {
                    desktop.State = newState.Value;
                    desktop.UserLogonName = username ?? desktop.UserLogonName;
                }
            }
        }
    }
}
