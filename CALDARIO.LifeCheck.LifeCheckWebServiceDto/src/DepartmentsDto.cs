/*
 * Returns departments inside the response envelope; the constructor creates the list empty.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class DepartmentsDto : DefaultResponseDto
    {
        public List<DepartmentDto> Departments { get; set; }

        public DepartmentsDto() : base()
        {
            Departments = new List<DepartmentDto>();
        }
    }
}
