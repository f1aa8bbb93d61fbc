/*
 * Copies chassis history entries field by field into ChassisHistoryDto objects, singly or as a
 * ChassisHistoryDtos collection. The collection overload hands each element to the single overload
 * and keeps source order.
 */
using System;
using System.Collections.Generic;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class ChassisHistoryDtoMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for null. Every field is copied as is, with no defaulting
        /// of null strings, unlike the component mapper.
        /// </summary>
        public static ChassisHistoryDto ToDto(this ChassisHistory chassisHistory)
        {
            if (chassisHistory == null)
            {
                throw new ArgumentNullException(nameof(chassisHistory));
            }

            return new ChassisHistoryDto
                   {
                       Id = chassisHistory.Id,
                       ChassisId = chassisHistory.ChassisId,
                       Date = chassisHistory.Date,
                       Description = chassisHistory.Description,
                       Distance = chassisHistory.Distance,
                       EventName = chassisHistory.EventName,
                       SessionName = chassisHistory.SessionName,
                       Subsession = chassisHistory.Subsession,
                       DriverName = chassisHistory.DriverName
                   };
        }

        /// <summary>
        /// A null sequence returns an empty collection instead of null. A null element throws
        /// ArgumentNullException from the single-item overload.
        /// </summary>
        public static ChassisHistoryDtos ToDto(this IEnumerable<ChassisHistory> chassisHistoryList)
        {
            var chassisHistoryDtos = new ChassisHistoryDtos();

            if (chassisHistoryList == null)
            {
                return chassisHistoryDtos;
            }

            foreach (var chassisHistory in chassisHistoryList)
            {
                chassisHistoryDtos.Add(chassisHistory.ToDto());
            }

            return chassisHistoryDtos;
        }
    }
}
