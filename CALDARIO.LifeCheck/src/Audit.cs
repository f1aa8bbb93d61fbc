/*
 * Loads audits for a user since a date by passing every filter argument unchanged to the LifeCheck
 * data-access layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{

    public partial class Audits : List<Audit>
    {
        public static Audits GetAll(DateTime sinceDate, User forUser, bool includeParts, bool includeComponents, bool includeOther)
        {
            // Each call creates its own data-access object, so no state is shared between calls.
            var dataAccess = new LifeCheckDataAccess();
            return dataAccess.EnumerateAudits(sinceDate, forUser, includeParts, includeComponents, includeOther);
        }
    }
}
