/*
 * Names one department by its numeric id.
 */
using System;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class DepartmentDto
    {
        public Int32 Id { get; set; }
        public String Name { get; set; }
    }
}
