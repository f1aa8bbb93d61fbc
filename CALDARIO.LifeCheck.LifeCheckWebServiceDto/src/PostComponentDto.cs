/*
 * Carries a component id, part number, life code and attributes for posting, and can render its
 * attributes as text.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class PostComponentDto
    {
        public int Id { get; set; }
        public String PartNumber { get; set; }
        public String LifeCode { get; set; }
        public List<AttributeDto> Attributes { get; set; }


        public PostComponentDto()
        {
            Id = 0;
            PartNumber = LifeCode = String.Empty;
            Attributes = new List<AttributeDto>();
        }
        /// <summary>
        /// Formats each attribute as name&gt;value followed by a comma and three spaces, so two
        /// attributes give "A&gt;1,   B&gt;2,   " and an empty list gives an empty string; the id,
        /// part number and life code are not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (AttributeDto attribute in Attributes)
            {
                sb.Append(String.Format("{0}>{1},   ", attribute.Name, attribute.Value));
            }
            return sb.ToString();
        }
    }
}
