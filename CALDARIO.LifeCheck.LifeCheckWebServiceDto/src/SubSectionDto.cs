/*
 * Names one subsection by its numeric id.
 */
using System;
namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class SubSectionDto
    {
        public Int32 Id { get; set; }
        public String Name { get; set; }
    }
}
