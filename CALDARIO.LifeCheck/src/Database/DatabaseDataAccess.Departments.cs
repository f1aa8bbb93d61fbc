/*
 * Manages department rows and the locations, passwords and detach state tied to them. Lists can be
 * narrowed to one team through the location table. Adding a department also creates two locations
 * for it, and deleting one removes its locations first. Id -1 stands for the holding department,
 * which is the row whose level is -1. The password helpers rewrite user and department password
 * columns with values from SimpleAES, and detaching runs a stored procedure whose failure shows up
 * as a false result.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
        public Departments EnumerateDepartments(int teamId = 0)
        {
            string cmdText = "SELECT * FROM [idepartment] ";
            var paramArray = new List<SqlParameter>();

            // A team id of 0 returns every department. Otherwise the join keeps departments with a
            // location in that team. A department with several such locations appears once per
            // location, and the location columns are added to each row.
            if (teamId != 0)
            {
                cmdText += " JOIN ilocation ON ilocation.idepartment_id = idepartment.idepartment_id WHERE ilocation.team_id = @teamid ";
                paramArray.Add(new SqlParameter("@teamid", SqlDbType.Int) { Value = teamId });
            }

            cmdText += " ORDER BY idepartment.idepartment_id;";

            var list =  Departments.FromTable(PopulateTable(cmdText, paramArray));
            return list;
        }

        public int DepartmentAdd(Department department)
        {
            var password = new SimpleAES().EncryptToString("");

            string cmdText = "INSERT INTO idepartment " +
                " (idepartment_name, idepartment_level, idepartment_isdetached, idepartment_isloggedin, ownercolor) " +
                " VALUES " +
                " (@name, @level, 0, 0, @ownercolor) ";

            // The name is trimmed before storing and the access level is stored as its integer
            // value. The colour is stored as HTML colour text from ColorTranslator. New
            // departments always start neither detached nor logged in.
            SqlParameter[] paramArray =  
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 32) { Value = department.Name.Trim() },
				new SqlParameter("@level", SqlDbType.Int) { Value = (int)department.AccessLevel },
				new SqlParameter("@ownercolor", SqlDbType.VarChar, 50) { Value = ColorTranslator.ToHtml(department.OwnerColor) }
			};

            int departmentId = AddRecord(cmdText, paramArray);

            // Automatically add the two standard locations
            var newLocation1 = new Location() { Name = "Location 1", DepartmentId = departmentId };
            // The locations are added only after the insert because they need the new department
            // id.
            newLocation1.Add();

            var newLocation2 = new Location() { Name = "Location 2", DepartmentId = departmentId };
            newLocation2.Add();

            // The detached action is recorded against the location table using the department id,
            // not a location id.
            RecordDetachedAction(DetachedUpdate.TABLE.location, departmentId, DetachedUpdate.ACTION.add);

            return departmentId;
        }

        public void SetLoggedIn(Department department)
        {
            // Writes only the logged-in flag and leaves every other column of the row as it is.
            string cmdText = "UPDATE [idepartment] SET [idepartment_isloggedin] = @loggedin WHERE [idepartment_id] = @id;";
            SqlParameter[] paramArray =  
			{
				new SqlParameter("@loggedin", SqlDbType.Bit) { Value = department.IsLoggedIn },
				new SqlParameter("@id", SqlDbType.Int) { Value = department.Id}
			};

            ExecuteNonQuery(cmdText, paramArray);
        }

        public void ResetAllPasswords()
        {
            SimpleAES encrypter = new SimpleAES();
            string blank = encrypter.EncryptToString("");

            // Affects every user row: each password becomes the encrypted form of an empty string
            // and each salt is cleared. A null from EncryptToString is stored as an empty string.
            string cmd = "UPDATE [user] SET [user_password] = @password, [user_salt]='';";

            SqlParameter[] paramArray = { new SqlParameter("@password", SqlDbType.NVarChar, -1) { Value = blank ?? string.Empty } };

            ExecuteNonQuery(cmd, paramArray);
        }

        public void EncryptPasswordsV520()
        {
            // Encrypts whatever each department row currently holds and writes it back with one
            // UPDATE per row. Running this a second time encrypts the already encrypted text
            // again.
            string cmd = "SELECT idepartment_id, idepartment_password FROM idepartment;";

            var departmentTable = PopulateTable(cmd, NoParams);

            SimpleAES encrypter = new SimpleAES();

            foreach (DataRow dataRow in departmentTable.Rows)
            {
                int id = Utility.GetDataColumnValueAsInt(dataRow, "idepartment_id");
                string pw = Utility.GetDataColumnValueAsString(dataRow, "idepartment_password");

                string encryptedPw = encrypter.EncryptToString(pw);

                cmd = "UPDATE idepartment SET idepartment_password = @password WHERE idepartment_id = @id;";

                SqlParameter[] paramArray =
                {
                    new SqlParameter("@password", SqlDbType.NVarChar, -1) { Value = encryptedPw ?? string.Empty },
                    new SqlParameter("@id", SqlDbType.Int) { Value = id }
                };

                ExecuteNonQuery(cmd, paramArray);
            }
        }

        public Department DepartmentGetDetails(int id)
        {
            Department department = null;

            // -1 is not looked up by id; it returns the holding department, or null when no row
            // has level -1.
            if (id == -1)
            {
                department = GetHoldingDepartment();
            }
            else
            {
                var dataTable = TableItemGetDetails("idepartment", id);

                if (dataTable.Rows.Count > 0)
                {
                    department = Department.FromData(dataTable.Rows[0]);
                }
            }

            return department;
        }

        public void DepartmentUpdate(Department department)
        {
            // Column names come from class constants. Every field is overwritten, including the
            // detached and logged-in flags, so a stale Department object resets them.
            string cmdText = "UPDATE " + CALDARIO_DEPARTMENT + " SET " +
                             CALDARIO_DEPARTMENT_NAME + " = @name, " +
                             CALDARIO_DEPARTMENT_LEVEL + " = @level, " +
                             CALDARIO_DEPARTMENT_ISDETACHED + " = @detached, " +
                             CALDARIO_DEPARTMENT_ISLOGGEDIN + " = @loggedin, " +
                             OWNER_COLOR + " = @ownercolor " +
                             "WHERE " + CALDARIO_DEPARTMENT_ID + " = @id";

            SqlParameter[] paramArray =  
			{
				new SqlParameter("@name", SqlDbType.NVarChar, 32) { Value = department.Name.Trim() },
				new SqlParameter("@level", SqlDbType.Int) { Value = (int)department.AccessLevel },
				new SqlParameter("@detached", SqlDbType.Bit) { Value = department.IsDetached },
				new SqlParameter("@loggedin", SqlDbType.Bit) { Value = department.IsLoggedIn },
				new SqlParameter("@ownercolor", SqlDbType.VarChar, 50) { Value = ColorTranslator.ToHtml(department.OwnerColor)},
				new SqlParameter("@id", SqlDbType.Int) { Value = department.Id }
			};

            ExecuteNonQuery(cmdText, paramArray);
        }

        public void DepartmentDelete(int departmentId)
        {
            // Delete any locations used by this dept.
            string cmdText = "DELETE FROM ilocation WHERE idepartment_id = @departmentId;";

            SqlParameter[] paramArray = { new SqlParameter("@departmentId", SqlDbType.Int) { Value = departmentId } };

            ExecuteNonQuery(cmdText, paramArray);

            // The department row is removed only after its locations, so no location is left
            // pointing at a missing department.
            TableItemDelete("idepartment", departmentId);
        }

        public Department GetHoldingDepartment()
        {
            string cmdText = "SELECT TOP(1) * FROM idepartment WHERE idepartment_level = -1";

            var dataRow = GetRow(cmdText, null);

            if (dataRow != null)
            {
                return Department.FromData(dataRow);
            }

            return null;
        }

        public bool DepartmentDetach(Department department, bool detach)
        {
            bool success = true;

            SqlConnection conn = CreateOpenConnection();

            try
            {
                // Returns false only when the stored procedure raises a SqlException and
                // HandleSqlError returns; the connection is closed in every case.
                SqlParameter[] paramArray =
                {
					new SqlParameter("@ID", SqlDbType.Int) { Value = department.Id },
					new SqlParameter("@detach", SqlDbType.Bit) { Value = detach ? 1 : 0 }
				};
                SqlCommand updateCommand = new SqlCommand("usp_department_detach", conn, _transaction);

                updateCommand.CommandType = CommandType.StoredProcedure;
                updateCommand.Parameters.AddRange(paramArray);
                updateCommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                success = false;
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            return success;
        }

        public bool DepartmentHasComponents(int departmentId)
        {
            // True when at least one component sits in a location of this department. The WHERE on
            // the department id drops any rows the LEFT JOINs leave unmatched.
            string cmdText = @"SELECT TOP(1) C.icomponent_id FROM icomponent C 
							LEFT JOIN ilocation L ON C.ilocation_id = L.ilocation_id 
							LEFT JOIN idepartment D ON D.idepartment_id = L.idepartment_id 
							WHERE D.idepartment_id = @departmentId;";

            SqlParameter[] paramArray = { new SqlParameter("@departmentId", SqlDbType.Int) { Value = departmentId } };

            var row = GetRow(cmdText, paramArray);

            return row != null;
        }
    }
}
