using System;
using System.Collections.Generic;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// The whole data provider: every provider interface in one, so that LifeCheckDataProvider can
    /// call either back end (Database.DatabaseDataAccess or Web.WebApiDataAccess) through it.
    /// </summary>
    public interface ILifeCheckDataProvider : IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider,
        IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider,
        IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider,
        IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider,
        IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider,
        ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
    {
    }
}
