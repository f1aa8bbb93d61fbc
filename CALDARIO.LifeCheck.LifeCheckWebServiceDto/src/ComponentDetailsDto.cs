/*
 * Returns a single component inside the response envelope; Component starts null, not as an empty
 * object.
 */
namespace CALDARIO.LifeCheck.LifeCheckWebServiceDto
{
    public class ComponentDetailsDto : DefaultResponseDto
    {
        public ComponentDto Component { get; set; }
        public ComponentDetailsDto() : base()
        {

        }
    }
}
