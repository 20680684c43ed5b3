/// <summary>
/// The bridge's own functions, which join native callers to the library's management client.
/// </summary>
internal unsafe partial class Module1
{
    // The module-level root that keeps the broker client between the native calls.
    private static BrokerClientRoot brokerClientRoot;

    internal static void ConnectToBroker(char* brokerAddress, char* username, char* password)
    {
        CommunicationLib.IVDIBrokerOperationsClient client = new CommunicationLib.VDIBrokerOperationsClient<IVDIBrokerOperationsManagement>(
            "VDIBrokerOperationsManagement", "VDIBrokerBinding", "IVDIBrokerOperationsManagement",
            new string(brokerAddress), "CreateManagementSession", new string(username), new string(password), false);
        fixed (BrokerClientRoot* root = &brokerClientRoot)
        {
            if (*(void**)root == null)
            {
                BrokerClientRootConstruct(root);
            }
            BrokerClientRootAssign(root, client);
        }
    }

    internal static CommunicationLib.IVDIBrokerOperationsClient GetBrokerClient()
    {
        fixed (BrokerClientRoot* root = &brokerClientRoot)
        {
            return *(void**)root == null ? null : BrokerClientRootGet(root);
        }
    }

    internal static void DisconnectFromBroker(int reserved)
    {
        CommunicationLib.IVDIBrokerOperationsClient client = GetBrokerClient();
        if (client != null)
        {
            try
            {
                client.Invoke("CloseManagementSession");
            }
            finally
            {
                client.Close();
                fixed (BrokerClientRoot* root = &brokerClientRoot)
                {
                    BrokerClientRootAssign(root, null);
                }
            }
        }
    }

    /// <summary>
    /// The parameter is the operation's, as VDIBrokerContract.ManagedDesktopOperationFlags describes it.
    /// </summary>
    internal static void ExecuteManagedDesktopOperation(char* desktopGuid, IWcfBridge.ManagedDesktopOperations operation, int parameter)
    {
        GetBrokerClient().Invoke("DoOperationOnManagedDesktop", new string(desktopGuid), (VDIBrokerContract.ManagedDesktopOperations)operation, parameter);
    }

    internal static void ExecuteClientDeviceOperation(char* clientDeviceGuid, IWcfBridge.ClientDeviceOperations operation, int parameter)
    {
        GetBrokerClient().Invoke("DoOperationOnClientDevice", new string(clientDeviceGuid), (VDIBrokerContract.ClientDeviceOperations)operation, parameter.ToString());
    }

    /// <summary>
    /// A limit of 0 asks for all pools. The records are laid out as CopyDesktopPool reads them: the GUID and name
    /// strings, IsAutomatic, then the deployed and connected desktops, the virtualization technology and the
    /// available, maximum and upfront numbers of desktops.
    /// </summary>
    internal static IWcfBridge.DesktopPool* GetDesktopPools(uint* pCount, IWcfBridge.DesktopPoolsOrderBy orderBy, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ascending, int limit, int offset)
    {
        VDIBrokerContract.DesktopPoolBase[] pools = (VDIBrokerContract.DesktopPoolBase[])GetBrokerClient().Invoke("GetDesktopPools",
            ConvertDesktopPoolsOrderByToManagedOne(orderBy), ascending, (long)(limit == 0 ? -1 : limit), (long)offset);
        *pCount = (uint)pools.Length;
        if (pools.Length == 0)
        {
            return null;
        }
        IWcfBridge.DesktopPool* result = (IWcfBridge.DesktopPool*)@new((uint)(pools.Length * 36));
        for (int i = 0; i < pools.Length; i++)
        {
            byte* record = (byte*)result + i * 36;
            VDIBrokerContract.DesktopPoolProvisionSettings provision = pools[i].ProvisionSettings ?? new VDIBrokerContract.DesktopPoolProvisionSettings();
            DesktopPoolConstruct((IWcfBridge.DesktopPool*)record);
            fixed (char* guid = pools[i].DesktopPoolGuid ?? "", name = pools[i].DesktopPoolName ?? "")
            {
                CStringAssign((ATL.WideCString*)record, guid);
                CStringAssign((ATL.WideCString*)(record + 4), name);
            }
            *(bool*)(record + 8) = pools[i].IsAutomatic;
            *(int*)(record + 12) = pools[i].NumberOfDeployedDesktops;
            *(int*)(record + 16) = pools[i].NumberOfConnectedDesktops;
            *(int*)(record + 20) = (int)pools[i].VirtualizationTechnology;
            *(int*)(record + 24) = provision.AvailableNumberOfDesktops;
            *(int*)(record + 28) = provision.MaximumNumberOfDesktops;
            *(int*)(record + 32) = provision.UpfrontNumberOfDesktops;
        }
        return result;
    }

    /// <summary>
    /// Applies the pool's own golden image again, redeploying its desktops when needRedeploy is set; the second
    /// argument selects nothing yet.
    /// </summary>
    internal static void UpdateDesktopPool(char* desktopPoolGuid, int reserved, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool needRedeploy)
    {
        string guid = new string(desktopPoolGuid);
        VDIBrokerContract.DesktopPoolBase pool = (VDIBrokerContract.DesktopPoolBase)GetBrokerClient().Invoke("GetDesktopPoolByGuid", guid);
        VDIBrokerContract.DesktopPoolProvisionSettings provision = pool.ProvisionSettings ?? new VDIBrokerContract.DesktopPoolProvisionSettings();
        GetBrokerClient().Invoke("UpdateGoldenImageInDesktopPool", guid, provision.GoldenImageVirtualizationHost, provision.GoldenImageVmGuid, needRedeploy);
    }
}
