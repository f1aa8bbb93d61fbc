namespace CALDARIO.LifeCheck.Interfaces
{
    /// <summary>
    /// DepartmentDelete takes an id, while the other writers take a Department. The notes require a
    /// department to be unused before deletion; DepartmentHasComponents and DepartmentDetach serve
    /// that step. GetHoldingDepartment may create a record, so it writes as well as reads.
    /// </summary>
    public interface IDepartmentDataProvider
    {
        /// <summary>
        ///     Enumerate Departments. If the teamId > 0 the list is filtered only to
        ///     include this team and all departments marked as not to be filtered.
        /// </summary>
        Departments EnumerateDepartments(int teamId = 0);

        /// <summary>
        /// Create a new department.
        /// </summary>
        int DepartmentAdd(Department department);

        /// <summary>
        /// Update a department.
        /// </summary>
        void DepartmentUpdate(Department department);

        /// <summary>
        /// Delete a given department - must not be in use and 
        /// no persons attached.
        /// </summary>
        void DepartmentDelete(int departmentId);

        /// <summary>
        /// Get details of a department.
        /// </summary>
        Department DepartmentGetDetails(int id);

        /// <summary>
        /// Get the 'Holding' Department, if in will be in the list so create it
        /// if it cannot be found.
        /// </summary>
        Department GetHoldingDepartment();

        /// <summary>
        /// Set the dt last login, ip address for a department.
        /// </summary>
        void SetLoggedIn(Department department);

        /// <summary>
        /// Reset password for all drivers/engineers/owners with login is on.
        /// Mostly during an upgrade the new field needs to be set to 'all'.
        /// </summary>
        void ResetAllPasswords();

        /// <summary>
        /// Mark all locations for a given department as detached or reconditioning so they
        /// disappear from LifeCheck and it's possible to remove the department.
        /// </summary>
        bool DepartmentDetach(Department department, bool detach);

        /// <summary>
        /// Find out if a department has live components.
        /// </summary>
        bool DepartmentHasComponents(int departmentId);
    }
}
