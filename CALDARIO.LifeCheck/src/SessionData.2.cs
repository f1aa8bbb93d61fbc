/*
 * Pairs a ChassisHistory with a map of float factors keyed by integer. The parameterless
 * constructor gives an empty history and an empty map, and the other constructor stores the given
 * references as they are.
 */
using System;
using System.Collections.Generic;

namespace CALDARIO.LifeCheck
{
    public class SessionData
    {
        public ChassisHistory ChassisHistory { get; set; }
        public Dictionary<int, Single> Factors { get; set; }
        public SessionData()
        {
            ChassisHistory = new ChassisHistory();
            Factors = new Dictionary<int, float>();
        }

        public SessionData(ChassisHistory chassisHistory, Dictionary<int, float> factors)
        {
            ChassisHistory = chassisHistory;
            Factors = factors;
        }
    }
}
