using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using CALDARIO.LifeCheck.Interfaces;
using CALDARIO.DataAccess;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
        #region Purchase Orders

        /// <summary>
        /// Received count, completion, accounts and payment columns are not in this insert, so a
        /// new line starts with whatever the table gives them. Only PurchaseOrderLineUpdate writes
        /// them.
        /// </summary>
        public int PurchaseOrderLineAdd(PurchaseOrderLine newItem)
        {
            // Add the item to the database
            string cmd = @"INSERT INTO ipoline (ipurchaseorder_id, ipart_id, ipoline_count, ipoline_expected_date ,ipoline_contract_date, ipoline_unitcost ,ipoline_description,  ipoline_issue_number ,ipoline_costcentre, ievent_id, ipoline_request_number, team_id) VALUES (@purchaseorder_id, @part_id, @count, @expectedDate, @contractedDate ,@unitcost ,@Description ,@issueNumber ,@costcentre, @eventID ,@RequestNumber, @teamid)";
            SqlParameter[] parms = new SqlParameter[] {
                new SqlParameter("@purchaseorder_id", newItem.PurchaseOrderID),
                new SqlParameter("@part_id", newItem.PartID),
                new SqlParameter("@count", newItem.OrderedCount),
                new SqlParameter("@expectedDate", newItem.ExpectedDate),
                new SqlParameter("@contractedDate", newItem.ContractDate),
                new SqlParameter("@unitcost", newItem.UnitCost),
                new SqlParameter("@Description", newItem.Description),
                new SqlParameter("@issueNumber", newItem.IssueNumber),
                new SqlParameter("@costcentre", newItem.CostCentre),
                new SqlParameter("@eventID", newItem.EventID),
                new SqlParameter("@RequestNumber", newItem.RequestNumber),
                new SqlParameter("@teamid", DbIntOrNull(newItem.TeamId))
            };

            // The id returned here is the key other workstations use to fetch the new line, so the
            // detached action must follow the insert.
            int ret = AddRecord(cmd, parms);
            // Record the change so that other workstations will receive an update.
            RecordDetachedAction(DetachedUpdate.TABLE.poline, ret, DetachedUpdate.ACTION.add);
            return ret;
        }

        /// <summary>
        /// Every column is written from the object, so the caller must pass a fully loaded line.
        /// Any property left at its default overwrites the stored value. Team is the only value
        /// passed through a null helper here; every other property goes in as it stands.
        /// </summary>
        public void PurchaseOrderLineUpdate(PurchaseOrderLine poline)
        {
            // Update the item in the database
            string cmd = @"	UPDATE ipoline SET " +
                           " ipurchaseorder_id =  @purchaseorder_id, " +
                           " ipart_id =  @part_id, " +
                           " ipoline_count =  @count, " +
                           " ipoline_expected_date =  @expectedDate, " +
                           " ipoline_contract_date =  @contractedDate, " +
                           " ipoline_unitcost = @unitcost, " +
                           " ipoline_received_count = @receivedcount, " +
                           " ipoline_description = @Description, " +
                           " ipoline_issue_number = @issuenumber, " +
                           " ipoline_costcentre = @costcentre, " +
                           " ipoline_completed = @completed, " +
                           " ipoline_sent_to_accounts = @sent_to_accounts, " +
                           " ievent_id = @eventID, " +
                           " ipoline_request_number = @RequestNumber, " +
                           " ipoline_paid = @paid, " +
                           " ipoline_invoice_number = @InvoiceNumber, " +
                           " ipoline_amount_paid = @AmountPaid, " +
                           " team_id = @teamid " +
                           " WHERE ipoline_id = @id";

            SqlConnection connection = CreateOpenConnection();
            try
            {
                // Passing _transaction lets the statement join a transaction the caller already
                // has open.
                using (SqlCommand dbCommand = new SqlCommand(cmd, connection, _transaction))
                {
                    dbCommand.Parameters.AddWithValue("@purchaseorder_id", poline.PurchaseOrderID);
                    dbCommand.Parameters.AddWithValue("@part_id", poline.PartID);
                    dbCommand.Parameters.AddWithValue("@count", poline.OrderedCount);
                    dbCommand.Parameters.AddWithValue("@expectedDate", poline.ExpectedDate);
                    dbCommand.Parameters.AddWithValue("@contractedDate", poline.ContractDate);
                    dbCommand.Parameters.AddWithValue("@unitcost", poline.UnitCost);
                    dbCommand.Parameters.AddWithValue("@receivedcount", poline.ReceivedCount);
                    dbCommand.Parameters.AddWithValue("@Description", poline.Description);
                    dbCommand.Parameters.AddWithValue("@issueNumber", poline.IssueNumber);
                    dbCommand.Parameters.AddWithValue("@costcentre", poline.CostCentre);
                    dbCommand.Parameters.AddWithValue("@completed", poline.IsComplete);
                    dbCommand.Parameters.AddWithValue("@sent_to_accounts", poline.SentToAccounts);
                    dbCommand.Parameters.AddWithValue("@eventID", poline.EventID);
                    dbCommand.Parameters.AddWithValue("@RequestNumber", poline.RequestNumber);
                    dbCommand.Parameters.AddWithValue("@paid", poline.Paid);
                    dbCommand.Parameters.AddWithValue("@InvoiceNumber", poline.InvoiceNumber);
                    dbCommand.Parameters.AddWithValue("@AmountPaid", poline.AmountPaid);
                    dbCommand.Parameters.AddWithValue("@id", poline.ID);
                    SetNullableParameter(dbCommand, "@teamid", poline.TeamId);

                    // The detached action after the finally block is reached whenever
                    // HandleSqlError returns instead of throwing. In that case it is recorded even
                    // though the update failed.
                    dbCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(connection);
            }

            // Record the change so that other workstations will receive an update.
            RecordDetachedAction(DetachedUpdate.TABLE.poline, poline.ID, DetachedUpdate.ACTION.modify);
        }

        /// <summary>
        /// Retrieve Details for a Purchase Order Line
        /// </summary>
        /// <param name="id">The ID of the Purchase Order Line</param>
        /// <returns>A Purchase Order Line</returns>
        public PurchaseOrderLine PurchaseOrderLineGetDetails(int id)
        {
            PurchaseOrderLine ret = null;
            // Only the first row is used; with no match the method returns null.
            DataTable matching_items = TableItemGetDetails("ipoline", id);

            if (matching_items.Rows.Count > 0)
            {
                // The whole row goes to the constructor, so column names in ipoline must match
                // what PurchaseOrderLine reads.
                ret = new PurchaseOrderLine(matching_items.Rows[0]);
            }

            return ret;
        }

        /// <summary>
        /// Deleted the nominated Purchase Order Line
        /// </summary>
        /// <param name="item">The Purchase Order Line to delete</param>
        public void PurchaseOrderLineDelete(PurchaseOrderLine item)
        {
            TableItemDelete("ipoline", item.ID);
        }

        /// <summary>
        /// Retrieve a list of received components for a purchase order
        /// </summary>
        /// <param name="purchaseOrderId"></param>
        /// <returns></returns>
        public ReceivedComponentList ReceivedComponentEnumerate(int purchaseOrderId)
        {

            // The table is created before the connection is used, so if the query fails and
            // HandleSqlError returns, FromTable gets an empty table and the caller gets an empty
            // list.
            DataTable tbl = new DataTable();
            SqlConnection cn = CreateOpenConnection();

            try
            {
                SqlParameter[] parms = new SqlParameter[1];
                parms[0] = new SqlParameter("@poid", SqlDbType.Int);
                parms[0].Value = purchaseOrderId;
                SqlCommand cmd = new SqlCommand("usp_receivedcomponent_enumerate", cn, _transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(parms);

                // The connection is already open, so Fill leaves it open; the finally block closes
                // it.
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                adap.Fill(tbl);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(cn);
            }

            return ReceivedComponentList.FromTable(tbl);
        }


        /// <summary>
        /// Retrieve a list of received components for a purchase order line
        /// </summary>
        /// <param name="poline_id"></param>
        /// <returns></returns>
        public ReceivedComponentList ReceivedComponentEnumerateForLine(int poline_id)
        {

            DataTable tbl = new DataTable();
            SqlConnection cn = CreateOpenConnection();

            try
            {
                // poline_id is an int, so only its digits enter the statement. Rows come back in
                // receive-date order.
                SqlDataAdapter adap = new SqlDataAdapter(new SqlCommand("SELECT ireceivedcomponent.* FROM ireceivedcomponent " +
                                                         "WHERE ipoline_id=" + poline_id.ToString() + " " +
                                                         "ORDER BY ireceivedcomponent_date", cn, _transaction));
                adap.Fill(tbl);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(cn);
            }

            return ReceivedComponentList.FromTable(tbl);
        }


        /// <summary>
        /// Retrieve a list of received components by a range of dates
        /// </summary>
        /// <returns></returns>
        public ReceivedComponentList ReceivedComponentEnumerate(DateTime from, DateTime to)
        {
            // NOTE: We don't care about milliseconds because we don't record any and it depends on the machine as to whether they match

            DataTable tbl = new DataTable();
            SqlConnection cn = CreateOpenConnection();

            try
            {
                // Both bounds compare yyyyMMdd strings, so time of day is ignored and each end
                // takes in the whole day. For example, a from value at 14:30 still matches rows
                // stamped 00:00 that day. Style 112 gives eight digits, so char(9) on the upper
                // bound pads with a space, which SQL Server string comparison ignores.
                // InvariantCulture keeps the digits Gregorian whatever the machine culture.
                string cmd = "SELECT ireceivedcomponent.* FROM ireceivedcomponent " +
                             "WHERE CONVERT(char(8), ireceivedcomponent_date, 112) >= '" + from.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' " +
                             " AND CONVERT(char(9), ireceivedcomponent_date, 112) <= '" + to.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' " +
                             "ORDER BY ireceivedcomponent_date";

                SqlDataAdapter adap = new SqlDataAdapter(new SqlCommand(cmd, cn, _transaction));
                adap.Fill(tbl);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(cn);
            }

            return ReceivedComponentList.FromTable(tbl);
        }

        public int ReceivedComponentAdd(ReceivedComponent receivedComponent)
        {
            // Stays 0 when HandleSqlError returns instead of throwing, so callers see 0 for a
            // failed add.
            int ret = 0;
            SqlConnection cn = CreateOpenConnection();

            try
            {
                // Strings longer than the declared sizes (512, 255, 510) are cut to that length by
                // SqlParameter before sending. A null string is sent as no value at all, not as
                // NULL, and ADO.NET needs DBNull.Value for that.
                SqlParameter[] parms = new SqlParameter[7];
                parms[0] = new SqlParameter("@polineid", SqlDbType.Int);
                parms[0].Value = receivedComponent.POLineID;
                parms[1] = new SqlParameter("@PartNumber", SqlDbType.NVarChar, 512);
                parms[1].Value = receivedComponent.PartNumber;
                parms[2] = new SqlParameter("@lifecode", SqlDbType.NVarChar, 255);
                parms[2].Value = receivedComponent.LifeCode;
                parms[3] = new SqlParameter("@advicenote", SqlDbType.NVarChar, 255);
                parms[3].Value = receivedComponent.AdviceNote;
                parms[4] = new SqlParameter("@grn", SqlDbType.NVarChar, 255);
                parms[4].Value = receivedComponent.GRN;
                parms[5] = new SqlParameter("@Description", SqlDbType.NVarChar, 510);
                parms[5].Value = receivedComponent.Description;
                parms[6] = new SqlParameter("@nReturnId", SqlDbType.Int);
                parms[6].Direction = ParameterDirection.Output;

                SqlCommand cmd = new SqlCommand("[usp_receivedcomponent_add]", cn, _transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(parms);
                cmd.ExecuteNonQuery();
                // If the procedure leaves @nReturnId NULL, Value is DBNull and this cast throws
                // InvalidCastException, which the SqlException handler below does not catch.
                ret = (int)parms[6].Value;
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(cn);
            }

            return ret;
        }

        public ReceivedComponent ReceivedComponentFind(int id)
        {
            const string query = @"SELECT ireceivedcomponent.* FROM ireceivedcomponent WHERE ireceivedcomponent_id = @id;";
            var parameters = new List<SqlParameter>()
            {
                new SqlParameter("@id", SqlDbType.Int){Value = id}
            };
            var row = GetRow(query, parameters);
            // GetRow gives null when no row matches, and that is passed on as null.
            return row != null ? new ReceivedComponent(row) : null;
        }


        public void ReceivedComponentDelete(ReceivedComponent item)
        {
            TableItemDelete("ireceivedcomponent", item.ID);
        }

        #endregion

        #region Suppliers

        /// <summary>
        /// Retrieve the details for all the suppliers, 
        /// in alphabetical order
        /// </summary>
        /// <returns>A list of all the suppliers in the system</returns>
        public SupplierList EnumerateSuppliers(int supplierTypeId)
        {
            string cmd = "SELECT * FROM isupplier";
            // A type id of 0 means all suppliers. Suppliers whose type is NULL appear only in that
            // unfiltered list, since no equality test matches NULL.
            if (supplierTypeId != 0)
            {
                cmd += String.Format(" WHERE isuppliertype_id = {0}", supplierTypeId);
            }
            cmd += " ORDER BY isupplier_name";

            var matching_items = PopulateTable(cmd, NoParams);
            return SupplierList.FromTable(matching_items);
        }

        /// <summary>
        /// Add a supplier into the list of available suppliers
        /// </summary>
        /// <param name="supplier">Information for the supplier</param>
        /// <returns>The id of the new supplier</returns>
        public int SupplierAdd(Supplier supplier)
        {
            string sql = "INSERT INTO isupplier (isupplier_name, isupplier_address, isupplier_city, " +
                    "isupplier_region, isupplier_postcode, isupplier_contact_telephone, " +
                    "isupplier_contact_name, isupplier_contact_email, isupplier_www, " +
                    "isupplier_terms, isupplier_notes, isupplier_payment_days, " +
                    "isupplier_payment_method, isupplier_bank_name, isupplier_bank_address, " +
                    "isupplier_bank_country, isupplier_bank_swift, isupplier_bank_iban, " +
                    "isupplier_bank_vat, isupplier_code, icountry_id, isuppliertype_id " +
                    ") VALUES (" +
                    "@name, @address, @city, @region, @postcode, @telephone, @contact, @email, @www, @terms, " +
                    "@notes, @paymentdays, @paymentmethod, @bankName, @bankAddress, @bankCountry, @bankSwift, @bankIban, " +
                    "@bankVat, @code, @countryId, @supplierTypeId" +
                    ")";
            // false, because the insert has no @supplierId parameter.
            SqlParameter[] parms = CreateSupplierParameters(supplier, false);

            int newId = AddRecord(sql, parms);

            // Record the change so that other workstations will receive an update.
            RecordDetachedAction(DetachedUpdate.TABLE.supplier, newId, DetachedUpdate.ACTION.add);

            return newId;
        }

        /// <summary>
        /// Update a supplier in the list of available suppliers
        /// </summary>
        /// <param name="supplier">Information for the supplier</param>
        public void SupplierUpdate(Supplier supplier)
        {
            string cmd = "UPDATE isupplier SET isupplier_name = @name, isupplier_address = @address, " +
                         "isupplier_city = @city, isupplier_region = @region, isupplier_postcode = @postcode, " +
                         "isupplier_contact_telephone = @telephone, isupplier_contact_name = @contact, " +
                         "isupplier_contact_email = @email, isupplier_www = @www, " +
                         "isupplier_terms = @terms, isupplier_notes = @notes, " +
                         "isupplier_payment_days = @paymentdays, isupplier_payment_method = @paymentmethod, " +
                         "isupplier_bank_name = @bankName, isupplier_bank_address = @bankAddress, " +
                         "isupplier_bank_country = @bankCountry, isupplier_bank_swift = @bankSwift, " +
                         "isupplier_bank_iban = @bankIban, " +
                         "isupplier_bank_vat = @bankVat, isupplier_code = @code, icountry_id = @countryId, isuppliertype_id = @supplierTypeId " +
                         "WHERE isupplier_id = @supplierId";

            SqlConnection connection = CreateOpenConnection();
            try
            {
                using (var command = new SqlCommand(cmd, connection, _transaction))
                {
                    // true, because this statement needs @supplierId for its WHERE clause.
                    command.Parameters.AddRange(CreateSupplierParameters(supplier, true));
                    command.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(connection);
            }

            // Record the change so that other workstations will receive an update.
            RecordDetachedAction(DetachedUpdate.TABLE.supplier, supplier.Id, DetachedUpdate.ACTION.modify);
        }

        /// <summary>
        /// Create the database parameters for a supplier.
        /// </summary>
        /// <param name="supplier"></param>
        /// <param name="includeId">Set true to include the supplier ID parameter. Required for update. Do not include for insert.</param>
        /// <returns>An array of database parameters</returns>
        private SqlParameter[] CreateSupplierParameters(Supplier supplier, bool includeId)
        {
            // @terms is always an empty string, so both insert and update blank isupplier_terms
            // whatever the supplier holds. Bank country comes from supplier.Country, which must be
            // non-null whenever CountryId is nonzero. With CountryId 0 the bank country is stored
            // as an empty string.
            List<SqlParameter> parms = new List<SqlParameter>()
            {
                new SqlParameter("@name", supplier.Name),
                new SqlParameter("@address", supplier.Address),
                new SqlParameter("@city", supplier.City),
                new SqlParameter("@region", supplier.Region),
                new SqlParameter("@postcode", supplier.Postcode),
                new SqlParameter("@telephone", supplier.Telephone),
                new SqlParameter("@contact", supplier.Contact),
                new SqlParameter("@email", supplier.Email),
                new SqlParameter("@www", supplier.WWW),
                new SqlParameter("@terms", ""),
                new SqlParameter("@notes", supplier.Notes),
                new SqlParameter("@paymentdays", supplier.PaymentDays),
                new SqlParameter("@paymentmethod", supplier.PaymentMethod),
                new SqlParameter("@bankName", supplier.BankName),
                new SqlParameter("@bankAddress", supplier.BankAddress),
                new SqlParameter("@bankCountry", supplier.CountryId == 0 ? "" : supplier.Country.Name),
                new SqlParameter("@bankSwift", supplier.BankSwift),
                new SqlParameter("@bankIban", supplier.BankIban),
                new SqlParameter("@bankVat", supplier.BankVat),
                new SqlParameter("@code", supplier.Code),
                new SqlParameter("@countryId", SqlDbType.Int) {Value = DbIntOrNull(supplier.CountryId), IsNullable = true},
                new SqlParameter("@supplierTypeId", SqlDbType.Int) {Value = DbIntOrNull(supplier.SupplierTypeID), IsNullable = true},
            };

            // Only the update statement has @supplierId; the insert takes its id from the table.
            if (includeId)
                parms.Add(new SqlParameter("@supplierId", SqlDbType.Int) { Value = supplier.Id });

            return parms.ToArray();
        }


        /// <summary>
        /// The detached action is sent after the row is gone, so other workstations receive only
        /// the id to drop.
        /// </summary>
        public void SupplierDelete(Supplier supplier)
        {
            TableItemDelete("isupplier", supplier.Id);

            // Record the change so that other workstations will receive an update.
            RecordDetachedAction(DetachedUpdate.TABLE.supplier, supplier.Id, DetachedUpdate.ACTION.delete);
        }

        /// <summary>
        /// Retrieve details of an individual supplier, using the name
        /// </summary>
        /// <param name="name">The name of the supplier to find</param>
        /// <returns>The supplier details, or null</returns>
        public Supplier SupplierGet(string name)
        {
            Supplier ret = null;	// Default is we return nothing
            // Matches the whole name under the column's collation. If several suppliers share a
            // name, the first row returned is used and the order is not fixed.
            DataTable matching_items = TableItemGetDetailsByColumn("isupplier", "isupplier_name", name);

            if (matching_items.Rows.Count > 0)
            {
                ret = new Supplier(matching_items.Rows[0]);
            }

            return ret;
        }

        /// <summary>
        /// Retrieve details of an individual supplier
        /// </summary>
        /// <param name="id">The ID of the supplier to retrieve</param>
        /// <returns>Supplier information, or null</returns>
        public Supplier SupplierGet(int id)
        {
            Supplier ret = null;	// Default is we return nothing
            DataTable matching_items = TableItemGetDetails("isupplier", id);

            if (matching_items.Rows.Count > 0)
            {
                ret = new Supplier(matching_items.Rows[0]);
            }

            return ret;
        }

        /// <summary>
        /// Retrieve the number of parts for which this supplier is the primary supplier.
        /// </summary>
        /// <param name="supplierId"></param>
        /// <returns></returns>
        public int SupplierPartsCount(int supplierId)
        {
            // COUNT returns an int in SQL Server, which is what makes the unboxing cast work. It
            // counts only rows with a non-null ipart_id.
            string cmd = String.Format("SELECT COUNT(ipart_id) FROM ipart WHERE isupplier_id = {0};", supplierId);
            return (int)ExecuteScalar(cmd);
        }


        /// <summary>
        /// Retrieve the number of purchase orders for this supplier.
        /// </summary>
        /// <param name="supplierId"></param>
        /// <returns></returns>
        public int SupplierPurchaseOrderCount(int supplierId)
        {
            // Same as the parts count: COUNT yields an int, so the cast holds. It is 0 when the
            // supplier has no orders.
            string cmd = String.Format("SELECT COUNT(ipurchaseorder_id) FROM ipurchaseorder WHERE isupplier_id = {0};", supplierId);
            return (int)ExecuteScalar(cmd);
        }


        #region Supplier Type

        /// <summary>
        /// Determines whether the supplier type with the given id is in use or not.
        /// </summary>
        /// <param name="id">The supplier type id.</param>
        /// <returns>True, if the supplier type is in use; otherwise false.</returns>
        public bool SupplierTypeInUse(int id)
        {
            // Returns false when HandleSqlError swallows the error, so a failed query reports the
            // type as not in use. The finally block still closes the connection after either
            // return.
            var connection = CreateOpenConnection();
            try
            {
                var cmd = @"SELECT COUNT(*) FROM isupplier WHERE isuppliertype_id = @id;";
                using (var dbCommand = new SqlCommand(cmd, connection, _transaction))
                {
                    dbCommand.Parameters.AddWithValue("@id", id);
                    // Convert.ToInt32 accepts the boxed int that COUNT(*) returns.
                    var result = Convert.ToInt32(dbCommand.ExecuteScalar());
                    return result > 0;
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
                return false;
            }
            finally
            {
                CloseConnection(connection);
            }
        }

        /// <summary>
        /// Retrieve the details of all supplier types, in alphabetical order
        /// </summary>
        /// <returns>A list of all the supplier types in the system</returns>
        public SupplierTypeList EnumerateSupplierType()
        {
            var matching_items = TableItemEnumerate("isuppliertype", "isuppliertype_name");
            return SupplierTypeList.FromTable(matching_items);
        }

        /// <summary>
        /// Add a supplier type into the list of available supplier types
        /// </summary>
        /// <param name="supplierType">Information for the supplier type</param>
        /// <returns>The id of the new supplier type</returns>
        public int SupplierTypeAdd(SupplierType supplierType)
        {
            string sql = "INSERT INTO isuppliertype (isuppliertype_name) VALUES (@name)";
            var parms = new SqlParameter[]
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) {Value = supplierType.Name}
            };

            return AddRecord(sql, parms);
        }


        /// <summary>
        /// Update a supplier type in the list of available supplier types
        /// </summary>
        /// <param name="supplierType">Information for the supplier type</param>
        public void SupplierTypeUpdate(SupplierType supplierType)
        {
            string sql = "UPDATE isuppliertype SET isuppliertype_name = @name WHERE isuppliertype_id = @id";
            var parms = new SqlParameter[]
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) {Value = supplierType.Name},
                new SqlParameter("@id", SqlDbType.Int) { Value = supplierType.Id }
            };

            ExecuteNonQuery(sql, parms);
        }

        /// <summary>
        /// Delete a supplier type
        /// </summary>
        /// <param name="item">The supplier type to delete</param>
        public void SupplierTypeDelete(SupplierType item)
        {
            // Remove any links to the supplier type to be deleted.
            string sql = "UPDATE isupplier SET isuppliertype_id = NULL WHERE isuppliertype_id = " + item.Id.ToString();
            // Suppliers are unlinked first so that no supplier is left pointing at a deleted type.
            // The suppliers themselves are kept, with no type.
            ExecuteNonQuery(sql);

            // Remove the supplier type
            TableItemDelete("isuppliertype", item.Id);
        }

        /// <summary>
        /// Get the details of the specified supplier type.
        /// </summary>
        /// <param name="id">The identification of the supplier type.</param>
        /// <returns>The supplier type details or null</returns>
        public SupplierType GetSupplierType(int id)
        {

            SupplierType ret = null;	// Default is we return nothing
            DataTable matching_items = TableItemGetDetails("isuppliertype", id);

            if (matching_items.Rows.Count > 0)
            {
                ret = new SupplierType(matching_items.Rows[0]);
            }

            return ret;
        }

        #endregion

        #endregion

        #region Check Names

        /// <summary>
        /// Retrieve the details of all the check names, 
        /// in alphabetical order
        /// </summary>
        /// <returns>A list of all the check names in the system</returns>
        public CheckNameList EnumerateCheckNames()
        {
            // The empty second argument passes no sort column, unlike the supplier type
            // enumeration.
            var matching_items = TableItemEnumerate("ichecknames", "");
            return CheckNameList.FromTable(matching_items);
        }

        /// <summary>
        /// Retrieve the details of all the check names related to the given part,
        /// in alphabetical order
        /// </summary>
        /// <returns>A list of all the check names in the system</returns>
        public CheckNameList EnumerateChecksForPart(int partId)
        {
            // Chains part, then components, then check values, then check names. Only checks with
            // at least one stored value on some component of the part are returned; a check with
            // no values yet is left out.
            string sql = "SELECT ichecknames.* FROM ichecknames WHERE " +
                         $"ichecknames_id IN " +
                         $" (SELECT distinct(ichecktype_id) FROM icheckvalues WHERE icomponent_id IN (SELECT icomponent_id FROM icomponent WHERE ipart_id = {partId})) " +
                         "ORDER BY ichecknames_name";

            DataTable tbl = PopulateTable(sql, NoParams);
            return CheckNameList.FromTable(tbl);
        }

        public int CheckNamesAdd(CheckName checkName)
        {
            var sql = "INSERT INTO [ichecknames] ([ichecknames_name], [ichecknames_subcheck1_id], [ichecknames_subcheck2_id], [ichecknames_subcheck3_id], [ichecknames_subcheck4_id], [ichecknames_subcheck5_id], [ichecknames_subcheck6_id]) " +
                      "VALUES (@name, @subcheck1_id, @subcheck2_id, @subcheck3_id, @subcheck4_id, @subcheck5_id, @subcheck6_id) ";

            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) {Value = checkName.Name},
                new SqlParameter("@subcheck1_id", SqlDbType.Int) {Value = checkName.SubCheck1Id},
                new SqlParameter("@subcheck2_id", SqlDbType.Int) {Value = checkName.SubCheck2Id},
                new SqlParameter("@subcheck3_id", SqlDbType.Int) {Value = checkName.SubCheck3Id},
                new SqlParameter("@subcheck4_id", SqlDbType.Int) {Value = checkName.SubCheck4Id},
                new SqlParameter("@subcheck5_id", SqlDbType.Int) {Value = checkName.SubCheck5Id},
                new SqlParameter("@subcheck6_id", SqlDbType.Int) {Value = checkName.SubCheck6Id}
            };

            // The new id keys the detached action, so it is recorded only after the insert.
            var id = AddRecord(sql, parms);

            // Record the change so that other workstations will receive an update.
            RecordDetachedAction(DetachedUpdate.TABLE.checkname, id, DetachedUpdate.ACTION.add);

            return id;
        }

        public void CheckNamesUpdate(CheckName checkName)
        {
            var sql = "UPDATE [ichecknames] SET " +
                      "[ichecknames_name] = @name, " +
                      "[ichecknames_subcheck1_id] = @subcheck1_id, " +
                      "[ichecknames_subcheck2_id] = @subcheck2_id, " +
                      "[ichecknames_subcheck3_id] = @subcheck3_id, " +
                      "[ichecknames_subcheck4_id] = @subcheck4_id, " +
                      "[ichecknames_subcheck5_id] = @subcheck5_id, " +
                      "[ichecknames_subcheck6_id] = @subcheck6_id " +
                      "WHERE ichecknames_id = @id;";
            // @id comes last and feeds only the WHERE clause; the six subcheck ids are written as
            // given.
            SqlParameter[] parms = new SqlParameter[]
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) { Value = checkName.Name},
                new SqlParameter("@subcheck1_id", SqlDbType.Int) { Value = checkName.SubCheck1Id},
                new SqlParameter("@subcheck2_id", SqlDbType.Int) { Value = checkName.SubCheck2Id},
                new SqlParameter("@subcheck3_id", SqlDbType.Int) { Value = checkName.SubCheck3Id},
                new SqlParameter("@subcheck4_id", SqlDbType.Int) { Value = checkName.SubCheck4Id},
                new SqlParameter("@subcheck5_id", SqlDbType.Int) { Value = checkName.SubCheck5Id},
                new SqlParameter("@subcheck6_id", SqlDbType.Int) { Value = checkName.SubCheck6Id},
                new SqlParameter("@id", SqlDbType.Int) { Value = checkName.Id}
            };
            ExecuteNonQuery(sql, parms);

            // Record the change so that other workstations will receive an update.
            RecordDetachedAction(DetachedUpdate.TABLE.checkname, checkName.Id, DetachedUpdate.ACTION.modify);
        }

        public void CheckNamesDelete(CheckName item)
        {
            // Additionally, remove it from the check values and the allocation statuses.
            var sql = "DELETE FROM [icheckvalues] WHERE [ichecktype_id] = @id; " + $"UPDATE iallocationstatus SET ichecknames_id = null WHERE ichecknames_id = @id;";
            SqlParameter[] parms = new SqlParameter[] { new SqlParameter("@id", SqlDbType.Int) { Value = item.Id } };
            ExecuteNonQuery(sql, parms);

            // Delete the name
            TableItemDelete("ichecknames", item.Id);
        }

        /// <summary>
        /// Retrieve the details of a particular check
        /// </summary>
        /// <param name="id">The check to retrieve</param>
        /// <returns>Details of the check, or null</returns>
        public CheckName CheckNamesGetDetails(int id)
        {
            CheckName ret = null;
            DataTable matching_items = TableItemGetDetails("ichecknames", id);

            if (matching_items.Rows.Count > 0)
            {
                // Check names are built through FromData rather than a constructor, as in
                // GetCheck.
                ret = CheckName.FromData(matching_items.Rows[0]);
            }

            return ret;
        }

        /// <summary>
        /// Matching follows the column's collation, so whether case matters is up to the database.
        /// GetRow supplies at most one row; with no match the method returns null.
        /// </summary>
        public CheckName GetCheck(string name)
        {
            var parameters = new SqlParameter[]
            {
                new SqlParameter("@name", SqlDbType.NVarChar, 255) {Value = name}
            };

            var cmd = @"SELECT * FROM [ichecknames] WHERE [ichecknames_name] = @name;";
            var row = GetRow(cmd, parameters);
            return row != null ? CheckName.FromData(row) : null;
        }

        public CheckValue CheckNamesGetValue(int id, int componentId)
        {
            var parameters = new SqlParameter[]
            {
                new SqlParameter("@id", SqlDbType.Int) {Value = id},
                new SqlParameter("@componentid", SqlDbType.Int) { Value = componentId }
            };

            // ichecktype_id holds a check name id, the same key CheckNamesDelete clears by. Only
            // one value per check and component is returned.
            var cmd = @"SELECT * FROM [icheckvalues] WHERE [ichecktype_id] = @id AND [icomponent_id] = @componentid;";
            var row = GetRow(cmd, parameters);
            return row != null ? CheckValue.FromData(row) : null;
        }

        #endregion

    }
}
