using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
    public class UserPermission
    {
        /// <summary>
        /// Stored as integers in iuserpermission_type. FromData casts without range checks, so
        /// unknown values pass through unchanged.
        /// </summary>
        public enum UserPermissionType
        {
            Any = 0,
            Check = 1,
            Chassis = 2
        }

        public int Id { get; set; }
        public int UserId { get; set; }
        public UserPermissionType PermissionType { get; set; }
        public int ControlId { get; set; }
        public bool Enabled { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserPermission"/> class.
        /// </summary>
        public UserPermission()
        {
            Id = 0;
            UserId = 0;
            // New permissions default to Check, not Any.
            PermissionType = UserPermissionType.Check;
            ControlId = 0;
            Enabled = false;
        }

        /// <summary>
        /// Initializes a new instance (copy) of the <see cref="UserPermission"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        public UserPermission(UserPermission source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            Id = source.Id;
            UserId = source.UserId;
            PermissionType = source.PermissionType;
            ControlId = source.ControlId;
            Enabled = source.Enabled;
        }

        /// <summary>
        /// Adds this instance.
        /// </summary>
        public void Add()
        {
            // Id 0 marks an unsaved permission; adding a stored one throws rather than writing a
            // duplicate row.
            if (Id != 0)
            {
                throw new InvalidOperationException("Cannot add a permission which already exists in the database.");
            }

            Id = new LifeCheckDataProvider().UserPermissionAdd(this);
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public void Delete()
        {
            if (Id == 0)
            {
                throw new InvalidOperationException("Cannot delete a permission which does not exist in the database.");
            }

            new LifeCheckDataProvider().UserPermissionDelete(this);
            // Resetting Id lets the same object be added again as a new row.
            Id = 0;
        }

        /// <summary>
        /// Creates a Permission from the supplied data row.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        /// <returns></returns>
        public static UserPermission FromData(DataRow dataRow)
        {
            return new UserPermission
            {
                Id = dataRow.GetDataColumnValueAsInt("iuserpermission_id"),
                UserId = dataRow.GetDataColumnValueAsInt("user_id"),
                PermissionType = (UserPermissionType)dataRow.GetDataColumnValueAsInt("iuserpermission_type"),
                ControlId = dataRow.GetDataColumnValueAsInt("iuserpermission_control_id"),
                Enabled = dataRow.GetDataColumnValueAsBool("iuserpermission_enable")
            };
        }

    }

    public class UserPermissions : List<UserPermission>
    {
        public UserPermissions()
        {
        }

        /// <summary>
        /// The list copy holds the same UserPermission objects as source, so edits to an item show
        /// through both lists.
        /// </summary>
        public UserPermissions(IEnumerable<UserPermission> source)
            : base(source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
        }

        /// <summary>
        /// Gets all permissions for the specified user and permission type from the database.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="permissionType">Type of the permission.</param>
        /// <returns></returns>
        public static UserPermissions GetAll(int userId, UserPermission.UserPermissionType permissionType)
        {
            return new LifeCheckDataProvider().UserPermissionGetAll(userId, permissionType);
        }

        /// <summary>
        /// Creates from table.
        /// </summary>
        /// <param name="dataTable">The data table.</param>
        /// <returns></returns>
        public static UserPermissions FromTable(DataTable dataTable)
        {
            UserPermissions permissions = new UserPermissions();

            foreach (DataRow row in dataTable.Rows)
            {
                permissions.Add(UserPermission.FromData(row));
            }

            return permissions;
        }

        /// <summary>
        /// Determine if the permission list contains the specified control and permission type, NB empty permission lists return true.
        /// </summary>
        /// <param name="controlId">The control id.</param>
        /// <param name="permissionType">Type of the permission.</param>
        /// <returns></returns>
        public bool ContainsPermission(int controlId, UserPermission.UserPermissionType permissionType)
        {
            // Only entries of the requested type matter; permissions of other types never restrict
            // this check.
            List<UserPermission> typePermissions = (from p in this where p.PermissionType == permissionType select p).ToList();

            // No entries of this type means the user is unrestricted for it, so every control id
            // is allowed.
            if (typePermissions.Count == 0)
            {
                return true;
            }

            // Otherwise the control needs an enabled entry. Example: Check entries for 5 (enabled)
            // and 7 (disabled) allow 5 and reject 7 and 9. A list holding only disabled entries
            // rejects everything.
            return (from p in typePermissions where p.ControlId == controlId && p.Enabled select p).Any();
        }
    }

}
