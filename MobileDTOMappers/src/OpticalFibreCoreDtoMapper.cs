/*
 * Converts optical fibre core records, each keyed by ComponentId and CoreNumber and holding
 * failure details, between the OpticalFibreCore entity and OpticalFibreCoreDto in both directions.
 * Both methods copy the same ten fields, so a round trip keeps them, apart from the distance
 * conversion in FromDto.
 */
using System;
using CALDARIO.LifeCheck;

namespace MobileDTO.Mappers
{
    public static class OpticalFibreCoreDtoMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for null, and every field is copied unchanged.
        /// </summary>
        public static OpticalFibreCoreDto ToDto(this OpticalFibreCore opticalFibreCore)
        {
            if (opticalFibreCore == null)
            {
                throw new ArgumentNullException(nameof(opticalFibreCore));
            }

            return new OpticalFibreCoreDto
                   {
                       Id = opticalFibreCore.Id,
                       ComponentId = opticalFibreCore.ComponentId,
                       CoreNumber = opticalFibreCore.CoreNumber,
                       Failed = opticalFibreCore.Failed,
                       FailInternalDistance = opticalFibreCore.FailInternalDistance,
                       FailExternalDistance = opticalFibreCore.FailExternalDistance,
                       FailDate = opticalFibreCore.FailDate,
                       FailUser = opticalFibreCore.FailUser,
                       Notes = opticalFibreCore.Notes,
                       EventName = opticalFibreCore.EventName
                   };
        }

        /// <summary>
        /// Throws ArgumentNullException for null. The two fail distances are cast to float for the
        /// entity, so a DTO value with more precision than float can hold is rounded, and a round
        /// trip may not return exactly the values sent.
        /// </summary>
        public static OpticalFibreCore FromDto(this OpticalFibreCoreDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(nameof(dto));
            }

            return new OpticalFibreCore
                   {
                       Id = dto.Id,
                       ComponentId = dto.ComponentId,
                       CoreNumber = dto.CoreNumber,
                       Failed = dto.Failed,
                       FailInternalDistance = (float)dto.FailInternalDistance,
                       FailExternalDistance = (float)dto.FailExternalDistance,
                       FailDate = dto.FailDate,
                       FailUser = dto.FailUser,
                       Notes = dto.Notes,
                       EventName = dto.EventName
                   };
        }
    }
}
