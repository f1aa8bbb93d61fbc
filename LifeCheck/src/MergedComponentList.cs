/*
 * Holds merged components and finds the first one whose component has a given location ID.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
    public class MergedComponentList : List<MergedComponent>
    {
        public MergedComponent FindLocation( int locationID ) {
            foreach(MergedComponent mc in this) {
                if(mc._component.LocationId == locationID) {
                    return mc;
                }
            }
            // Null when no entry matches.
            return null;
        }
    }
}
