/*
 * Groups the checks that belong to one component id inside the response envelope, starting with an
 * id of zero and an empty list.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class ComponentChecksDto : DefaultResponseDto
    {
        public int ComponentId { get; set; }
        public List<ComponentCheckDto> Checks { get; set; }
        public ComponentChecksDto() : base()
        {
            ComponentId = 0;
            Checks = new List<ComponentCheckDto>();
        }
    }
}
