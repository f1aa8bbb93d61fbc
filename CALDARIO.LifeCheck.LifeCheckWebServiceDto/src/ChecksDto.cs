/*
 * Wraps a list of checks in the shared response envelope; the constructor starts the list empty
 * rather than null.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class ChecksDto : DefaultResponseDto
    {
        public List<CheckDto> Checks { get; set; }

        public ChecksDto() : base()
        {
            Checks = new List<CheckDto>();
        }
    }
}
