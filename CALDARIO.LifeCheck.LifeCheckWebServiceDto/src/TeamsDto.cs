/*
 * Returns teams inside the response envelope; the constructor creates the list empty.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class TeamsDto : DefaultResponseDto
    {
        public List<TeamDto> Teams { get; set; }

        public TeamsDto() : base()
        {
            Teams = new List<TeamDto>();
        }
    }
}
