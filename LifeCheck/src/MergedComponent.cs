/*
 * Wraps one component together with its location ID and a count.
 */
namespace CALDARIO.LifeCheck
{
    public class MergedComponent
    {
        public int _locationID;
        public Component _component;
        public int _count;

        public MergedComponent(Component component)
        {
            _locationID = component.LocationId;
            _component = component;
            // Starts at one, counting the wrapped component itself.
            _count = 1;
        }
    }
}
