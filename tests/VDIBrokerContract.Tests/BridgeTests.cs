/*
 * Drives the Module1 bridge against a live TestBroker. The first test pins managed strings with
 * fixed, so Module1's entry points receive char pointers the way a native caller passes them. A
 * separate management client then reads back the pool, desktop and device changes and confirms
 * that Disconnect dropped the broker client. A second test works the BrokerClientRoot holder
 * through pointers to a stack value. BridgeConverterTests needs no broker: it checks the enum,
 * filter and time conversions between the IWcfBridge types and the contract types, including the
 * fallbacks for values that have no counterpart.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace VDIBrokerContract.Tests
{
    /// <summary>
    /// Module1 called as native code calls it, with strings pinned as char*.
    /// </summary>
    public unsafe class BridgeTests : IDisposable
    {
        /// <summary>
        /// xunit creates a new instance for each test, so each test starts its own broker, and
        /// Dispose tears it down afterwards.
        /// </summary>
        private readonly TestBroker _broker = new TestBroker();

        public void Dispose()
        {
            _broker.Dispose();
        }

        [Fact]
        public void Bridge_ConnectsUpdatesAPoolChangesADesktopApprovesADeviceAndDisconnects()
        {
            // This separate management client sets up state and later reads it back, apart from
            // the connection Module1 opens.
            var management = _broker.Management();
            var pool = (string)management.Invoke("CreateDesktopPool", new DesktopPoolBase { DesktopPoolName = "Pool" });
            // One desktop is created so that the lookup below has an element at index zero. A null
            // filter matches every desktop, -1 takes all and 0 skips none.
            management.Invoke("CreateManagedDesktops", pool, 1u);
            var desktop = ((ManagedDesktopBase[])management.Invoke("GetManagedDesktops", null, ManagedDesktopProperties.DesktopName, true, -1L, 0L))[0];

            // fixed pins every string for the whole block, so each char pointer stays valid while
            // Module1 reads it.
            fixed (char* address = _broker.Address, name = TestBroker.AdminName, password = TestBroker.AdminPassword,
                poolGuid = pool, desktopGuid = desktop.DesktopGuid, deviceGuid = "device-1")
            {
                // The calls below take no client, so they rely on the connection Connect opens;
                // after Disconnect, GetBrokerClient is expected to return null.
                Module1.Connect(address, name, password);
                Module1.UpdateDesktopPool(poolGuid, true);
                // The bridge enums are cast straight from the contract values, so this relies on
                // both enums giving Start and Approve the same numbers.
                Module1.ExecuteManagedDesktopOperation(desktopGuid, (IWcfBridge.ManagedDesktopOperations)ManagedDesktopOperations.Start);
                // device-1 is one of the devices the broker already knows at startup.
                Module1.ExecuteClientDeviceOperation(deviceGuid, (IWcfBridge.ClientDeviceOperations)ClientDeviceOperations.Approve);
                Module1.Disconnect();
            }

            // UpdateDesktopPool with true is confirmed by the golden image update time no longer
            // holding its default value.
            Assert.NotEqual(default(DateTime), ((DesktopPoolBase)management.Invoke("GetDesktopPoolByGuid", pool)).ProvisionSettings.GoldenImageUpdateTime);
            Assert.Equal(ManagedDesktopBaseStates.Started, ((ManagedDesktopBase)management.Invoke("GetManagedDesktopByGuid", desktop.DesktopGuid)).State);
            Assert.Equal(ClientDevice.Statuses.Approved, ((ClientDevice)management.Invoke("GetClientDeviceByGuid", "device-1")).ApproveStatus);
            Assert.Null(Module1.GetBrokerClient());
            management.Close();
        }

        [Fact]
        public void BrokerClientRoot_HoldsTheClientUntilReleased()
        {
            var client = _broker.Management();
            BrokerClientRoot root;
            // The root lives on the stack and is reached only through its address; the test keeps
            // the order Construct, Assign, Get and Arrow, then Destruct.
            Module1.BrokerClientRootConstruct(&root);

            Module1.BrokerClientRootAssign(&root, client);
            Assert.Same(client, Module1.BrokerClientRootGet(&root));
            Assert.Same(client, Module1.BrokerClientRootArrow(&root));
            // Assigning null releases the held client, and Get then yields null.
            Module1.BrokerClientRootAssign(&root, null);
            Assert.Null(Module1.BrokerClientRootGet(&root));
            Module1.BrokerClientRootDestruct(&root);
            // After Destruct, the test reads the struct's first pointer-sized slot by
            // reinterpreting its address as void** and checks that it is null.
            Assert.True(*(void**)&root == null);
            client.Close();
        }
    }

    public unsafe class BridgeConverterTests
    {
        [Fact]
        public void OrderConverters_NameTheContractsMembersAndFallBackToTheFirst()
        {
            // The descending and ascending bridge members both map to one contract member, so the
            // direction is not part of the result. An out-of-range value such as 99 falls back to
            // TimeStamp.
            Assert.Equal(LogEventsOrderBy.EventSeverity, Module1.ConvertLogEventsOrderByToManagedOne(IWcfBridge.LogEventsOrderBy.EventSeverityDesc));
            Assert.Equal(LogEventsOrderBy.TimeStamp, Module1.ConvertLogEventsOrderByToManagedOne((IWcfBridge.LogEventsOrderBy)99));
            Assert.Equal(DesktopPoolsOrderBy.IsAutomatic, Module1.ConvertDesktopPoolsOrderByToManagedOne(IWcfBridge.DesktopPoolsOrderBy.IsAutomaticPoolAsc));
            // None has no contract counterpart and yields DesktopPoolName.
            Assert.Equal(DesktopPoolsOrderBy.DesktopPoolName, Module1.ConvertDesktopPoolsOrderByToManagedOne(IWcfBridge.DesktopPoolsOrderBy.None));
            // The names can differ between the two sides: Status orders by IsOnline and LastUser
            // by LastUserLogonName. UserEmail and Status have no counterpart and fall back to
            // DesktopGuid and ClientDeviceGuid.
            Assert.Equal(VirtualizationHostsOrderBy.IsOnline, Module1.ConvertVirtualizationHostsOrderByToManagedOne(IWcfBridge.VirtualizationHostsOrderBy.Status));
            Assert.Equal(ManagedDesktopProperties.DesktopIpAddress, Module1.ConvertManagedDesktopsOrderByToManagedOne(IWcfBridge.ManagedDesktopsOrderBy.DesktopIpAddress));
            Assert.Equal(ManagedDesktopProperties.DesktopGuid, Module1.ConvertManagedDesktopsOrderByToManagedOne(IWcfBridge.ManagedDesktopsOrderBy.UserEmail));
            Assert.Equal(ClientDevicesOrderBy.LastUserLogonName, Module1.ConvertClientDevicesOrderByToManagedOne(IWcfBridge.ClientDevicesOrderBy.LastUser));
            Assert.Equal(ClientDevicesOrderBy.ClientDeviceGuid, Module1.ConvertClientDevicesOrderByToManagedOne(IWcfBridge.ClientDevicesOrderBy.Status));
        }

        [Fact]
        public void StateConverters_MapTheSharedStatesBothWaysAndReadZeroAsNoStateFilter()
        {
            Assert.Equal(IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesManagedDeploying, Module1.ConvertManagedDesktopStateFromWcfOne(ManagedDesktopBaseStates.Deploying));
            // Started has no bridge state of its own and is reported as InventoryOnly. In the
            // other direction, Suspended maps to NotReady.
            Assert.Equal(IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesInventoryOnly, Module1.ConvertManagedDesktopStateFromWcfOne(ManagedDesktopBaseStates.Started));
            Assert.Equal(ManagedDesktopBaseStates.Undeploying, Module1.ConvertManagedDesktopStateToWcfOne(IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesManagedUndeploying));
            Assert.Equal(ManagedDesktopBaseStates.NotReady, Module1.ConvertManagedDesktopStateToWcfOne(IWcfBridge.ManagedDesktop.States.ManagedDesktopStatesManagedSuspended));

            // AllocHGlobal does not clear the memory, so the loop zero-fills the 64-byte block
            // before it is read as a filter.
            IntPtr filter = Marshal.AllocHGlobal(64);
            for (int i = 0; i < 64; i++)
            {
                ((byte*)filter)[i] = 0;
            }
            var converted = Module1.ConvertManagedDesktopsFilterToManagedOne((IWcfBridge.ManagedDesktopsFilter*)filter);
            // The block is freed before the asserts, which read only the managed result.
            Marshal.FreeHGlobal(filter);
            // A zero state means no state filter and a zero enabled flag means no enabled filter,
            // so both come back null rather than as the first enum value or false.
            Assert.Null(converted.State);
            Assert.Null(converted.IsDesktopEnabled);
            // A null pointer converts to a null filter.
            Assert.Null(Module1.ConvertManagedDesktopsFilterToManagedOne(null));
        }

        [Fact]
        public void TimeConverters_CountSecondsSinceTheEpochInUtcWithZeroForNoTime()
        {
            var secondDay = new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc);

            // DateTime.MinValue converts to 0. One day after the epoch gives 24 × 3600 = 86400
            // seconds.
            Assert.Equal(0, Module1.ConvertTimeFromWcfOne(DateTime.MinValue));
            Assert.Equal(86400, Module1.ConvertTimeFromWcfOne(secondDay));
            // ToUniversalTime is applied before comparing, because ConvertTimeToWcfOne can return
            // local time.
            Assert.Equal(secondDay, Module1.ConvertTimeToWcfOne(86400).ToUniversalTime());
            // Zero converts back to the epoch, not to MinValue, so zero means "no time" only in
            // the direction from WCF.
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc), Module1.ConvertTimeToWcfOne(0).ToUniversalTime());
            // A time one day before the epoch, -86400 seconds, throws OverflowException instead of
            // returning a negative count.
            Assert.Throws<OverflowException>(() => Module1.ConvertTimeFromWcfOne(secondDay.AddDays(-2)));
        }
    }
}
