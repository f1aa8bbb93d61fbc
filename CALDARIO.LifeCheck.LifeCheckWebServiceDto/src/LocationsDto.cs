/*
 * Returns locations inside the response envelope; the constructor creates the list empty.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class LocationsDto : DefaultResponseDto
    {
        public List<LocationDto> Locations { get; set; }

        public LocationsDto() : base()
        {
            Locations = new List<LocationDto>();
        }
    }
}
