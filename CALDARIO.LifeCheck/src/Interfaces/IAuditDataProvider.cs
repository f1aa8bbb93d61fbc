/*
 * Declares audit storage: filtered listing, lookup by id, adding, deleting, purging entries before
 * a date, and fetching the last allocation audit.
 */
using System;

namespace CALDARIO.LifeCheck.Interfaces
{
    public interface IAuditDataProvider
    {
        Audits EnumerateAudits(DateTime sinceDate, string forUser, bool includeParts, bool includeComponents, bool includeAllocations, bool includeOther);
        Audits EnumerateAudits(string partNumber, string lifeCode);
        void PurgeAudits(DateTime beforeDate);
        int AuditAdd(Audit item);
        Audit AuditFind(int id);
        void AuditDelete(Audit item);
        Audit AuditGetLastAllocation();
    }
}
