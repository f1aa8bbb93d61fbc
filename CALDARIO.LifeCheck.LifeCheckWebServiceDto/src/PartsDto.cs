/*
 * Returns parts inside the response envelope; the constructor creates the list empty.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class PartsDto : DefaultResponseDto
    {
        public List<PartDto> Parts { get; set; }

        public PartsDto() : base()
        {
            Parts = new List<PartDto>();
        }
    }
}
