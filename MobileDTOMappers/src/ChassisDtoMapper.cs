/*
 * Converts chassis, which are held as Location objects, into the slim ChassisDto carrying only Id
 * and Name, one at a time or as a ChassisDtos collection. The list overload calls the single-item
 * overload for each element in enumeration order.
 */
using System;
using System.Collections.Generic;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class ChassisDtoMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for null.
        /// </summary>
        public static ChassisDto ToDto(this Location chassis)
        {
            if (chassis == null)
            {
                throw new ArgumentNullException(nameof(chassis));
            }

            return new ChassisDto
                   {
                       Id = chassis.Id,
                       Name = chassis.Name
                   };
        }

        /// <summary>
        /// A null list gives an empty ChassisDtos rather than null. A null element inside the list
        /// still throws from the single-item overload.
        /// </summary>
        public static ChassisDtos ToDto(this IEnumerable<Location> chassisList)
        {
            var chassisDtos = new ChassisDtos();

            if (chassisList == null)
            {
                return chassisDtos;
            }

            foreach (var chassis in chassisList)
            {
                chassisDtos.Add(chassis.ToDto());
            }

            return chassisDtos;
        }
    }
}
