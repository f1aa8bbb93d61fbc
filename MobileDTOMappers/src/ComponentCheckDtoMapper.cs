/*
 * Maps CheckValue records into ComponentCheckDto objects, which carry a caller-supplied display
 * name next to the distance, duration and calendar intervals and usage. The single overload
 * validates its argument. The collection overload ToDtos builds each DTO inline with the same
 * field mapping rather than calling ToDto, so any change to the mapping has to be made in both
 * places.
 */
using System;
using System.Collections.Generic;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class ComponentCheckDtoMapper
    {
        /// <summary>
        /// The name comes from the caller, not from the check, and null becomes an empty string.
        /// Interval is read from LifeNew and DurationInterval from DurationRaceNew, while
        /// CalendarUnits takes the text form of the units.
        /// </summary>
        public static ComponentCheckDto ToDto(this CheckValue componentCheck, string name)
        {
            if (componentCheck == null)
            {
                throw new ArgumentNullException(nameof(componentCheck));
            }

            return new ComponentCheckDto
                   {
                       Id = componentCheck.Id,
                       CheckId = componentCheck.CheckId,
                       ComponentId = componentCheck.ComponentId,
                       Name = name ?? string.Empty,
                       Interval = componentCheck.LifeNew,
                       DistanceRun = componentCheck.DistanceRun,
                       DurationInterval = componentCheck.DurationRaceNew,
                       DurationRun = componentCheck.DurationRun,
                       CalendarInterval = componentCheck.CalendarInterval,
                       CalendarUnits = componentCheck.CalendarUnitsString
                   };
        }

        /// <summary>
        /// Every DTO in the result gets the same name. A null sequence gives an empty collection,
        /// while a null element is not checked and fails with NullReferenceException when its Id is
        /// read.
        /// </summary>
        public static ComponentCheckDtos ToDtos(this IEnumerable<CheckValue> checks, string name)
        {
            var componentCheckDtos = new ComponentCheckDtos();

            if (checks == null)
            {
                return componentCheckDtos;
            }

            foreach (var componentCheck in checks)
            {
                var checkDto = new ComponentCheckDto
                               {
                                   Id = componentCheck.Id,
                                   CheckId = componentCheck.CheckId,
                                   ComponentId = componentCheck.ComponentId,
                                   Name = name ?? string.Empty,
                                   DistanceRun = componentCheck.DistanceRun,
                                   Interval = componentCheck.LifeNew,
                                   DurationRun = componentCheck.DurationRun,
                                   DurationInterval = componentCheck.DurationRaceNew,
                                   CalendarInterval = componentCheck.CalendarInterval,
                                   CalendarUnits = componentCheck.CalendarUnitsString
                               };

                componentCheckDtos.Add(checkDto);
            }

            return componentCheckDtos;
        }
    }
}
