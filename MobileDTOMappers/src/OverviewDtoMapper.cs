/*
 * Copies OverviewStatistics one to one into an OverviewDto: totals of parts, chassis, locations,
 * lifed and non-lifed components, and the life and service status counts.
 */
using System;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class OverviewDtoMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for null. Nothing is computed here. Each DTO field takes
        /// the statistic of the same name, so the figures behind ComponentsLife10, Service50 and
        /// the rest are derived wherever OverviewStatistics is filled.
        /// </summary>
        public static OverviewDto ToDto(this OverviewStatistics overview)
        {
            if (overview == null)
            {
                throw new ArgumentNullException(nameof(overview));
            }

            return new OverviewDto
                   {
                       TotalParts = overview.TotalParts,
                       TotalChassis = overview.TotalChassis,
                       TotalLocations = overview.TotalLocations,
                       TotalLifedComponents = overview.TotalLifedComponents,
                       TotalNonLifedComponents = overview.TotalNonLifedComponents,
                       ComponentsOutOfLife = overview.ComponentsOutOfLife,
                       ComponentsLife10 = overview.ComponentsLife10,
                       ComponentsLife50 = overview.ComponentsLife50,
                       ComponentsLifeNew = overview.ComponentsLifeNew,
                       ServiceDue = overview.ServiceDue,
                       Service10 = overview.Service10,
                       Service50 = overview.Service50,
                   };
        }
    }
}
