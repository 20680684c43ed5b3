using System;


/// <summary>
/// Интерфейс управления VDIBroker
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IVDIBrokerOperationsManagementUnsecured", SessionMode=System.ServiceModel.SessionMode.Required)]
public interface IVDIBrokerOperationsManagementUnsecured {

    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagementSession", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagementSessionResponse" +
        "")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagementSessionVDIB" +
        "rokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void CreateManagementSession(string brokerAdminName, string brokerAdminPassword);

    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(IsTerminating=true, IsInitiating=false, Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CloseManagementSession", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CloseManagementSessionResponse" +
        "")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CloseManagementSessionVDIB" +
        "rokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void CloseManagementSession();

    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/ValidateBroker", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/ValidateBrokerResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/ValidateBrokerVDIBroke" +
        "rExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void ValidateBroker();

    #region Брокер

    /// <summary>
    /// Обновить общие параметры функционирования брокера
    /// </summary>
    /// <param name="settings">Общие параметры функционирования брокера</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDICommonSettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDICommonSettingsRespon" +
        "se")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDICommonSettingsVDIBr" +
        "okerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void UpdateVDICommonSettings(VDIBrokerContract.VDICommonSettings settings);

    /// <summary>
    /// Получить общие параметры функционирования брокера
    /// </summary>
    /// <param name="type">Место, где содержатся параметры</param>
    /// <returns>Значения параметров</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDICommonSettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDICommonSettingsResponse" +
        "")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDICommonSettingsVDIBro" +
        "kerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.VDICommonSettings GetVDICommonSettings(VDIBrokerContract.VDICommonSettings.VDICommonSettingsType type);

    /// <summary>
    /// Проверить общие параметры функционирования брокера
    /// </summary>
    /// <param name="type">Тип источника параметров</param>
    /// <returns>Причины неправильных настроек</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/ValidateVDICommonSettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/ValidateVDICommonSettingsResp" +
        "onse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/ValidateVDICommonSettings" +
        "VDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    string ValidateVDICommonSettings(VDIBrokerContract.VDICommonSettings.VDICommonSettingsType type);

    /// <summary>
    /// Обновить параметры производительности брокера
    /// </summary>
    /// <param name="settings">Параметры производительности брокера</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDIPerformanceSettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDIPerformanceSetting" +
        "sResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDIPerformanceSetti" +
        "ngsVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void UpdateVDIPerformanceSettings(VDIBrokerContract.VDIPerformanceSettings settings);

    /// <summary>
    /// Получить текущие параметры производительности брокера
    /// </summary>
    /// <returns>Параметры производительности брокера</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDIPerformanceSettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDIPerformanceSetting" +
        "sResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDIPerformanceSetting" +
        "sVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.VDIPerformanceSettings GetVDIPerformanceSettings();

    /// <summary>
    /// Обновить параметры безопасности брокера
    /// </summary>
    /// <param name="settings">Обновляемые параметры безопасности</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDISecuritySettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDISecurityS" +
        "ettingsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDISecuritySetting" +
        "sVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void UpdateVDISecuritySettings(VDIBrokerContract.VDISecuritySettings settings);

    /// <summary>
    /// Получить текущие параметры безопасности брокера
    /// </summary>
    /// <returns>Параметры безопасности брокера</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDISecuritySettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDISecuritySetting" +
        "sResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDISecuritySetting" +
        "sVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.VDISecuritySettings GetVDISecuritySettings();

    /// <summary>
    /// Получить различную суммарную информацию и количественные показатели состояния брокера
    /// </summary>
    /// <returns>Сводка состояния системы</returns>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDISummary", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDISummaryResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDISummaryVDIBrokerExcep" +
        "tionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.VDISummary GetVDISummary();

    /// <summary>
    /// Обновить информацию о лицензии
    /// </summary>
    /// <param name="licenseData">Данные лицензии</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDILicense", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDILicenseRespon" +
        "se")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateVDILicenseVDIBr" +
        "okerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void UpdateVDILicense(string licenseData);

    /// <summary>
    /// Получить текущую информацию о лицензии
    /// </summary>
    /// <returns>Текущая информация о лицензии</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDILicense", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDILicenseResponse" +
        "")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDILicenseVDI" +
        "BrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    string GetVDILicense();

    /// <summary>
    /// Получить свойства каждого возможного параметра лицензии
    /// </summary>
    /// <returns>Список свойств каждого возможного параметра лицензии</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDILicenseParameters", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDILicenseParametersRe" +
        "sponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDILicenseParameter" +
        "sVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    System.Collections.Generic.Dictionary<string, string> GetVDILicenseParameters();

    /// <summary>
    /// Получить идентификатор этого VDIBroker'а
    /// </summary>
    /// <returns>Идентификатор этого VDIBroker</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDIHardwareId", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDIHardwareIdResponse" +
        "")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVDIHardwareIdVDI" +
        "BrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    string GetVDIHardwareId();

    #endregion

    #region Пулы

    /// <summary>
    /// Получить пулы рабочих столов
    /// согласно указанным параметрам
    /// </summary>
    /// <param name="resultsOrderBy">Свойство пула рабочих столов, согласно которому производить сортировку</param>
    /// <param name="resultsAscending">true - сортировать в порядке возрастания, false - в порядке убывания</param>
    /// <param name="resultsLimit">Максимальное количество отдаваемых пулов (если указать -1, то все)</param>
    /// <param name="resultsOffset">Сколько первых пулов пропустить (начинать отдавать с этого)</param>
    /// <returns>Список пулов</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPools", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPoolsResponse" +
        "")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPoolsVDIBr" +
        "okerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.DesktopPoolBase[] GetDesktopPools(VDIBrokerContract.DesktopPoolsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset);
    
    /// <summary>
    /// Получить пул рабочих столов по его идентификатору
    /// </summary>
    /// <param name="desktopPoolGuid">GUID пула рабочих столов</param>
    /// <returns>Пул рабочих столов</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPoolByGuid", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPoolByGuidRes" +
        "ponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPoolByGuidVD" +
        "IBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.DesktopPoolBase GetDesktopPoolByGuid(string desktopPoolGuid);
    
    /// <summary>
    /// Создать пул рабочих столов
    /// </summary>
    /// <param name="desktopPool">Создаваемый пул рабочих столов</param>
    /// <returns>GUID созданного пула</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateDesktopPool", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateDesktopPoolResp" +
        "onse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateDesktopPoolVDIB" +
        "rokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    string CreateDesktopPool(VDIBrokerContract.DesktopPoolBase desktopPool);
    
    /// <summary>
    /// Обновить пул рабочих столов
    /// </summary>
    /// <param name="desktopPool">Обновляемый пул рабочих столов</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateDesktopPool", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateDesktopPoolRe" +
        "sponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateDesktopPoolVDIBr" +
        "okerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void UpdateDesktopPool(VDIBrokerContract.DesktopPoolBase desktopPool);
    
    /// <summary>
    /// Удалить пул рабочих столов
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeleteDesktopPoolByGuid", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeleteDesktopPoolByGui" +
        "dResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeleteDesktopPoolByGuid" +
        "VDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void DeleteDesktopPoolByGuid(string desktopPoolGuid);

    /// <summary>
    /// Получить информацию о состоянии пула рабочих столов
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <returns>Информация о состоянии пула</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPoolSummary", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPoolSummaryRes" +
        "ponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetDesktopPoolSummaryVD" +
        "IBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.DesktopPoolSummary GetDesktopPoolSummary(string desktopPoolGuid);

    #endregion

    #region Администратор пулов

    /// <summary>
    /// Назначить администраторов пула
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <param name="poolAdminAccounts">Администраторы пула</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AssignPoolAdminsToDesktopPool", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AssignPoolAdminsToDesktop" +
        "PoolResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AssignPoolAdminsToDeskt" +
        "opPoolVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void AssignPoolAdminsToDesktopPool(string desktopPoolGuid, VDIBrokerContract.UserAccountBasic[] poolAdminAccounts);

    /// <summary>
    /// Отменить назначение администратора пула
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <param name="poolAdminAccounts">Администраторы поула</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeassignPoolAdminsFromDesktopPool", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeassignPoolAdminsFromD" +
        "esktopPoolResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeassignPoolAdminsFrom" +
        "DesktopPoolVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void DeassignPoolAdminsFromDesktopPool(string desktopPoolGuid, VDIBrokerContract.UserAccountBasic[] poolAdminAccounts);

    /// <summary>
    /// Получить администраторов пула по его идентификатору
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <returns>Администраторы пула</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetPoolAdminsByDesktopPoolGuid", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetPoolAdminsByDeskt" +
        "opPoolGuidResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetPoolAdminsByDesktopPo" +
        "olGuidVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.UserAccountBasic[] GetPoolAdminsByDesktopPoolGuid(string desktopPoolGuid);

    /// <summary>
    /// Являеться ли пользователь администратором пула?
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <param name="poolAdminAccount">Администратор пула</param>
    /// <returns>Результат проверки</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/IsPoolAdminOfDesktopPool", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/IsPoolAdminOfDesktop" +
        "PoolResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/IsPoolAdminOfDesktopPoo" +
        "lVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    bool IsPoolAdminOfDesktopPool(string desktopPoolGuid, VDIBrokerContract.UserAccountBasic poolAdminAccount);

    #endregion

    #region Виртуальный хост

    /// <summary>
    /// Создать виртуальный хост
    /// </summary>
    /// <param name="virtualizationHost">Создаваемый виртуальный хост</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateVirtualizationHost", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateVirtualizationHost" +
        "Response")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateVirtualizationHost" +
        "VDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void CreateVirtualizationHost(VDIBrokerContract.VirtualizationHostBase virtualizationHost);

    /// <summary>
    /// Проверить сервер виртуализации на существование
    /// </summary>
    /// <param name="virtualizationHostGuid">GUID проверяемого виртуального хоста</param>
    /// <returns>Проверка удачна</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CheckVirtualizationHostForExistance", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CheckVirtualizationHostF" +
        "orExistanceResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CheckVirtualizationHos" +
        "tForExistanceVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    bool CheckVirtualizationHostForExistance(string virtualizationHostGuid);

    /// <summary>
    /// Добавить виртуальные хосты в пул рабочих столов
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <param name="virtualizationHostGuids">Список GUID добавляемых виртуальных хостов</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AssignExistingVirtualizationHostsToDesk" +
        "topPool", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AssignExistingVirtualizationHostsToDesk" +
        "topPoolResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AssignExistingVirtual" +
        "izationHostsToDesktopPoolVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void AssignExistingVirtualizationHostsToDesktopPool(string desktopPoolGuid, string[] virtualizationHostGuids);

    /// <summary>
    /// Отменить назначение виртуального хоста пулу рабочих столов
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <param name="virtualizationHostGuid">GUID требуемого виртуального хоста</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeassignVirtualizationHostFromDesktopP" +
        "ool", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeassignVirtualizationHostFromDesktopP" +
        "oolResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DeassignVirtualizatio" +
        "nHostFromDesktopPoolVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void DeassignVirtualizationHostFromDesktopPool(string desktopPoolGuid, string virtualizationHostGuid);

    /// <summary>
    /// Обновляет эталонный образ виртуального хоста
    /// </summary>
    /// <param name="desktopPoolGuid">Идентификатор пула, в котором нужно обновить эталонный образ</param>
    /// <param name="goldenImageHostGuid">Идентификатор хоста с эталонным образом виртуальной машины в пуле</param>
    /// <param name="goldenImageVmGuid">Идентификатор эталонной виртуальной машины в пуле</param>
    /// <param name="needRedeploy">Удалить существующие и создать новые управляемые десктопы в пуле с новым образом</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateGoldenImageInDesktopPool", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateGoldenImageInDesktopPoolRes" +
        "ponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateGoldenImageInDeskt" +
        "opPoolVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void UpdateGoldenImageInDesktopPool(string desktopPoolGuid, string goldenImageHostGuid, string goldenImageVmGuid, bool needRedeploy);

    /// <summary>
    /// Получить идентификаторы виртуальных хостов по пулу рабочих столов
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <returns>Список GUID виртуальных хостов</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHostGuidsByDesktopPoolG" +
        "uid", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHostGuidsByDesktopPoolG" +
        "uidResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHos" +
        "tGuidsByDesktopPoolGuidVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    string[] GetVirtualizationHostGuidsByDesktopPoolGuid(string desktopPoolGuid);

    /// <summary>
    /// Получить виртуальные хосты по пулу рабочих столов
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <param name="resultsOrderBy">Свойство виртуального хоста, согласно которой производить сортировку</param>
    /// <param name="resultsAscending">true - сортировать в порядке возрастания, false - в порядке убывания</param>
    /// <param name="resultsLimit">Максимальное количество отдаваемых хостов (если указать -1, то все)</param>
    /// <param name="resultsOffset">Сколько первых хостов пропустить (начинать отдавать с этого)</param>
    /// <returns>Список виртуальных хостов</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHostsByDesktopPoolGuid", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHostsByD" +
        "esktopPoolGuidResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHosts" +
        "ByDesktopPoolGuidVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.VirtualizationHostBase[] GetVirtualizationHostsByDesktopPoolGuid(string desktopPoolGuid, VDIBrokerContract.VirtualizationHostsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset);
    
    /// <summary>
    /// Получить виртуальные хосты в расширенной комплектации (со всей записанной информацией в базу)
    /// </summary>
    /// <returns>Расширенный список виртуальных хостов</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHostsExtended", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHostsExten" +
        "dedResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualizationHosts" +
        "ExtendedVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.VirtualizationHostExtended[] GetVirtualizationHostsExtended();

    /// <summary>
    /// Получить состояние расширений виртуальных хостов
    /// </summary>
    /// <returns>Состояния расширений виртуальных хостов</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetStatesOfVirtualizationHostExtension" +
        "s", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetStatesOfVirtualizationHostExtension" +
        "sResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetStatesOfVirtualiz" +
        "ationHostExtensionsVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.VirtualizationHostExtensionState[] GetStatesOfVirtualizationHostExtensions();

    #endregion

    #region Управляемый рабочий стол

    /// <summary>
    /// Получить управляемый рабочий стол по его идентификатору
    /// </summary>
    /// <param name="desktopGuid">GUID требуемого рабочего стола</param>
    /// <returns>Требуемый управляемый рабочий стол</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktopByGuid", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktopByGuidRe" +
        "sponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktopByGui" +
        "dVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.ManagedDesktopBase GetManagedDesktopByGuid(string desktopGuid);
    
    /// <summary>
    /// Получить управляемые рабочие столы
    /// согласно указанным параметрам
    /// </summary>
    /// <param name="filter">Задает фильтр по руемым рабочим столам</param>
    /// <param name="resultsOrderBy">Свойство пула рабочих столов, согласно которой производить сортировку</param>
    /// <param name="resultsAscending">true - сортировать в порядке возрастания, false - в порядке убывания</param>
    /// <param name="resultsLimit">Максимальное количество отдаваемых пулов (если указать -1, то все)</param>
    /// <param name="resultsOffset">Сколько первых пулов пропустить (начинать отдавать с этого)</param>
    /// <returns>Список управляемых рабочих столов</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktops", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktopsResp" +
        "onse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktopsVDI" +
        "BrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.ManagedDesktopBase[] GetManagedDesktops(VDIBrokerContract.ManagedDesktopsFilter filter, VDIBrokerContract.ManagedDesktopProperties resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset);

    /// <summary>
    /// Получить количество управляемых рабочих столов
    /// согласно указанным параметрам
    /// </summary>
    /// <param name="filter">Задает фильтр по руемым рабочим столам</param>
    /// <returns>Количество управляемых рабочих столов</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktopsCount", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktopsCoun" +
        "tResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetManagedDesktopsCoun" +
        "tVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    long GetManagedDesktopsCount(VDIBrokerContract.ManagedDesktopsFilter filter);
    
    /// <summary>
    /// Создать управляемый рабочий стол
    /// </summary>
    /// <param name="managedDesktopsInfo">Создаваемый управляемая рабочая станция</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagedDesktop", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagedDesktopRes" +
        "ponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagedDesktopVDI" +
        "BrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void CreateManagedDesktop(VDIBrokerContract.ManagedDesktopBase[] managedDesktopsInfo);
    
    /// <summary>
    /// Создать управляемые рабочие станции
    /// </summary>
    /// <param name="desktopPoolGuid">GUID требуемого пула рабочих столов</param>
    /// <param name="managedDesktopsCount">Количество создаваемых управляемых рабочих станций</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagedDesktops", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagedDesktopsRes" +
        "ponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/CreateManagedDesktopsVD" +
        "IBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void CreateManagedDesktops(string desktopPoolGuid, uint managedDesktopsCount);
    

    /// <summary>
    /// Выполнить операцию над управляемым рабочим столом
    /// </summary>
    /// <param name="desktopGuid">GUID требуемого рабочего стола</param>
    /// <param name="operation">Выполняемая операция</param>
    /// <param name="parameter">Параметр выполняемой операции</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DoOperationOnManagedDesktop", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DoOperationOnManagedDesk" +
        "topResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DoOperationOnManaged" +
        "DesktopVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void DoOperationOnManagedDesktop(string desktopGuid, VDIBrokerContract.ManagedDesktopOperations operation, object parameter);

    #endregion

    #region Работа с журналом

    /// <summary>
    /// Получить журнальные события системы согласно указанным критериям
    /// </summary>
    /// <param name="filter">Класс, связывающий и уточняющий запрашиваемые критерии</param>
    /// <param name="resultsOrderBy">Свойство журнального события, согласно которой производить сортировку</param>
    /// <param name="resultsAscending">true - сортировать в порядке возрастания, false - в порядке убывания</param>
    /// <param name="resultsLimit">Максимальное количество отдаваемых событий (если указать -1, то все)</param>
    /// <param name="resultsOffset">Сколько первых событий пропустить (начинать отдавать с этого)</param>
    /// <returns>Список журнальных событий, соответствующих совокупности указанных критериев</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetFilteredLogEvents", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetFilteredLogEventsRespo" +
        "nse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetFilteredLogEventsVDIB" +
        "rokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.LogEvent[] GetFilteredLogEvents(VDIBrokerContract.LogEventsFilter filter, VDIBrokerContract.LogEventsOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset);

    /// <summary>
    /// Получить количество записей журнальных событий системы согласно указанным критериям
    /// </summary>
    /// <param name="filter">Класс, связывающий и уточняющий запрашиваемые критерии</param>
    /// <returns>Количество записей журнальных событий, соответствующих совокупности указанных критериев</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetFilteredLogEventsCount", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetFilteredLogEventsCoun" +
        "tResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetFilteredLogEventsCoun" +
        "tVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    long GetFilteredLogEventsCount(VDIBrokerContract.LogEventsFilter filter);

    #endregion

    #region Вспомогательные методы

    /// <summary>
    /// Получить информацию о брокерах, развернутых в системе (для круговой балансировки)
    /// </summary>
    /// <returns>Информацию о брокерах</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetBrokers", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetBrokersResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetBrokersVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.BrokerBase[] GetBrokers();

    /// <summary>
    /// Получить существующие на виртуализаторах эталоны
    /// </summary>
    /// <returns>Информация об эталонах</returns>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetGoldenImages", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetGoldenImagesResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetGoldenImagesVDIBrokerExce" +
        "ptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    System.Tuple<string, string>[] GetGoldenImages();

    /// <summary>
    /// Добавить существующую машину в список эталонов
    /// </summary>
    /// <param name="virtualizationHostGuid">Хост виртуализации, на котором находится эталон</param>
    /// <param name="vmGuidOnVirtualizationHost">Имя эталонной машины</param>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AddGoldenImage", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AddGoldenImageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/AddGoldenImageVDIBrokerExc" +
        "eptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void AddGoldenImage(string virtualizationHostGuid, string vmGuidOnVirtualizationHost);

    /// <summary>
    /// Удалить эталонную машину из списка эталонов VDIBroker'а
    /// </summary>
    /// <param name="goldenImageGuidOnHost">Идентификатор эталонной машины</param>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/RemoveGoldenImage", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/RemoveGoldenImageResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/RemoveGoldenImageVDIBrokerE" +
        "xceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void RemoveGoldenImage(string goldenImageGuidOnHost);

    /// <summary>
    /// Получить список эталонных образов, используемых в окружениях/пулах
    /// </summary>
    /// <returns>Список эталонных образов, используемых в окружениях</returns>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualEnvironmentsInUse", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualEnvironmentsInUseRe" +
        "sponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetVirtualEnvironmentsInUseV" +
        "DIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    System.Tuple<string, string>[] GetVirtualEnvironmentsInUse(string virtualizationHostGuid);

    #endregion
    
    #region Клиентские устройства

    /// <summary>
    /// Обновить общие параметры клиентских устройств
    /// </summary>
    /// <param name="settings">Общие параметры клиентских устройств</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateClientDevicesSettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateClientDevicesSettin" +
        "gsResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/UpdateClientDevicesSettingsVD" +
        "IBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void UpdateClientDevicesSettings(VDIBrokerContract.VDIClientDevicesSettings settings);

    /// <summary>
    /// Получить общие параметры клиентских устройств
    /// </summary>
    /// <returns>Параметры клиентских устройств</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevicesSettings", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevicesSettingsR" +
        "esponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevicesSettingsVDI" +
        "BrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.VDIClientDevicesSettings GetClientDevicesSettings();

    /// <summary>
    /// Получить клиентское устройство по его идентификатору
    /// </summary>
    /// <param name="deviceGuid">GUID требуемого устройства</param>
    /// <returns>Требуемое клиентское устройство</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDeviceByGuid", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDeviceByGuidResp" +
        "onse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDeviceByGuidVDIB" +
        "rokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.ClientDevice GetClientDeviceByGuid(string deviceGuid);

    /// <summary>
    /// Получить клиентские устройства согласно указанным параметрам
    /// </summary>
    /// <param name="filter">Задает фильтр по устройствам</param>
    /// <param name="resultsOrderBy">Свойство устройства, согласно которой производить сортировку</param>
    /// <param name="resultsAscending">true - сортировать в порядке возрастания, false - в порядке убывания</param>
    /// <param name="resultsLimit">Максимальное количество отдаваемых устройств (если указать -1, то все)</param>
    /// <param name="resultsOffset">Сколько первых устройств пропустить (начинать отдавать с этого)</param>
    /// <returns>Список клиентских устройств</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevices", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevicesRespo" +
        "nse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevicesVDIBrok" +
        "erExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    VDIBrokerContract.ClientDevice[] GetClientDevices(VDIBrokerContract.ClientDevicesFilter filter, VDIBrokerContract.ClientDevicesOrderBy resultsOrderBy, bool resultsAscending, long resultsLimit, long resultsOffset);

    /// <summary>
    /// Получить количество клиентских устройств согласно указанным параметрам
    /// </summary>
    /// <param name="filter">Задает фильтр по клиентским устройствам</param>
    /// <returns>Количество клиентских устройств</returns>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevicesCount", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevicesCount" +
        "Response")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/GetClientDevicesCount" +
        "VDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    long GetClientDevicesCount(VDIBrokerContract.ClientDevicesFilter filter);

    /// <summary>
    /// Выполнить операцию над клиентским устройством
    /// </summary>
    /// <param name="clientDeviceGuid">GUID требуемого клиентского устройства</param>
    /// <param name="operation">Выполняемая операция</param>
    /// <param name="parameter">Параметр выполняемой операции</param>
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DoOperationOnClientDevice", ReplyAction="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DoOperationOnClientD" +
        "eviceResponse")]
    [System.ServiceModel.FaultContractAttribute(typeof(VDIBrokerContract.VDIBrokerException), Action="http://tempuri.org/IVDIBrokerOperationsManagementUnsecured/DoOperationOnClientD" +
        "eviceVDIBrokerExceptionFault", Name="VDIBrokerException", Namespace="http://schemas.datacontract.org/2004/07/VDIBrokerContract")]
    void DoOperationOnClientDevice(string clientDeviceGuid, VDIBrokerContract.ClientDeviceOperations operation, string parameter);
    #endregion
}
