/*
 * Builds the mobile chassis details view from a ChassisDetails record by adding data drawn from
 * global state. Attribute titles come from the LifeCheck settings on the GlobalSettings singleton,
 * and the chassis is looked up by name among the global locations. Its history is summed into a
 * distance, and component counts come from the record's default build template. All of it comes
 * together in one DTO whose attribute values are paired with their titles.
 */
using System;
using System.Linq;
using LifeCheckMobileDTO;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class ChassisDetailsDtoMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for null input. Each of the four attribute values is sent
        /// with its configured title, so the app can label them without its own settings lookup.
        /// </summary>
        public static ChassisDetailsDto ToDto(this ChassisDetails chassisDetails)
        {
            if (chassisDetails == null)
            {
                throw new ArgumentNullException(nameof(chassisDetails));
            }

            var settings = GlobalSettings.Instance.LifeCheckSettings;

            // GetSetting is given the matching default constant as its fallback value for each
            // title.
            var attribute1Title = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute1, LifeCheckSettings.DefaultContainerAttribute1);
            var attribute2Title = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute2, LifeCheckSettings.DefaultContainerAttribute2);
            var attribute3Title = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute3, LifeCheckSettings.DefaultContainerAttribute3);
            var attribute4Title = settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute4, LifeCheckSettings.DefaultContainerAttribute4);

            // Container attributes are not visible in mobile Details screen, and currently are not in UI translations
            settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute5, LifeCheckSettings.DefaultContainerAttribute5);
            settings.GetSetting(LifeCheckSettings.LifeCheckSetting.ContainerAttribute6, LifeCheckSettings.DefaultContainerAttribute6);

            // The chassis is found by the details record's Name, not its Id. If no location
            // matches, chassis is null, and the later null-conditional steps fall back to 0.
            var chassis = GlobalSettings.Instance.Locations.FindByName(chassisDetails.Name, 0, true);

            // Get Chassis history to calculate total number of kms run
            var history = ChassisHistoryList.GetChassisHistory(chassis, new DateTime(2000, 01, 01), DateTime.Now, true);
            // DistanceRun is the sum of Distance over every history row returned up to now, and it
            // is 0 when there are no rows. For example, rows of 120, 80 and 45 give 245.
            var distanceRun = history.Sum(ch => ch.Distance);

            // Get counts of built-in, additional and fitted components
            int templateComponentCount = 0;
            int extraComponentCount = 0;
            int onChassisComponentCount = 0;

            // Note: template components and fitted/on-chassis components can be zero 
            if (chassisDetails.DefaultTemplateId != 0)
            {
                // Both counts are filled only when DefaultTemplateId is non-zero and the template
                // loads. The on-chassis count sits in the same branch, so with template id 0, or
                // when Get returns null, both counts stay 0 even if the chassis has fitted
                // components.
                var template = BuildTemplate.Get(chassisDetails.DefaultTemplateId);
                if (template != null)
                {
                    templateComponentCount = template.GetBuildTemplateParts().Count;
                    // ComponentCount is read from the located chassis, and a null chassis gives 0.
                    onChassisComponentCount = chassis?.ComponentCount() ?? 0;
                }
            }

            // Id and ChassisId come from different sources. Id is the details record's own, while
            // ChassisId is the located Location's and is also 0 when the name lookup found
            // nothing.
            return new ChassisDetailsDto
                   {
                       Id = chassisDetails.Id,
                       ChassisId = chassis?.Id ?? 0, // Note: due to weird data inconsistencies need to support 0 being a valid id
                       DistanceRun = distanceRun,
                       Name = chassisDetails.Name,
                       SupplyDate = chassisDetails.SupplyDate,
                       Attribute1Title = attribute1Title,
                       Attribute1Value = chassisDetails.Attribute1,
                       Attribute2Title = attribute2Title,
                       Attribute2Value = chassisDetails.Attribute2,
                       Attribute3Title = attribute3Title,
                       Attribute3Value = chassisDetails.Attribute3,
                       Attribute4Title = attribute4Title,
                       Attribute4Value = chassisDetails.Attribute4,
                       TemplateComponentCount = templateComponentCount,
                       ExtraComponentCount = extraComponentCount,
                       OnChassisComponentCount = onChassisComponentCount
                   };
        }
    }
}
