/*
 * Maps Location entities to LocationDto, including the parent id and department, singly or as a
 * LocationDtos collection.
 */
using System;
using System.Collections.Generic;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class LocationDtoMapper
    {
        /// <summary>
        /// The name differs from ToDto because ChassisDtoMapper in the same namespace already has
        /// ToDto extensions on Location and IEnumerable&lt;Location&gt;, and a second one with the
        /// same parameters would make calls ambiguous. DepartmentName is null when there is no
        /// Department.
        /// </summary>
        public static LocationDto ToLocationDto(this Location location)
        {
            if (location == null)
            {
                throw new ArgumentNullException(nameof(location));
            }

            return new LocationDto
                   {
                       Id = location.Id,
                       ParentId = location.ParentId,
                       Name = location.Name,
                       DepartmentId = location.DepartmentId,
                       DepartmentName = location.Department?.Name
                   };
        }

        /// <summary>
        /// A null list gives an empty collection, and a null element throws ArgumentNullException.
        /// </summary>
        public static LocationDtos ToLocationDtos(this IEnumerable<Location> locationList)
        {
            var locationDtos = new LocationDtos();

            if (locationList == null)
            {
                return locationDtos;
            }

            foreach (var location in locationList)
            {
                locationDtos.Add(location.ToLocationDto());
            }

            return locationDtos;
        }
    }
}
