/*
 * Reuses chassis history rows as component history. Each ChassisHistory is mapped to a
 * ComponentHistoryDto tagged with a component id that the caller chooses.
 */
using System;
using System.Collections.Generic;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class ComponentHistoryDtoMapper
    {
        /// <summary>
        /// The row's ChassisId is not copied, and componentId is stamped in its place. SessionName,
        /// Subsession and DriverName go to fields named Session, SubSession and Driver. Throws
        /// ArgumentNullException for null.
        /// </summary>
        public static ComponentHistoryDto ToDto(this ChassisHistory history, int componentId)
        {
            if (history == null)
            {
                throw new ArgumentNullException(nameof(history));
            }

            return new ComponentHistoryDto
                   {
                       Id = history.Id,
                       ComponentId = componentId,
                       Date = history.Date,
                       Description = history.Description,
                       Distance = history.Distance,
                       Session = history.SessionName,
                       SubSession = history.Subsession,
                       Driver = history.DriverName,
                       EventName = history.EventName
                   };
        }

        /// <summary>
        /// Every DTO gets the same componentId. A null sequence returns an empty collection, and a
        /// null element throws ArgumentNullException.
        /// </summary>
        public static ComponentHistoryDtos ToDto(this IEnumerable<ChassisHistory> histories, int componentId)
        {
            var historyDtos = new ComponentHistoryDtos();

            if (histories == null)
            {
                return historyDtos;
            }

            foreach (var history in histories)
            {
                historyDtos.Add(history.ToDto(componentId));
            }

            return historyDtos;
        }
    }
}
