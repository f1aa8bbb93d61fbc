/*
 * Records the position of each known department column in a DataTable, so rows can be read by
 * index instead of by name.
 */
using System.Data;

public class DepartmentColumnIndexes
{
    public int ID;
    public int CustomerID;
    public int Name;
    public int Rights;
    public int IsDetached;
    public int IsLoggedIn;
    public int AccessLevel;
    public int OwnerColor;

    public static DepartmentColumnIndexes FromTable(DataTable table)
    {
        // Returns -1 for a column the table lacks, so a caller has to check for -1 before using
        // the value as an index.
        int GetOrdinal(string name)
        {
            return table.Columns.Contains(name) ? table.Columns[name].Ordinal : -1;
        }

        return new DepartmentColumnIndexes
        {
            ID = GetOrdinal("idepartment_id"),
            CustomerID = GetOrdinal("customer_id"),
            Name = GetOrdinal("idepartment_name"),
            Rights = GetOrdinal("rights"),
            IsDetached = GetOrdinal("idepartment_isdetached"),
            IsLoggedIn = GetOrdinal("idepartment_isloggedin"),
            AccessLevel = GetOrdinal("idepartment_level"),
            OwnerColor = GetOrdinal("ownercolor")
        };
    }
}
