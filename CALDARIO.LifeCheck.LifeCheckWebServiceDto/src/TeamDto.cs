/*
 * Names one team by its numeric id.
 */
using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class TeamDto
    {
        public Int32 Id { get; set; }
        public String Name { get; set; }
    }
}
