/*
 * Returns sections inside the response envelope; the constructor creates the list empty.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class SectionsDto : DefaultResponseDto
    {
        public List<SectionDto> Sections { get; set; }

        public SectionsDto() : base()
        {
            Sections = new List<SectionDto>();
        }
    }
}
