/*
 * Returns a list of components inside the response envelope; the list starts empty, so callers can
 * add to it without first checking for null.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class ComponentsDto : DefaultResponseDto
    {
        public List<ComponentDto> Components { get; set; }

        public ComponentsDto() : base()
        {
            Components = new List<ComponentDto>();
        }
    }
}
