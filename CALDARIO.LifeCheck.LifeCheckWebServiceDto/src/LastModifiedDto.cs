/*
 * Reports a last-modified time inside the response envelope; null is accepted and stored
 * unchanged.
 */
using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class LastModifiedDto : DefaultResponseDto {
        public DateTime? LastModified { get; set; }
        public LastModifiedDto(DateTime? lastModified) : base()
        {
            LastModified = lastModified;
        }
    }
}
