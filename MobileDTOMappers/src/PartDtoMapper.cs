/*
 * Maps Part entries to PartDto, singly or as a PartDtos collection built by calling the single
 * overload for each element.
 */
using System;
using System.Collections.Generic;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class PartDtoMapper
    {
        /// <summary>
        /// PartClass is an empty string when PartClassID is 0. Otherwise it is the related class's
        /// name, which is null if PartClass is null. Manufacturer is filled from
        /// ManufacturerNumber.
        /// </summary>
        public static PartDto ToDto(this Part part)
        {
            if (part == null)
            {
                throw new ArgumentNullException(nameof(part));
            }

            return new PartDto
                   {
                       Id = part.ID,
                       PartNumber = part.PartNumber,
                       Description = part.Description,
                       PartType = part.PartTypeString,
                       Manufacturer = part.ManufacturerNumber,
                       PartClass = part.PartClassID == 0 ? "" : part.PartClass?.Name,
                       Lifed = part.Lifed,
                       Uiil = part.Uiil
                   };
        }

        /// <summary>
        /// A null sequence returns an empty collection, and a null element throws
        /// ArgumentNullException.
        /// </summary>
        public static PartDtos ToDto(this IEnumerable<Part> parts, string name)
        {
            var partDtos = new PartDtos();

            if (parts == null)
            {
                return partDtos;
            }

            foreach (var component in parts)
            {
                partDtos.Add(component.ToDto());
            }

            return partDtos;
        }
    }
}
