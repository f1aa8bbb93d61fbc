/*
 * Holds one section with its id, its name and its list of subsections; nothing creates the list,
 * so it starts null.
 */
using System;
using System.Collections.Generic;
namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class SectionDto
    {
        public Int32 Id { get; set; }
        public String Name { get; set; }
        public List<SubSectionDto> Subsections { get; set; }
    }
}
