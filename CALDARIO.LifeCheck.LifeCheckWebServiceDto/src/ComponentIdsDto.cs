/*
 * Returns a list of integer component ids inside the response envelope, starting from an empty
 * list.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class ComponentIdsDto : DefaultResponseDto
    {
        public List<int> ComponentIds { get; set; }

        public ComponentIdsDto() : base()
        {
            ComponentIds = new List<int>();
        }
    }
}
