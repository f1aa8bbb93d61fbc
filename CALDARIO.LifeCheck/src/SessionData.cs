/*
 * Pairs one ChassisHistory with a map from int keys to float factors. The parameterless
 * constructor gives empty instances of both, while the other stores whatever references it is
 * given, null included.
 */
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
    public class SessionData
    {
        public ChassisHistory ChassisHistory { get; set; }
        public Dictionary<int, float> Factors { get; set; }

        public SessionData()
        {
            ChassisHistory = new ChassisHistory();
            Factors = new Dictionary<int, float>();
        }
    
        public SessionData( ChassisHistory chassisHistory, Dictionary<int, float> factors )
        {
            ChassisHistory = chassisHistory;
            Factors = factors;
        }
    }
}
