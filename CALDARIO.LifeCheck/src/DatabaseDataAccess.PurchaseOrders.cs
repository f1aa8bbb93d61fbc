/*
 * Reads and writes the maintenance tables for part classes, part requests, personnel and their
 * group links, purchase orders and purchase order lines, turning rows into the matching list and
 * entity types. Two query styles coexist: some methods build SQL text into the shared _sql field
 * with PrepareSqlString or formatted ids and then call a parameterless base helper such as
 * PopulateTable, GetRow or ExecuteNonQuery, while others open their own connection and run a
 * parameterised SqlCommand. Add methods insert a row and then read SELECT @@IDENTITY on the same
 * connection to learn the new key. Most add, update and delete methods finish by calling
 * RecordDetachedAction with the table, record id and action. SqlExceptions raised inside the try
 * blocks go to HandleSqlError rather than out of the method.
 */
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinTree;
using Newtonsoft.Json;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using CALDARIO.DataAccess;
using CALDARIOCommon;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    public partial class DatabaseDataAccess : Database.DatabaseDataAccess
    {

        #region TABLE maintenance

        //--------------------------------------------------------
        #region PartClass
        //--------------------------------------------------------

        /// <summary>
        /// Get the detail of a specific class of parts 
        /// </summary>
        /// <param name="id">
        /// Unique reference to the instance of a class of parts
        /// </param>
        /// <returns>
        /// The matching part class, or null
        /// </returns>
        public PartClass PartClassGetDetails(int id)
        {
            // Looks the row up by its key; only the first row returned is used and an empty table
            // yields null.
            DataTable dataSet = base.TableItemGetDetails("ipartclass", id);
            if (dataSet.Rows.Count > 0)
            {
                return PartClass.FromData(dataSet.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Get the detail of a specific class of parts 
        /// </summary>
        /// <param name="name">
        /// Name of the class to retrieve.
        /// </param>
        /// <returns>
        /// The matching part class, or null
        /// </returns>
        public PartClass PartClassGetDetails(string name)
        {
            // The name is inlined as a string literal via PrepareSqlString with 255 as its limit,
            // and the query must be in _sql before the parameterless GetRow call below.
            _sql = "SELECT * FROM ipartclass  WHERE ipartclass_name = " + base.PrepareSqlString(name, 255);
            // A null row means no class has that name; if several share the name only the row
            // GetRow hands back is converted.
            DataRow row = base.GetRow();
            if (row != null)
            {
                return PartClass.FromData(row);
            }
            return null;
        }

        /// <summary>
        /// Remove the link between all parts and all classes
        /// </summary>
        public void PartClassDeleteAll()
        {
            // Parts are unlinked first so that no ipart row is left pointing at a class that
            // TableClean is about to remove; reversing the two steps would empty ipartclass while
            // parts still referenced it.
            _sql = "UPDATE ipart SET ipartclass_id = NULL WHERE ipartclass_id IS NOT NULL;";
            ExecuteNonQuery();

            // Runs only after the UPDATE above has completed, so every part has a NULL class by
            // the time the class table is cleared.
            TableClean("ipartclass");
        }

        /// <summary>
        /// Get the list of parts for this part class
        /// </summary>
        /// <param name="partclassId">Unique reference</param>
        /// <returns>
        /// list of parts
        /// </returns>
        public PartList PartClassGetParts(int partclassId)
        {
            PartList list = new PartList();
            // Only live parts are returned: rows with any ipart_deleted value or a nonzero
            // ipart_retired are filtered out, and ordering by ipart_number gives a stable list for
            // display.
            _sql = string.Format("SELECT * FROM [ipart] WHERE [ipart_deleted] IS NULL AND [ipart_retired] = 0 AND [ipartclass_id] = {0} ORDER BY ipart_number;", partclassId);
            DataTable dataTable = PopulateTable();
            foreach (DataRow row in dataTable.Rows)
            {
                // Each row becomes a Part; an unknown class id simply gives an empty list, not
                // null.
                list.Add(Part.FromData(row));
            }
            return list;
        }

        /// <summary>
        /// Get the list of components for this part class
        /// </summary>
        /// <param name="partclassId">unique reference to a Part Class</param>
        /// <returns>
        /// Component list
        /// </returns>
        public ComponentList PartClassGetComponents(int partclassId)
        {
            ComponentList list = new ComponentList();

            // The Join is necessary to collect component parts that are associated with part classifications.
            _sql = "SELECT C.*, P.* FROM icomponent C " +
                " LEFT JOIN ipart P ON P.ipart_id= C.ipart_id" +
                " LEFT JOIN ipartclass PC ON PC.ipartclass_id = P.ipartclass_id " +
                string.Format(" WHERE C.icomponent_deleted IS NULL AND PC.ipartclass_id = {0};",partclassId);
           
            DataTable dataTable = PopulateTable();
            foreach (DataRow row in dataTable.Rows)
            {
                // Each row holds both component and part columns from C.* and P.*, which
                // Component.FromData reads together.
                list.Add(Component.FromData(row));
            }
            return list;
        }

        #endregion
        //--------------------------------------------------------
        #region PartRequest
        //--------------------------------------------------------

        public PartRequestList EnumeratePartRequest(int departmentId, bool outstanding)
        {
            // Starts empty so the later code can tell whether a WHERE has been written yet and
            // choose between WHERE and AND.
            string whereClause="";
            _sql = "SELECT * FROM ipartrequest";
            // A departmentId of 0 means no department filter.
            if (departmentId != 0)
            {
                whereClause = " WHERE idepartment_id = " + departmentId.ToString();
            }
            // With outstanding set the status filter is added; for example departmentId 3 and
            // outstanding true gives " WHERE idepartment_id = 3 AND ipartrequest_status = n",
            // where n is the integer value of PartRequest.STATUS.Outstanding.
            if (outstanding)
            {
                if (whereClause == "")
                {
                    whereClause = " WHERE ipartrequest_status = " + ((int)PartRequest.STATUS.Outstanding).ToString();
                }
                else
                {
                    whereClause = whereClause + " AND ipartrequest_status = " + ((int)PartRequest.STATUS.Outstanding).ToString();
                }
            }
            // With departmentId 0 and outstanding false the query stays as a plain SELECT of every
            // request.
            _sql = _sql + whereClause;

            // The full query is in _sql before PopulateTable is called, which is why the WHERE
            // text is appended first.
            PartRequestList list = PartRequestList.FromTable(base.PopulateTable());
            return list;
        }

        /// <summary>
        /// Inserts a new request and returns its database key, or 0 when the insert or identity
        /// read did not complete.
        /// </summary>
        public int PartRequestAdd(PartRequest partRequest)
        {
            int recordId = 0;

            try
            {
                
                // The connection is kept open across both commands because @@IDENTITY reports the
                // last identity value created in this session; reading it on another connection
                // would not return this row's key.
                using (SqlConnection sqlCon = CreateOpenConnection())
                {
                    // A new request is always stored with no purchase order; ipurchaseorder_id is
                    // only filled in later through PartRequestUpdate.
                    _sql = "INSERT INTO ipartrequest (ipart_id, ipurchaseorder_id, idepartment_id, " +
                        "ipartrequest_quantity, ipartrequest_status, ipartrequest_date, ipartrequest_notes, " +
                        "ipartrequest_description) " +
                        "VALUES (@part_id, NULL, @department_id, @quantity, @status ,@date ,@notes ,@description)";

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        // The part id goes through SetNullableParameter rather than AddWithValue,
                        // so a request can be stored without a linked part.
                        SetNullableParameter(sqlCmd,"@part_id",partRequest.PartID);
                        sqlCmd.Parameters.AddWithValue("@department_id", partRequest.DepartmentID);
                        sqlCmd.Parameters.AddWithValue("@quantity", partRequest.Quantity); 
                        sqlCmd.Parameters.AddWithValue("@status", (int)partRequest.Status); 
                        sqlCmd.Parameters.AddWithValue("@date", partRequest.RequestDate); 
                        // Null notes and description are stored as empty strings rather than
                        // passed as null parameter values.
                        sqlCmd.Parameters.AddWithValue("@notes", partRequest.Notes ?? string.Empty);
                        sqlCmd.Parameters.AddWithValue("@description", partRequest.ServiceDescription ?? string.Empty);
                       
                        sqlCmd.ExecuteNonQuery();
                    }

                    using (var cmd = new SqlCommand("SELECT @@IDENTITY", sqlCon))
                    {
                        // ExecuteScalar returns the identity as a numeric object, which
                        // Convert.ToInt32 turns into the int key.
                        recordId = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException e)
            {
                // If HandleSqlError returns, recordId is still 0 and that value flows on to
                // RecordDetachedAction and to the caller.
                HandleSqlError(e);
            }


            // The add is recorded with whatever recordId holds at this point, so it runs after
            // both the insert and the identity read.
            RecordDetachedAction(DetachedUpdate.TABLE.partrequest, recordId, DetachedUpdate.ACTION.add);
            return recordId;
        }

        /// <summary>
        /// Writes the editable fields of an existing request, keyed by partRequest.ID, and always
        /// returns 0.
        /// </summary>
        public int PartRequestUpdate(PartRequest partRequest)
        {
            using (SqlConnection sqlCon = CreateOpenConnection())
            {
                try
                {
                    // Only the purchase order link, quantity, status, notes and description are
                    // rewritten; part, department and request date keep their stored values.
                    _sql = @"UPDATE ipartrequest SET 
ipurchaseorder_id = @purchaseorder_id,
ipartrequest_quantity = @quantity,
ipartrequest_status = @status,
ipartrequest_notes = @notes,
ipartrequest_description = @description 
WHERE ipartrequest_id = @partrequest_id";

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        // This is the step that attaches a request to a purchase order, so
                        // PurchaseOrderID must hold the order's key by the time the request is
                        // saved.
                        sqlCmd.Parameters.AddWithValue("@purchaseorder_id", partRequest.PurchaseOrderID);
                        sqlCmd.Parameters.AddWithValue("@quantity", partRequest.Quantity);
                        sqlCmd.Parameters.AddWithValue("@status", (int)partRequest.Status);
                        sqlCmd.Parameters.AddWithValue("@notes", partRequest.Notes ?? string.Empty);
                        sqlCmd.Parameters.AddWithValue("@description", partRequest.ServiceDescription ?? string.Empty);
                        sqlCmd.Parameters.AddWithValue("@partrequest_id", partRequest.ID);

                        sqlCmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    sqlCon.Dispose();
                    sqlCon.Close();
                }
            }

            // The modification is recorded after the using block, whether or not the UPDATE
            // matched a row.
            RecordDetachedAction(DetachedUpdate.TABLE.partrequest, partRequest.ID, DetachedUpdate.ACTION.modify);
            return 0;
        }

        public int PartRequestDelete(PartRequest partRequest)
        {
            // An ID of 0 marks a request that was never stored, so nothing is deleted or recorded
            // for it.
            if (partRequest.ID != 0)
            {
                DeleteRow("ipartrequest", partRequest.ID);
                RecordDetachedAction(DetachedUpdate.TABLE.partrequest, partRequest.ID, DetachedUpdate.ACTION.delete);
            }
            return 0;

        }

        /// <summary>
        /// Returns null when no row has the given key; otherwise the PartRequest constructor reads
        /// the first row.
        /// </summary>
        public PartRequest GetPartRequest(int id)
        {
            PartRequest partRequest = null;
            DataTable dataSet = base.TableItemGetDetails("ipartrequest", id);
            if (dataSet.Rows.Count > 0)
            {
                partRequest = new PartRequest(dataSet.Rows[0]);
            }
            return partRequest;            
        }

        #endregion
        //--------------------------------------------------------
        #region Personnel
        //--------------------------------------------------------

        /// <summary>
        /// Get the list of all enabled personnel, optionally
        /// restricted to the members of a group.
        /// <param name="groupId">group of interest, 0 = all</param>
        /// <return>
        /// List of personnel
        /// </return>
        /// </summary>
        public Personnel EnumeratePersonnel(int groupId)
        {
            // Trailing space lets the optional JOIN or the WHERE clause be appended directly.
            _sql = "SELECT * FROM ipersonnel ";
            if (groupId != 0)
            {
                // The group filter sits in the ON clause of an inner JOIN, so only people with a
                // grouppersonnel row for that group survive; groupId 0 skips the join and lists
                // everyone.
                _sql = _sql + " JOIN grouppersonnel ON grouppersonnel.ipersonnel_id = ipersonnel.ipersonnel_id "+   
                                string.Format("AND grouppersonnel.group_id = {0} ", groupId);
            }
            // Disabled people are always excluded, whichever branch was taken, and the result is
            // ordered by name.
            _sql = _sql +" WHERE person_disabled = 0 ORDER BY ipersonnel_name;";
            return Personnel.FromTable(base.PopulateTable());
        }

        public int PersonnelAdd(Person item)
        {
            int recordId = 0;

            try
            {
                using (SqlConnection sqlCon = CreateOpenConnection())
                {
                    // person_disabled is written as the literal 0, so every new person starts
                    // enabled regardless of item.Disabled.
                    _sql = "INSERT INTO [dbo].[ipersonnel] " +
                           "(customer_id, idepartment_id,  ipersonnel_name, ipersonnel_initials, person_title, " +
                           "person_position, person_telephone, person_mobile, person_email, person_notes, person_notificationflags, " +
                           "person_disabled) " +
                           "VALUES (@customer_id, @department_id, @name, @initials, @title ,@position, @telephone, @mobile, @email, @notes, " +
                           "@notification_flags, 0)";

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        // CustomerId goes through SetNullableParameter, so a person need not
                        // belong to a customer; every other value is bound directly with
                        // AddWithValue.
                        this.SetNullableParameter(sqlCmd, "@customer_id", item.CustomerId);
                        sqlCmd.Parameters.AddWithValue("@department_id", item.DepartmentId);
                        sqlCmd.Parameters.AddWithValue("@name", item.Name);
                        sqlCmd.Parameters.AddWithValue("@initials", item.Initials); 
                        sqlCmd.Parameters.AddWithValue("@title", item.Title);
                        sqlCmd.Parameters.AddWithValue("@position", item.Position); 
                        sqlCmd.Parameters.AddWithValue("@telephone", item.Telephone);
                        sqlCmd.Parameters.AddWithValue("@mobile", item.Mobile); 
                        sqlCmd.Parameters.AddWithValue("@email", item.Email); 
                        sqlCmd.Parameters.AddWithValue("@notes", item.Notes);
                        sqlCmd.Parameters.AddWithValue("@notification_flags", item.MyNotificationFlags);
                        


                        sqlCmd.ExecuteNonQuery();
                    }

                    // Same connection as the INSERT so that @@IDENTITY returns the key generated
                    // for this row.
                    using (var cmd = new SqlCommand("SELECT @@IDENTITY", sqlCon))
                    {
                        recordId = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }


            // Recorded with recordId as it stands, which is 0 if HandleSqlError returned after a
            // failure.
            RecordDetachedAction(DetachedUpdate.TABLE.personnel, recordId, DetachedUpdate.ACTION.add);
            return recordId;
        }

        public void PersonnelUpdate(Person item)
        {
            // Builds a single UPDATE as text: numeric fields are formatted in, text fields pass
            // through PrepareSqlString with a per-column limit as the second argument, and
            // Disabled becomes 1 or 0. customer_id is not part of this statement, so it keeps its
            // stored value.
            _sql = "UPDATE [dbo].[ipersonnel] SET " +
                    string.Format("[idepartment_id] = {0}, ",item.DepartmentId) +                
                    "[ipersonnel_name] = " + PrepareSqlString(item.Name, 255 ) +
                   ", [ipersonnel_initials] = " + PrepareSqlString(item.Initials, 32 ) +
                   ", [person_title] = " +  PrepareSqlString(item.Title, 32) +
                   ", [person_position] = " + PrepareSqlString(item.Position, 128) +
                   ", [person_telephone] = " + PrepareSqlString(item.Telephone, 50) +
                   ", [person_mobile] = " + PrepareSqlString(item.Mobile, 50) +
                   ", [person_email] = " + PrepareSqlString(item.Email, 128) +
                   ", [person_notes] = " + PrepareSqlString(item.Notes, 2020 )+
                   ", [person_disabled] = " + (item.Disabled ? "1" : "0")+", "+
                   string.Format("[person_notificationflags] = {0}", item.MyNotificationFlags ) +
                    string.Format(" WHERE ipersonnel_id = {0};", item.Id);

            // Runs the text just placed in _sql, so nothing may reassign _sql between the
            // assignment and this call.
            ExecuteNonQuery();

            RecordDetachedAction(DetachedUpdate.TABLE.personnel, item.Id, DetachedUpdate.ACTION.modify);
        }

        public void PersonnelDelete(Person personnel)
        {
            // If this person is a member of any group remove them from those groups first!
            _sql = string.Format("DELETE FROM [grouppersonnel] WHERE [ipersonnel_id] = {0}", personnel.Id);
            ExecuteNonQuery();
            // After the memberships are gone, a single T-SQL batch decides the outcome: if any
            // fault names this person as creator or owner the row is kept and marked disabled,
            // otherwise the ipersonnel row is deleted. A person referenced by faults therefore
            // vanishes from EnumeratePersonnel but still exists for lookups by id.
            _sql = string.Format("IF EXISTS(SELECT 1 FROM[fault] WHERE[fault_creator_id] = {0} OR fault_owner_id = {1}) ", personnel.Id, personnel.Id) +
                    " BEGIN " +
                    string.Format(" UPDATE ipersonnel SET [person_disabled] = 1 WHERE [ipersonnel_id] = {0} ", personnel.Id) +
                    "END ELSE BEGIN " +
                    string.Format("DELETE FROM [ipersonnel] WHERE [ipersonnel_id] = {0} ", personnel.Id) +
                    "END;";
            // The group rows must already be removed when this runs, since in the delete branch no
            // grouppersonnel row should still point at the person.
            ExecuteNonQuery();
        }

        /// <summary>
        /// using a unique identifier to get details of a specific
        /// person.
        /// </summary>
        /// <param name="id">
        /// Unique reference to a distinct personnel record
        /// </param>
        /// <returns>
        /// matching personnel record
        /// </returns>
        public Person PersonnelGetDetails(int id)
        {
            // PersonnelSelect supplies the shared SELECT prefix and the id filter is appended to
            // it; a missing id gives null.
            _sql = PersonnelSelect + string.Format(" WHERE [ipersonnel_id] = {0};", id);
            DataTable dataTable = PopulateTable();
            if (dataTable.Rows.Count > 0)
            {
                return Person.FromData(dataTable.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// using a unique name to get details of a specific
        /// person.
        /// </summary>
        /// <param name="name">
        /// Name of the personnel to retieve.
        /// </param>
        /// <returns>
        /// matching personnel record
        /// </returns>
        public Person PersonnelGetDetails(string name)
        {
            // The name is quoted via PrepareSqlString with the same 255 limit as the insert path;
            // if several people share the name, the first row returned is used.
            _sql = PersonnelSelect + " WHERE [ipersonnel_name] = " + PrepareSqlString(name, 255) + ";";
            DataTable dataTable = PopulateTable();
            if (dataTable.Rows.Count > 0)
            {
                return Person.FromData(dataTable.Rows[0]);
            }
            return null;
        }

        //--------------------------------------------------------
        #region Personnel/Group
        //--------------------------------------------------------

      

        /// <summary>
        /// Get the groups of a person.
        /// </summary>
        /// <param name="personId">
        /// The person to whom these groups belong.
        /// </param>
        public Groups PersonnelGetGroups(int personId)
        {
            // The JOIN's ON clause restricts grouppersonnel to this person, so only groups they
            // belong to are returned, ordered by group_sequence and then by name.
            _sql = "SELECT * FROM [group] "+
                string.Format(" JOIN grouppersonnel ON grouppersonnel.group_id = [group].group_id AND grouppersonnel.ipersonnel_id = {0} ",personId)+
                " ORDER BY group_sequence, group_name;";
            return Groups.FromTable(base.PopulateTable());
        }

        /// <summary>
        /// Check to see if this person is a member of the nominated group.
        /// </summary>
        public bool PersonnelIsInGroup(int personId, int groupId)
        {
            // Any membership row gives its grouppersonnel_id back, which is enough to answer the
            // question.
            _sql = string.Format("SELECT grouppersonnel_id FROM grouppersonnel" +
                " WHERE ipersonnel_id = {0} AND group_id = {1};", personId, groupId);

            // ExecuteScalar yields null when there is no matching row, so membership is true only
            // when a row exists and its id is nonzero.
            object res = ExecuteScalar(_sql);
            return (res != null && (int)res != 0);
        }

        public bool PersonnelIsInSameGroup(int person1Id, int person2Id)
        {
            // The subquery collects every group of person2, and the outer query asks whether
            // person1 has a membership row in any of them; swapping the two ids gives the same
            // answer. Passing the same id twice returns true whenever that person is in at least
            // one group.
            _sql = string.Format("SELECT grouppersonnel_id FROM [grouppersonnel] WHERE group_id IN "+
                "(SELECT group_id FROM [grouppersonnel] WHERE ipersonnel_id = {0})", person2Id) +
                string.Format(" AND ipersonnel_id = {0};", person1Id) ;
            
            // Only the first matching row matters; any nonzero grouppersonnel_id means at least
            // one shared group.
            object res = ExecuteScalar(_sql);
            return (res != null && (int)res != 0);
        }

        #endregion
        #endregion
        //--------------------------------------------------------
        #region PurchaseOrder
        //--------------------------------------------------------

        /// <summary>
        /// Enumerate all PurchaseOrders
        /// <param name="supplierID">Id of the supplier to use in the filter 0=all</param>
        /// <param name="partID">Id of the Part to use in the filter 0=all</param>
        /// <param name="fromDate">select records created on or after this date</param>
        /// <param name="toDate">select records created on or before this date</param>
        /// <param name="status">status to filter on, all = no filtering</param>
        /// </summary>
        public PurchaseOrderList PurchaseOrderEnumerate(	int supplierID, int partID, DateTime fromDate, DateTime toDate, PurchaseOrder.STATUS status)
        {
            // Created outside the try so an empty table is still returned, giving an empty list,
            // when the query fails and HandleSqlError returns.
            DataTable dataSet = new DataTable();

            try
            {
                using (SqlConnection sqlCon = CreateOpenConnection())
                {
                    // The date range is always applied; BETWEEN includes both ends, so a toDate
                    // with a midnight time stops at the start of that day for a datetime column.
                    _sql = "SELECT ipurchaseorder.* " +
                           "FROM ipurchaseorder " + 
                           "WHERE ipurchaseorder_created_date BETWEEN @fromdate AND @todate ";

                    // Supplier and part use 0 to mean no filter, and status uses
                    // PurchaseOrder.STATUS.all for the same purpose.
                    if (supplierID != 0)
                    {
                        _sql = _sql + " AND isupplier_id = @supplierid";
                    }
                    if (partID != 0)
                    {
                        // The part filter keeps orders that have at least one line for the part,
                        // through the ipoline subquery, rather than joining lines and duplicating
                        // orders.
                        _sql = _sql + " AND ipurchaseorder_id IN (SELECT ipurchaseorder_id FROM ipoline WHERE ipart_id = @partid)";
                    }
                    if (status != PurchaseOrder.STATUS.all)
                    {
                        _sql = _sql + " AND  ipurchaseorder_status = @status";
                    }

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        // All five values are bound whatever filters were appended; the SQL text
                        // only refers to the ones that were added.
                        sqlCmd.Parameters.AddWithValue("@supplierid", supplierID);
                        sqlCmd.Parameters.AddWithValue("@fromdate", fromDate);
                        sqlCmd.Parameters.AddWithValue("@todate", toDate);
                        sqlCmd.Parameters.AddWithValue("@partid", partID);
                        sqlCmd.Parameters.AddWithValue("@status", (int)status);
                        SqlDataAdapter sqlAda = new SqlDataAdapter(sqlCmd);
                        sqlAda.Fill(dataSet);
                    }
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }


            return PurchaseOrderList.FromTable(dataSet);
        }

        
        public PurchaseOrderList PurchaseOrderEnumerate()
        {
            // Left empty if the fill fails, so callers get an empty list rather than null.
            DataTable dataSet = new DataTable();

            using (SqlConnection sqlCon = CreateOpenConnection())
            {
                try
                {
                    // Unfiltered: every purchase order row, in whatever order the server returns.
                    _sql = "SELECT * FROM ipurchaseorder";

                    SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon);

                    SqlDataAdapter sqlAda = new SqlDataAdapter(sqlCmd);
                    sqlAda.Fill(dataSet);
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    sqlCon.Dispose();
                    sqlCon.Close();
                }
            }

            return PurchaseOrderList.FromTable(dataSet);
        }
       

        public int PurchaseOrderAdd(PurchaseOrder item)
        {
            int recordId = 0;

            try
            {
                using (SqlConnection sqlCon = CreateOpenConnection())
                {
                    // Printed, invoice number, paid and amount paid are not in the insert list, so
                    // a new order takes the table's defaults for them until PurchaseOrderUpdate
                    // writes them.
                    _sql = "INSERT INTO ipurchaseorder (ipurchaseorder_number, ipurchaseorder_created_date, ipurchaseorder_createdby, isupplier_id, ipurchaseorder_status, ipurchaseorder_requestedby " +
                        ",ipurchaseorder_requiredby ,ipurchaseorder_costcentre,ipurchaseorder_currency " +
                        ",ipurchaseorder_authorisedby ,ipurchaseorder_notes, ievent_id, ipurchaseorder_request_number " +
                        ",ipurchaseorder_vat_payable) " +

                        "VALUES (@Number, @Created_date, @Createdby, @Supplier_id, @Status, @Requestedby " +
                        ",@Requiredby ,@CostCentre, @Currency " +
                        ",@Authorisedby ,@Notes, @eventID ,@RequestNumber " +
                        ",@VATPayable)";

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        sqlCmd.Parameters.AddWithValue("@Number", item.Number);
                        sqlCmd.Parameters.AddWithValue("@Created_date", item.CreatedDate);
                        sqlCmd.Parameters.AddWithValue("@Createdby", item.CreatedBy);
                        sqlCmd.Parameters.AddWithValue("@Supplier_id", item.SupplierID);
                        sqlCmd.Parameters.AddWithValue("@Status", (int)item.Status);
                        sqlCmd.Parameters.AddWithValue("@Requestedby", item.RequestedBy);
                        sqlCmd.Parameters.AddWithValue("@Requiredby", item.RequiredBy);
                        sqlCmd.Parameters.AddWithValue("@CostCentre", item.CostCentre);
                        sqlCmd.Parameters.AddWithValue("@Currency", item.Currency);
                        sqlCmd.Parameters.AddWithValue("@Authorisedby", item.AuthorisedBy);
                        sqlCmd.Parameters.AddWithValue("@Notes", item.Notes);
                        sqlCmd.Parameters.AddWithValue("@eventID", item.EventID);
                        sqlCmd.Parameters.AddWithValue("@RequestNumber", item.RequestNumber);
                        sqlCmd.Parameters.AddWithValue("@VATPayable", item.VATPayable);
                        
                        sqlCmd.ExecuteNonQuery();
                    }

                    // Must run on the same open connection as the INSERT for @@IDENTITY to return
                    // this order's key.
                    using (var cmd = new SqlCommand("SELECT @@IDENTITY", sqlCon))
                    {
                        recordId = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException e)
            {
				HandleSqlError(e);
            }


            // The add is recorded with recordId even if it is still 0.
            RecordDetachedAction(DetachedUpdate.TABLE.purchaseorder, recordId, DetachedUpdate.ACTION.add);
            return recordId;
        }
		
        /// <summary>
        /// Rewrites every editable column of the order identified by item.ID and always returns 0.
        /// </summary>
        public int PurchaseOrderUpdate(PurchaseOrder item)
        {
            using (SqlConnection sqlCon = CreateOpenConnection())
            {
                try
                {
                    // Creation date and creator are left out, so they keep the values written by
                    // PurchaseOrderAdd; payment, invoice and printed state are written only here.
                    _sql = "UPDATE ipurchaseorder SET " +
                        "ipurchaseorder_number =  @Number, " +
                        "isupplier_id =  @Supplier_id, " +
                        "ipurchaseorder_status =  @Status, " +
                        "ipurchaseorder_requestedby = @Requestedby, " +
                        "ipurchaseorder_requiredby = @Requiredby, " +
                        "ipurchaseorder_authorisedby = @Authorisedby, " +
                        "ipurchaseorder_costcentre = @CostCentre, " +
                        "ipurchaseorder_currency = @Currency, " +
                        "ipurchaseorder_notes = @Notes, " +
                        "ipurchaseorder_printed = @printed, " +
                        "ievent_id = @eventID, " +
                        "ipurchaseorder_request_number = @RequestNumber, " +
                        "ipurchaseorder_invoice_number = @InvoiceNumber, " +
                        "ipurchaseorder_paid = @paid, " +
                        "ipurchaseorder_amount_paid = @amountpaid, " +
                        "ipurchaseorder_vat_payable = @VATPayable " +
                        
                        "WHERE ipurchaseorder_id = @id";

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        sqlCmd.Parameters.AddWithValue("@Number", item.Number);
                        sqlCmd.Parameters.AddWithValue("@Supplier_id", item.SupplierID);
                        sqlCmd.Parameters.AddWithValue("@Status", (int)item.Status);
                        sqlCmd.Parameters.AddWithValue("@Requestedby", item.RequestedBy);
                        sqlCmd.Parameters.AddWithValue("@Requiredby", item.RequiredBy);
                        sqlCmd.Parameters.AddWithValue("@Authorisedby", item.AuthorisedBy);
                        sqlCmd.Parameters.AddWithValue("@CostCentre", item.CostCentre);
                        sqlCmd.Parameters.AddWithValue("@Currency", item.Currency);
                        sqlCmd.Parameters.AddWithValue("@Notes", item.Notes);
                        sqlCmd.Parameters.AddWithValue("@printed", item.Printed);
                        sqlCmd.Parameters.AddWithValue("@eventID", item.EventID);
                        sqlCmd.Parameters.AddWithValue("@RequestNumber", item.RequestNumber);
                        sqlCmd.Parameters.AddWithValue("@InvoiceNumber", item.InvoiceNumber);
                        sqlCmd.Parameters.AddWithValue("@paid", item.Paid);
                        sqlCmd.Parameters.AddWithValue("@amountpaid", item.AmountPaid);
                        sqlCmd.Parameters.AddWithValue("@VATPayable", item.VATPayable);
                        sqlCmd.Parameters.AddWithValue("@id", item.ID);
                        
                        sqlCmd.ExecuteNonQuery();
                    }
                }
                catch (SqlException e)
                {
					HandleSqlError(e);
                }
                finally
                {
                    sqlCon.Dispose();
                    sqlCon.Close();
                }
            }

            // Recorded after the connection block, independent of how many rows the UPDATE
            // affected.
            RecordDetachedAction(DetachedUpdate.TABLE.purchaseorder, item.ID, DetachedUpdate.ACTION.modify);
            return 0;
        }

        public PurchaseOrder PurchaseOrderGetDetails(int id)
        {
            PurchaseOrder PurchaseOrder = null;
            // A missing key gives null; otherwise the PurchaseOrder constructor reads the first
            // row.
            DataTable dataSet = base.TableItemGetDetails("ipurchaseorder", id);
            if (dataSet.Rows.Count > 0)
            {
                PurchaseOrder = new PurchaseOrder(dataSet.Rows[0]);
            }
            return PurchaseOrder;
        }

        public PurchaseOrder PurchaseOrderGetDetails(string ponumber)
        {
            // The order number is inlined as a quoted string with PrepareSqlString using a limit
            // of 128 before GetRow reads _sql's result.
            _sql = "SELECT * FROM ipurchaseorder " +
                "WHERE ipurchaseorder_number = " + base.PrepareSqlString(ponumber, 128) ;
            DataRow row = base.GetRow();
            if (row != null)
            {
                return new PurchaseOrder(row);
            }
            return null;
        }
        
      
        public int PurchaseOrderDelete(PurchaseOrder item)
        {
            // Only the ipurchaseorder row is handed to TableItemDelete; its ipoline rows are not
            // removed by this method and no detached action is recorded.
            base.TableItemDelete("ipurchaseorder", item.ID);
            return 0;
        }
		        
		public int GetPartOnOrderCount(int partId)
        {
            // Sums what is still to arrive on each line of orders whose status is 0: for example
            // lines of 10 ordered with 4 received and 5 ordered with 5 received give 6 + 0 = 6.
            // ISNULL turns the NULL that SUM returns for no matching lines into 0.
            _sql = "SELECT ISNULL(SUM(POL.ipoline_count - POL.ipoline_received_count), 0) " +
                "FROM ipoline POL JOIN ipurchaseorder PO ON PO.ipurchaseorder_id = POL.ipurchaseorder_id " +
                string.Format("WHERE ipart_id = {0} AND PO.ipurchaseorder_status = 0;",partId);
            // The cast assumes the scalar comes back as an int, which holds when the count columns
            // are int.
            return (int)ExecuteScalar(_sql);
        }

        #endregion
        //--------------------------------------------------------
        #region PurchaseOrderLine
        //--------------------------------------------------------


        /// <summary>
        /// Enumerate all po lines
        /// <param name="purchaseOrderID">Id of the purchase order</param>
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerate(int purchaseOrderID)
        {
            // Stays empty if the query fails, so the returned list is empty rather than null.
            DataTable dataSet = new DataTable();

            using (SqlConnection sqlCon = CreateOpenConnection())
            {
                try
                {
                    // The integer id is appended directly to the text; a purchase order with no
                    // lines gives an empty list.
                    _sql = "SELECT * FROM ipoline WHERE ipurchaseorder_id = " + purchaseOrderID.ToString();

                    SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon);
                    SqlDataAdapter sqlAda = new SqlDataAdapter(sqlCmd);
                    sqlAda.Fill(dataSet);
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    sqlCon.Dispose();
                    sqlCon.Close();
                }
            }

            return PurchaseOrderLineList.FromTable(dataSet);
        }
        
        /// <summary>
        /// Enumerate all completed po lines not yet sent to accounts
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateToSend()
        {
            DataTable dataSet = new DataTable();

            using (SqlConnection sqlCon = CreateOpenConnection())
            {
                try
                {
                    // Picks lines flagged complete but not yet flagged as sent to accounts, in key
                    // order so they are processed in creation order.
                    _sql = "SELECT * FROM ipoline WHERE ipoline_completed = 1 AND ipoline_sent_to_accounts = 0 ORDER BY ipoline_id";

                    SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon);
                    SqlDataAdapter sqlAda = new SqlDataAdapter(sqlCmd);
                    sqlAda.Fill(dataSet);
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    sqlCon.Dispose();
                    sqlCon.Close();
                }
            }

            return PurchaseOrderLineList.FromTable(dataSet);
        }
        
        /// <summary>
        /// Enumerate all invoiced po lines not yet paid
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateToPay()
        {
            DataTable dataSet = new DataTable();

            using (SqlConnection sqlCon = CreateOpenConnection())
            {
                try
                {
                    // Lines with an empty invoice number are skipped, and NULL invoice numbers are
                    // skipped too because NULL <> '' is not true in SQL; only unpaid lines among
                    // the rest are returned.
                    _sql = "SELECT * FROM ipoline WHERE ipoline_invoice_number <> '' AND ipoline_paid = 0 ORDER BY ipoline_id";

                    SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon);
                    SqlDataAdapter sqlAda = new SqlDataAdapter(sqlCmd);
                    sqlAda.Fill(dataSet);
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    sqlCon.Dispose();
                    sqlCon.Close();
                }
            }

            return PurchaseOrderLineList.FromTable(dataSet);
        }

        /// <summary>
        /// Enumerate all po lines which were contracted before
        /// either there was no receipt or the receipt was after
        /// the contracted date (filtering for part orders only!)
        ///)
        /// <param name="afterDate">Date after which to run the search</param>
        /// <param name="beforeDate"> Date before which to run the results</param>
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateExceededContractDate(DateTime afterDate, DateTime beforeDate)
        {
            DataTable dataSet = new DataTable();

            using (SqlConnection sqlCon = CreateOpenConnection())
            {
                try
                {
                    // Keeps part lines (ipart_id not 0) whose contract date is in range and that
                    // either have no received component or whose earliest receipt is after the
                    // contract date plus one day. For a contract date D at midnight, a first
                    // receipt at D+1 midnight is not later than D+1 and is not listed, while one
                    // at D+2 is listed.
                    _sql = "SELECT * " +
                            "FROM ipoline POL " +
                            " WHERE ipoline_contract_date BETWEEN @afterDate AND @beforeDate " +
                            "  AND (ipart_id <> 0) " +
                            "AND ((SELECT COUNT(*) FROM ireceivedcomponent RC WHERE RC.ipoline_id = POL.ipoline_id) = 0 " +
                                " OR (DATEADD(day, 1, ipoline_contract_date) < (SELECT MIN(ireceivedcomponent_date) FROM ireceivedcomponent RC WHERE RC.ipoline_id = POL.ipoline_id))) " +
                            "ORDER BY ipoline_contract_date";

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        // Both bounds are inclusive because the query uses BETWEEN.
                        sqlCmd.Parameters.AddWithValue("@afterDate", afterDate);
                        sqlCmd.Parameters.AddWithValue("@beforeDate", beforeDate);
                        SqlDataAdapter sqlAda = new SqlDataAdapter(sqlCmd);
                        sqlAda.Fill(dataSet);
                    }
                }
                catch (SqlException e)
                {
                    HandleSqlError(e);
                }
                finally
                {
                    sqlCon.Dispose();
                    sqlCon.Close();
                }
            }

            return PurchaseOrderLineList.FromTable(dataSet);
        }

        public int PurchaseOrderLineAdd(PurchaseOrderLine newItem)
        {
            int recordId = 0;

            try
            {
                using (SqlConnection sqlCon = CreateOpenConnection())
                {
                    // Received count, completed, sent-to-accounts, paid, invoice number and amount
                    // paid are not inserted, so a new line takes the table defaults for them until
                    // PurchaseOrderLineUpdate sets them.
                    _sql = "INSERT INTO ipoline (ipurchaseorder_id, ipart_id, ipoline_count, ipoline_expected_date " +
                        ",ipoline_contract_date, ipoline_unitcost ,ipoline_description, " +
                        " ipoline_issue_number ,ipoline_costcentre, ievent_id, ipoline_request_number, team_id) " +

                        "VALUES (@purchaseorder_id, @part_id, @count, @expectedDate, @contractedDate " +
                        ",@unitcost ,@Description ,@issueNumber ,@costcentre, @eventID ,@RequestNumber, @teamid)";

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        sqlCmd.Parameters.AddWithValue("@purchaseorder_id", newItem.PurchaseOrderID );
                        sqlCmd.Parameters.AddWithValue("@part_id", newItem.PartID );
                        sqlCmd.Parameters.AddWithValue("@count", newItem.OrderedCount);
                        sqlCmd.Parameters.AddWithValue("@expectedDate", newItem.ExpectedDate);
                        sqlCmd.Parameters.AddWithValue("@contractedDate", newItem.ContractDate);
                        sqlCmd.Parameters.AddWithValue("@unitcost", newItem.UnitCost);
                        sqlCmd.Parameters.AddWithValue("@Description", newItem.Description );
                        sqlCmd.Parameters.AddWithValue("@issueNumber", newItem.IssueNumber);
                        sqlCmd.Parameters.AddWithValue("@costcentre", newItem.CostCentre );
                        sqlCmd.Parameters.AddWithValue("@eventID", newItem.EventID );
                        sqlCmd.Parameters.AddWithValue("@RequestNumber", newItem.RequestNumber);
                        // TeamId goes through SetNullableParameter so a line can be saved without
                        // a team; the other values are bound directly.
                        base.SetNullableParameter(sqlCmd, "@teamid", newItem.TeamId);

                        sqlCmd.ExecuteNonQuery();
                    }

                    // Same connection as the INSERT so @@IDENTITY gives this line's key.
                    using (var cmd = new SqlCommand("SELECT @@IDENTITY", sqlCon))
                    {
                        recordId = Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }


            // The add is recorded with recordId, which stays 0 if HandleSqlError returned after a
            // failure.
            RecordDetachedAction(DetachedUpdate.TABLE.poline, recordId, DetachedUpdate.ACTION.add);
            return recordId;
        }
		
		/// <summary>
		/// Writes every column of the line keyed by poline.ID, including receipt, completion,
		/// accounts and payment state, and always returns 0.
		/// </summary>
		public int PurchaseOrderLineUpdate(PurchaseOrderLine poline)
        {
            try
            {
                using (SqlConnection sqlCon = CreateOpenConnection())
                {
                    // Because every column is overwritten, the caller must pass a fully loaded
                    // line; values left unset on the object replace what is stored.
                    _sql = "	UPDATE ipoline SET " +
                        " ipurchaseorder_id =  @purchaseorder_id, " +
                        "ipart_id =  @part_id, " +
                        "ipoline_count =  @count, " +
                        "ipoline_expected_date =  @expectedDate, " +
                        "ipoline_contract_date =  @contractedDate, " +
                        "ipoline_unitcost = @unitcost, " +
                        "ipoline_received_count = @receivedcount, " +
                        "ipoline_description = @Description, " +
                        "ipoline_issue_number = @issuenumber, " +
                        "ipoline_costcentre = @costcentre, " +
                        "ipoline_completed = @completed, " +
                        "ipoline_sent_to_accounts = @sent_to_accounts, " +
                        "ievent_id = @eventID, " +
                        "ipoline_request_number = @RequestNumber, " +
                        "ipoline_paid = @paid, " +
                        "ipoline_invoice_number = @InvoiceNumber, " +
                        "ipoline_amount_paid = @AmountPaid, " +
                        "team_id = @teamid " +
                        "WHERE ipoline_id = @id";

                    using (SqlCommand sqlCmd = new SqlCommand(_sql, sqlCon))
                    {
                        sqlCmd.Parameters.AddWithValue("@purchaseorder_id", poline.PurchaseOrderID);
                        sqlCmd.Parameters.AddWithValue("@part_id", poline.PartID);
                        sqlCmd.Parameters.AddWithValue("@count", poline.OrderedCount);
                        sqlCmd.Parameters.AddWithValue("@expectedDate", poline.ExpectedDate);
                        sqlCmd.Parameters.AddWithValue("@contractedDate", poline.ContractDate);
                        sqlCmd.Parameters.AddWithValue("@unitcost", poline.UnitCost);
                        sqlCmd.Parameters.AddWithValue("@receivedcount", poline.ReceivedCount);
                        sqlCmd.Parameters.AddWithValue("@Description", poline.Description);
                        sqlCmd.Parameters.AddWithValue("@issueNumber", poline.IssueNumber);
                        sqlCmd.Parameters.AddWithValue("@costcentre", poline.CostCentre);
                        // Completion and sent-to-accounts flags written here are the ones
                        // PurchaseOrderLineEnumerateToSend filters on.
                        sqlCmd.Parameters.AddWithValue("@completed", poline.IsComplete);
                        sqlCmd.Parameters.AddWithValue("@sent_to_accounts", poline.SentToAccounts);
                        sqlCmd.Parameters.AddWithValue("@eventID", poline.EventID);
                        sqlCmd.Parameters.AddWithValue("@RequestNumber", poline.RequestNumber);
                        // Paid and invoice number written here decide whether
                        // PurchaseOrderLineEnumerateToPay lists the line.
                        sqlCmd.Parameters.AddWithValue("@paid", poline.Paid);
                        sqlCmd.Parameters.AddWithValue("@InvoiceNumber", poline.InvoiceNumber);
                        sqlCmd.Parameters.AddWithValue("@AmountPaid", poline.AmountPaid);
                        sqlCmd.Parameters.AddWithValue("@id", poline.ID);
                        base.SetNullableParameter(sqlCmd, "@teamid", poline.TeamId);

                        sqlCmd.ExecuteNonQuery();
                    }
                }
            }
            catch (SqlException e)
            {
                HandleSqlError(e);
            }

            // Recorded after the try block, so it runs even when HandleSqlError handled a failed
            // update.
            RecordDetachedAction(DetachedUpdate.TABLE.poline, poline.ID, DetachedUpdate.ACTION.modify);
            return 0;
        }

        public PurchaseOrderLine PurchaseOrderLineGetDetails(int id)
        {
            PurchaseOrderLine PurchaseOrderLine = null;
            // A missing key gives null; otherwise the first row is read by the PurchaseOrderLine
            // constructor.
            DataTable dataSet = base.TableItemGetDetails("ipoline", id);
            if (dataSet.Rows.Count > 0)
            {
                PurchaseOrderLine = new PurchaseOrderLine(dataSet.Rows[0]);
            }
            return PurchaseOrderLine;
        }

        public int PurchaseOrderLineDelete(PurchaseOrderLine item)
        {
            // Deletes only the ipoline row through TableItemDelete and always returns 0; no
            // detached action is recorded for it here.
            base.TableItemDelete("ipoline",item.ID);
            return 0;
        }




        #endregion
        //--------------------------------------------------------


        #endregion
    }
}
