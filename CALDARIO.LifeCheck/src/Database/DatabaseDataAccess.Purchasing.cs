/*
 * Reads and writes the purchasing records of a LifeCheck database: countries, manufacturers, part
 * requests, purchase orders and purchase order lines. Most methods follow one pattern: they open a
 * connection with CreateOpenConnection, run a command that is given the shared _transaction, pass
 * any SqlException to HandleSqlError, and close the connection in a finally block. Other methods
 * delegate to base helpers such as GetRow, TableItemGetDetails, TableItemDelete, AddRecord and
 * PopulateTable. Methods that add, modify or delete manufacturers, part requests and purchase
 * orders then call RecordDetachedAction with the table, the row id and the action, after the
 * connection is closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    /// <summary>
    /// Implementation of all the Interfaces for managing data in a LifeCheck Database.
    /// </summary>
    public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider,
            IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider,
            IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider,
            ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider,
            IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider,
            IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider,
            IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider,
            IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider,
            IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider,
            ITeamDataProvider, IUiilDataProvider,IUpissueDataProvider, IUserAndPersonnelDataProvider

    {
        /// <summary>
        /// Fetch the details of the specified item.
        /// </summary>
        /// <param name="forCountry">The name of the country requested.</param>
        /// <returns>The item, or null if it does not exist.</returns>
        public Country CountryGetDetails(string forCountry)
        {
            // The country is matched on its exact name through a named VarChar(255) parameter
            // rather than by putting the name into the SQL text.
            string sql = "SELECT * FROM icountry WHERE icountry_name = @name;";
            SqlParameter[] parameters =
            {
                new SqlParameter("@name", SqlDbType.VarChar, 255)
                {
                    Value = forCountry
                }
            };

            // GetRow yields null when no row matches, and that null passes straight through as
            // this method's result.
            DataRow row = GetRow(sql, parameters);
            if (row != null)
            {
                return new Country(row);
            }
            return null;
        }

        /// <summary>
        /// Reports whether any supplier row refers to the given country id, by counting rows in
        /// isupplier with that icountry_id.
        /// </summary>
        public bool CountryInUse(int id)
        {
            SqlConnection conn = CreateOpenConnection();
            try
            {
                using (var cmd = new SqlCommand("SELECT COUNT(*) FROM isupplier WHERE icountry_id = @id;", conn, _transaction))
                {
                    cmd.Parameters.AddWithValue("@id", id);
                    // COUNT(*) always returns one value, so any count above zero means the country
                    // is in use; a count of 3 gives true and a count of 0 gives false.
                    return Convert.ToInt32(cmd.ExecuteScalar()) != 0;
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
                // Reached only if HandleSqlError returns without throwing, in which case the
                // country is reported as not in use.
                return false;
            }
            finally
            {
                // The finally block runs after the return inside the try as well, so the
                // connection is closed on success, on a handled error and on any other exception.
                CloseConnection(conn);
            }
        }


        #region Manufacturers Table Operations

        public Manufacturers EnumerateManufacturers()
        {
            // Lists every manufacturer row, ordered or keyed by imanufacturer_name as
            // TableItemEnumerate uses it, and converts the table into a Manufacturers collection.
            return Manufacturers.FromTable(TableItemEnumerate("imanufacturer", "imanufacturer_name"));
        }


        /// <summary>
        /// Inserts a manufacturer through the usp_manufacturer_add stored procedure and returns the
        /// new id taken from the procedure's return value.
        /// </summary>
        public int ManufacturerAdd(Manufacturer theManufacturer)
        {
            // Stays 0 unless the stored procedure call completes and its return value is read.
            int manufacturerId = 0;
            SqlConnection conn = CreateOpenConnection();
            try
            {
                SqlParameter[] parameters =
                {
                    new SqlParameter("@cName", SqlDbType.VarChar, 255)
                    {
                        // Trim is called on every text property, so each of them must be non-null
                        // or a NullReferenceException is thrown before the command runs.
                        Value = theManufacturer.Name.Trim()
                    },
                    new SqlParameter("@cAddress", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Address.Trim()
                    },
                    new SqlParameter("@cCity", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.City.Trim()
                    },
                    new SqlParameter("@cRegion", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Region.Trim()
                    },
                    new SqlParameter("@cPostcode", SqlDbType.VarChar, 64)
                    {
                        Value = theManufacturer.Postcode.Trim()
                    },
                    new SqlParameter("@cContactTelephone", SqlDbType.VarChar, 64)
                    {
                        Value = theManufacturer.Telephone.Trim()
                    },
                    new SqlParameter("@cContactName", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Contact.Trim()
                    },
                    new SqlParameter("@cContactEmail", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Email.Trim()
                    },
                    new SqlParameter("@cWWW", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.WWW.Trim()
                    },
                    new SqlParameter("@cTerms", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.PaymentTerms.Trim()
                    },
                    new SqlParameter("@cNotes", SqlDbType.VarChar, 1020)
                    {
                        Value = theManufacturer.Notes.Trim()
                    },
                    new SqlParameter("@nReturnID", SqlDbType.Int)
                    {
                        Direction = ParameterDirection.ReturnValue
                    }
                };
                // With CommandType.StoredProcedure the parameters are bound by name, so the array
                // order matters only for the return-value lookup below.
                SqlCommand cmd = new SqlCommand("usp_manufacturer_add", conn, _transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
                // Index 11 is the twelfth array element, the @nReturnID parameter with ReturnValue
                // direction; if parameters are added or reordered this index must still point at
                // it.
                manufacturerId = (int)parameters[11].Value;
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            // Recorded after the connection has been closed, with whatever id was obtained.
            RecordDetachedAction(DetachedUpdate.TABLE.manufacturer, manufacturerId, DetachedUpdate.ACTION.add);

            return manufacturerId;
        }

        /// <summary>
        /// Overwrites every stored field of the manufacturer with the trimmed values from the
        /// object, through usp_manufacturer_update.
        /// </summary>
        public void ManufacturerUpdate(Manufacturer theManufacturer)
        {
            SqlConnection conn = CreateOpenConnection();
            try
            {
                SqlParameter[] parameters =
                {
                    new SqlParameter("@nManufacturerID", SqlDbType.Int)
                    {
                        // The row to change is chosen by this id; the object must already carry
                        // the id of an existing manufacturer.
                        Value = theManufacturer.Id
                    },
                    new SqlParameter("@cName", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Name.Trim()
                    },
                    new SqlParameter("@cAddress", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Address.Trim()
                    },
                    new SqlParameter("@cCity", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.City.Trim()
                    },
                    new SqlParameter("@cregion", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Region.Trim()
                    },
                    new SqlParameter("@cPostcode", SqlDbType.VarChar, 64)
                    {
                        Value = theManufacturer.Postcode.Trim()
                    },
                    new SqlParameter("@cContactTelephone", SqlDbType.VarChar, 64)
                    {
                        Value = theManufacturer.Telephone.Trim()
                    },
                    new SqlParameter("@cContactName", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Contact.Trim()
                    },
                    new SqlParameter("@cContactEmail", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.Email.Trim()
                    },
                    new SqlParameter("@cWWW", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.WWW.Trim()
                    },
                    new SqlParameter("@cTerms", SqlDbType.VarChar, 255)
                    {
                        Value = theManufacturer.PaymentTerms.Trim()
                    },
                    new SqlParameter("@cNotes", SqlDbType.VarChar, 1020)
                    {
                        Value = theManufacturer.Notes.Trim()
                    }
                };
                SqlCommand cmd = new SqlCommand("usp_manufacturer_update", conn, _transaction);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddRange(parameters);
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            // The modify action is recorded under the object's own id, since the update procedure
            // returns nothing.
            RecordDetachedAction(DetachedUpdate.TABLE.manufacturer, theManufacturer.Id, DetachedUpdate.ACTION.modify);
        }

        /// <summary>
        /// Delete the specified item. When a manufacturer is deleted manufacter-id is nulled in all affected parts records.
        /// </summary>
        /// <param name="manufacturer">The manufacture to be deleted.</param>
        public void ManufacturerDelete(Manufacturer manufacturer)
        {
            // Part rows pointing at this manufacturer are set to NULL first, so that once the
            // manufacturer row is removed no part still refers to its id.
            string nullManufacturerId = string.Format("UPDATE ipart SET imanufacturer_id = NULL WHERE imanufacturer_id = {0};", manufacturer.Id);
            ExecuteNonQuery(nullManufacturerId, NoParams);
            // Deleted only after the parts have been detached; if the order were reversed, parts
            // would briefly refer to a removed manufacturer.
            TableItemDelete("imanufacturer", manufacturer.Id);

            RecordDetachedAction(DetachedUpdate.TABLE.manufacturer, manufacturer.Id, DetachedUpdate.ACTION.delete);
        }

        /// <summary>
        /// Looks up one manufacturer by id, giving null when no row matches.
        /// </summary>
        public Manufacturer ManufacturerGetDetails(int id)
        {
            Manufacturer theManufacturer = null;
            DataTable theTable = TableItemGetDetails("imanufacturer", id);
            if (theTable.Rows.Count != 0)
            {
                // Only the first returned row is used.
                theManufacturer = new Manufacturer(theTable.Rows[0]);
            }
            return theManufacturer;
        }

        /// <summary>
        /// Fetch the details of the specified manufacturer.
        /// </summary>
        /// <param name="name">The name of the manufacturer requested.</param>
        /// <returns>The manufacturer details, or null if it does not exist.</returns>
        public Manufacturer ManufacturerGet(string name)
        {
            Manufacturer theManufacturer = null;
            // Matches the imanufacturer_name column against the given name; if several rows share
            // the name, only the first returned one becomes the result.
            DataTable theTable = TableItemGetDetailsByColumn("imanufacturer", "imanufacturer_name", name);
            if (theTable.Rows.Count != 0)
            {
                theManufacturer = new Manufacturer(theTable.Rows[0]);
            }
            return theManufacturer;
        }

        /// <summary>
        /// Counts the part rows that refer to the given manufacturer, which tells a caller how many
        /// parts ManufacturerDelete would detach.
        /// </summary>
        public int ManufacturerPartsCount(int manufacturerId)
        {
            SqlConnection conn = CreateOpenConnection();

            try
            {
                using (var cmd = new SqlCommand("SELECT COUNT(ipart_id) FROM " + PART_TABLE + " WHERE imanufacturer_id = @manufacturerId;", conn, _transaction))
                {
                    cmd.Parameters.AddWithValue("@manufacturerId", manufacturerId);
                    var result = cmd.ExecuteScalar();
                    // A null or DBNull scalar is treated as zero, so the method returns an int in
                    // every case; 5 matching parts give 5.
                    return (result == null || result == DBNull.Value) ? 0 : Convert.ToInt32(result);
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
                // Reached only if HandleSqlError returns, and then reports no parts.
                return 0;
            }
            finally
            {
                CloseConnection(conn);
            }
        }
        #endregion

        #region Part Request Table Operations

        /// <summary>
        /// Lists part requests, optionally limited to one department and to outstanding requests
        /// only.
        /// </summary>
        public PartRequestList EnumeratePartRequest(int departmentId, bool outstanding)
        {
            // Holds the WHERE clause built from the filters; an empty string means no filtering,
            // so both filters off returns every part request.
            string where = "";
            
            string sql = "SELECT * FROM " + PARTREQUEST_TABLE;

            // A department id of 0 means all departments, so no condition is added for it.
            if (departmentId != 0)
            {
                where = " WHERE " + DEPARTMENT_ID + " = " + departmentId.ToString();
            }

            // The status filter starts the WHERE clause when the department filter is absent and
            // joins it with AND otherwise; department 3 with outstanding true gives " WHERE
            // <department column> = 3 AND <status column> = <Outstanding as int>".
            if (outstanding == true)
            {
                if (where == "")
                {
                    where = " WHERE " + PARTREQUEST_STATUS + " = " + ((int)PartRequest.STATUS.Outstanding).ToString();
                }
                else
                {
                    where = where + " AND " + PARTREQUEST_STATUS + " = " + ((int)PartRequest.STATUS.Outstanding).ToString();
                }
            }

            // The clause is appended once both filters have been decided.
            sql = sql + where;

            return PartRequestList.FromTable(PopulateTable(sql, NoParams, false, 30));
        }

        /// <summary>
        /// Inserts a new part request and returns its id as given by AddRecord.
        /// </summary>
        public int PartRequestAdd(PartRequest partRequest)
        {
            // The purchase order column is always inserted as NULL, so a new request is not yet
            // tied to any purchase order; PartRequestUpdate sets it later.
            string sql = "INSERT INTO " + PARTREQUEST_TABLE + " (" +
                PART_ID + ", " +
                PURCHASEORDER_ID + ", " +
                DEPARTMENT_ID + ", " +
                PARTREQUEST_QUANTITY + ", " +
                PARTREQUEST_STATUS + ", " +
                PARTREQUEST_DATE + ", " +
                PARTREQUEST_NOTES + ", " +
                PARTREQUEST_DESCRIPTION +
                ") VALUES (@part_id, NULL, @department_id, @quantity, @status ,@date ,@notes ,@description)";
            SqlParameter[] parameters =
            {
                new SqlParameter("@part_id", SqlDbType.Int )
                {
                    // DbIntOrNull supplies the value, and IsNullable lets the parameter carry a
                    // database NULL when the request has no part.
                    Value = DbIntOrNull(partRequest.PartID),
                    IsNullable = true
                },
                new SqlParameter("@department_id", SqlDbType.Int )
                {
                    Value = partRequest.DepartmentID
                },
                new SqlParameter("@quantity", SqlDbType.Int )
                {
                    Value = partRequest.Quantity
                },
                new SqlParameter("@status", SqlDbType.Int )
                {
                    Value = (int)partRequest.Status
                },
                new SqlParameter("@date", SqlDbType.DateTime )
                {
                    Value = partRequest.RequestDate
                },
                new SqlParameter("@notes", SqlDbType.NVarChar, 510)
                {
                    Value = partRequest.Notes ?? string.Empty
                },
                new SqlParameter("@description", SqlDbType.NVarChar, 510)
                {
                    Value = partRequest.ServiceDescription ?? string.Empty
                }
            };

            // The detached add action is recorded under the id AddRecord returns.
            int partRequestid = AddRecord(sql, parameters);

            RecordDetachedAction(DetachedUpdate.TABLE.partrequest, partRequestid, DetachedUpdate.ACTION.add);

            return partRequestid;
        }

        /// <summary>
        /// Rewrites the purchase order link, quantity, status, notes and description of an existing
        /// part request; its part, department and request date are left as they are.
        /// </summary>
        public void PartRequestUpdate(PartRequest partRequest)
        {
            SqlConnection conn = CreateOpenConnection();

            try
            {
                // The command text is built from column-name constants, with tabs and line breaks
                // inside the string that only affect layout.
                using (var cmd = new SqlCommand("UPDATE " + PARTREQUEST_TABLE + " SET\r\n" +
                                                                "\t\t\t\t\t\t\t\t" + PURCHASEORDER_ID + " = @purchaseorder_id,\r\n" +
                                                                "\t\t\t\t\t\t\t\t" + PARTREQUEST_QUANTITY + " = @quantity,\r\n" +
                                                                "\t\t\t\t\t\t\t\t" + PARTREQUEST_STATUS + " = @status,\r\n" +
                                                                "\t\t\t\t\t\t\t\t" + PARTREQUEST_NOTES + " = @notes,\r\n" +
                                                                "\t\t\t\t\t\t\t\t" + PARTREQUEST_DESCRIPTION + " = @description\r\n" +
                                                                "\t\t\t\t\t\t\t\tWHERE " + PARTREQUEST_ID + " = @partrequest_id", conn, _transaction))
                {
                    // AddWithValue infers the SQL type from each .NET value, so the properties'
                    // types decide how the values are sent.
                    cmd.Parameters.AddWithValue("@purchaseorder_id", partRequest.PurchaseOrderID);
                    cmd.Parameters.AddWithValue("@quantity", partRequest.Quantity);
                    cmd.Parameters.AddWithValue("@status", (int)partRequest.Status);
                    // Null notes and descriptions are stored as empty strings, matching what
                    // PartRequestAdd writes.
                    cmd.Parameters.AddWithValue("@notes", partRequest.Notes ?? string.Empty);
                    cmd.Parameters.AddWithValue("@description", partRequest.ServiceDescription ?? string.Empty);
                    cmd.Parameters.AddWithValue("@partrequest_id", partRequest.ID);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }
            // Recorded after the connection is closed, under the request's own id.
            RecordDetachedAction(DetachedUpdate.TABLE.partrequest, partRequest.ID, DetachedUpdate.ACTION.modify);
        }

        public void PartRequestDelete(PartRequest partRequest)
        {
            // A request with id 0 is taken as never saved, so nothing is deleted and no detached
            // action is recorded.
            if (partRequest.ID != 0)
            {
                DeleteRow(PARTREQUEST_TABLE, partRequest.ID);
                RecordDetachedAction(DetachedUpdate.TABLE.partrequest, partRequest.ID, DetachedUpdate.ACTION.delete);
            }
        }

        /// <summary>
        /// Fetches one part request by id, or null when no row matches; only the first returned row
        /// is used.
        /// </summary>
        public PartRequest GetPartRequest(int id)
        {
            PartRequest theRequest = null;
            DataTable theTable = TableItemGetDetails(PARTREQUEST_TABLE, id);
            if (theTable.Rows.Count != 0)
            {
                theRequest = new PartRequest(theTable.Rows[0]);
            }
            return theRequest;
        }
        #endregion

        #region Purchase Order Table Operations

        /// <summary>
        /// Lists purchase orders created within a date range, with optional supplier, part and
        /// status filters.
        /// </summary>
        public PurchaseOrderList PurchaseOrderEnumerate(int supplierID, int partID, DateTime fromDate, DateTime toDate, PurchaseOrder.STATUS status)
        {
            DataTable table = new DataTable();
            SqlConnection conn = CreateOpenConnection();

            try
            {
                // BETWEEN includes both ends, so orders created exactly at fromDate or toDate are
                // returned.
                string sql = "SELECT " + PURCHASEORDER_TABLE + ".* FROM " + PURCHASEORDER_TABLE + " " +
                    "WHERE " + PURCHASEORDER_CREATED_DATE + " BETWEEN @fromdate AND @todate ";

                // A supplier id of 0 leaves the supplier unfiltered.
                if (supplierID != 0)
                {
                    sql += " AND " + SUPPLIER_ID + " = @supplierid";
                }
                if (partID != 0)
                {
                    // The part filter keeps only orders that have at least one line in ipoline for
                    // that part; a part id of 0 skips it.
                    sql += " AND " + PURCHASEORDER_ID + " IN (SELECT ipurchaseorder_id FROM ipoline WHERE " + PART_ID + " = @partid)";
                }
                // STATUS.all turns the status filter off; any other value compares the stored
                // status with the enum's integer value.
                if (status != PurchaseOrder.STATUS.all)
                {
                    sql += " AND  " + PURCHASEORDER_STATUS + " = @status";
                }
                using (var cmd = new SqlCommand(sql, conn, _transaction))
                {
                    // All five parameters are added in every case; those the built SQL text does
                    // not reference are simply left unused.
                    cmd.Parameters.AddWithValue("@supplierid", supplierID);
                    cmd.Parameters.AddWithValue("@fromdate", fromDate);
                    cmd.Parameters.AddWithValue("@todate", toDate);
                    cmd.Parameters.AddWithValue("@partid", partID);
                    cmd.Parameters.AddWithValue("@status", (int)status);
                    // The adapter fills the table declared outside the try, so on a handled SQL
                    // error the table stays empty and an empty list is returned.
                    new SqlDataAdapter(cmd).Fill(table);
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            return PurchaseOrderList.FromTable(table);
        }

        /// <summary>
        /// Lists every purchase order with no filtering.
        /// </summary>
        public PurchaseOrderList PurchaseOrderEnumerate()
        {
            DataTable table = new DataTable();
            SqlConnection conn = CreateOpenConnection();

            try
            {
                string sql = "SELECT * FROM " + PURCHASEORDER_TABLE;

                // If HandleSqlError returns after a failure, the result is an empty list.
                new SqlDataAdapter(new SqlCommand(sql, conn, _transaction)).Fill(table);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            return PurchaseOrderList.FromTable(table);
        }


        /// <summary>
        /// Inserts a new purchase order with its creation details and returns the new id from
        /// AddRecord.
        /// </summary>
        public int PurchaseOrderAdd(PurchaseOrder item)
        {
            string sql = "INSERT INTO " + PURCHASEORDER_TABLE + " (" +
                PURCHASEORDER_NUMBER + ", " +
                PURCHASEORDER_CREATED_DATE + ", " +
                PURCHASEORDER_CREATED_BY + ", " +
                SUPPLIER_ID + ", " +
                PURCHASEORDER_STATUS + ", " +
                PURCHASEORDER_REQUESTED_BY + " ," +
                PURCHASEORDER_REQUIRED_BY + " ," +
                PURCHASEORDER_COSTCENTRE + "," +
                PURCHASEORDER_CURRENCY + " ," +
                PURCHASEORDER_AUTHORISED_BY + " ," +
                PURCHASEORDER_NOTES + ", " +
                EVENT_ID + ", " +
                PURCHASEORDER_REQUEST_NUMBER + " ," +
                PURCHASEORDER_VAT_PAYABLE +
                ") VALUES (@Number, @Created_date, @Createdby, @Supplier_id, @Status, @Requestedby ,@Requiredby ,@CostCentre, @Currency ,@Authorisedby ,@Notes, @eventID ,@RequestNumber ,@VATPayable)";
            // Each SqlParameter here is built from a name and a value, so its SQL type is inferred
            // from the value's .NET type.
            SqlParameter[] parameters =
            {
                new SqlParameter("@Number", item.Number),
                new SqlParameter("@Created_date", item.CreatedDate),
                new SqlParameter("@Createdby", item.CreatedBy),
                new SqlParameter("@Supplier_id", item.SupplierID),
                new SqlParameter("@Status", (int)item.Status),
                new SqlParameter("@Requestedby", item.RequestedBy),
                new SqlParameter("@Requiredby", item.RequiredBy),
                new SqlParameter("@CostCentre", item.CostCentre),
                new SqlParameter("@Currency", item.Currency),
                new SqlParameter("@Authorisedby", item.AuthorisedBy),
                new SqlParameter("@Notes", item.Notes),
                new SqlParameter("@eventID", item.EventID),
                new SqlParameter("@RequestNumber", item.RequestNumber),
                new SqlParameter("@VATPayable", item.VATPayable)
            };

            // Printed, invoice number, paid and amount paid are not part of the insert; they are
            // first written by PurchaseOrderUpdate.
            int id = AddRecord(sql, parameters);

            RecordDetachedAction(DetachedUpdate.TABLE.purchaseorder, id, DetachedUpdate.ACTION.add);

            return id;
        }

        /// <summary>
        /// Rewrites an existing purchase order from the object, including the printed, invoice and
        /// payment fields that the insert leaves out.
        /// </summary>
        public void PurchaseOrderUpdate(PurchaseOrder item)
        {
            SqlConnection conn = CreateOpenConnection();

            try
            {
                // The created date and created-by columns are not in the SET list, so the original
                // creation details are kept.
                using (var cmd = new SqlCommand("UPDATE ipurchaseorder SET " +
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
                                                               "WHERE ipurchaseorder_id = @id", conn, _transaction))
                {
                    cmd.Parameters.AddWithValue("@Number", item.Number);
                    cmd.Parameters.AddWithValue("@Supplier_id", item.SupplierID);
                    cmd.Parameters.AddWithValue("@Status", (int)item.Status);
                    cmd.Parameters.AddWithValue("@Requestedby", item.RequestedBy);
                    cmd.Parameters.AddWithValue("@Requiredby", item.RequiredBy);
                    cmd.Parameters.AddWithValue("@Authorisedby", item.AuthorisedBy);
                    cmd.Parameters.AddWithValue("@CostCentre", item.CostCentre);
                    cmd.Parameters.AddWithValue("@Currency", item.Currency);
                    cmd.Parameters.AddWithValue("@Notes", item.Notes);
                    cmd.Parameters.AddWithValue("@printed", item.Printed);
                    cmd.Parameters.AddWithValue("@eventID", item.EventID);
                    cmd.Parameters.AddWithValue("@RequestNumber", item.RequestNumber);
                    cmd.Parameters.AddWithValue("@InvoiceNumber", item.InvoiceNumber);
                    cmd.Parameters.AddWithValue("@paid", item.Paid);
                    cmd.Parameters.AddWithValue("@amountpaid", item.AmountPaid);
                    cmd.Parameters.AddWithValue("@VATPayable", item.VATPayable);
                    // The WHERE clause matches this id; an id with no row changes nothing, and the
                    // modify action is still recorded afterwards.
                    cmd.Parameters.AddWithValue("@id", item.ID);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.purchaseorder, item.ID, DetachedUpdate.ACTION.modify);
        }

        /// <summary>
        /// Fetch the details of the specified item.
        /// </summary>
        /// <param name="id">The ID of the item requested.</param>
        /// <returns>The item, or null if it does not exist.</returns>
        public PurchaseOrder PurchaseOrderGetDetails(int id)
        {
            // Looks up one purchase order by id, using the first returned row, or returns null
            // when none is found.
            PurchaseOrder details = null;
            DataTable table = TableItemGetDetails(PURCHASEORDER_TABLE, id);
            if (table.Rows.Count != 0)
            {
                details = new PurchaseOrder(table.Rows[0]);
            }
            return details;
        }

        /// <summary>
        /// Fetch the details of the specified item.
        /// </summary>
        /// <param name="ponumber">The number of the item requested.</param>
        /// <returns>The item, or null if it does not exist.</returns>
        public PurchaseOrder PurchaseOrderGetDetails(string ponumber)
        {
            // Looks up a purchase order by its number; if more than one row shares the number,
            // GetRow decides which one is returned.
            string sql = "SELECT * FROM ipurchaseorder WHERE " + PURCHASEORDER_NUMBER + " = @ponumber;";
            List<SqlParameter> parameters = new List<SqlParameter>()
            {
                new SqlParameter("@ponumber", SqlDbType.NVarChar, 255)
                {
                    // The number is trimmed before comparison, so a value with surrounding spaces
                    // still matches a stored number without them; ponumber must not be null.
                    Value = ponumber.Trim()
                }
            };

            DataRow row = GetRow(sql, parameters);
            if (row != null)
            {
                return new PurchaseOrder(row);
            }
            return null;
        }

        /// <summary>
        /// Delete the specified item.
        /// </summary>
        /// <param name="item">The item to be deleted.</param>
        public void PurchaseOrderDelete(PurchaseOrder item)
        {
            // Removes only the purchase order row itself through TableItemDelete.
            TableItemDelete(PURCHASEORDER_TABLE, item.ID);
        }

        /// <summary>
        /// Returns how many units of a part are still awaited on purchase orders whose status is 0.
        /// </summary>
        public int GetPartOnOrderCount(int partId)
        {
            // For each matching line the outstanding amount is the ordered count minus the
            // received count, and these are summed; lines of 10 ordered with 4 received and 5
            // ordered with 5 received give 6.
            string sql = "SELECT ISNULL(SUM(POL." + POLINE_COUNT + " - POL." + POLINE_RECEIVED_COUNT + "), 0) FROM ipoline POL " + 
                "JOIN ipurchaseorder PO ON PO.ipurchaseorder_id = POL.ipurchaseorder_id " + 
                string.Format("WHERE ipart_id = {0} AND PO.ipurchaseorder_status = 0;", partId);

            return (int)ExecuteScalar(sql, NoParams);
        }
        #endregion

        #region Purchase Order Line Table Operations

        /// <summary>
        /// Lists the lines of one purchase order, selected by its ipurchaseorder_id.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerate(int purchaseOrderID)
        {
            DataTable table = new DataTable();
            SqlConnection conn = CreateOpenConnection();

            try
            {
                // The id is an int written into the SQL text as its decimal digits.
                string sql = "SELECT * FROM " + POLINE_TABLE + " WHERE ipurchaseorder_id = " + purchaseOrderID.ToString();

                new SqlDataAdapter(new SqlCommand(sql, conn, _transaction)).Fill(table);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            return PurchaseOrderLineList.FromTable(table);
        }

        /// <summary>
        /// Lists lines that are completed but not yet sent to accounts, in order of line id.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateToSend()
        {
            DataTable table = new DataTable();
            SqlConnection conn = CreateOpenConnection();

            try
            {
                // The flags are compared with 1 and 0, so a line whose flag is NULL matches
                // neither condition.
                string sql = "SELECT * FROM " + POLINE_TABLE + " WHERE " + POLINE_COMPLETED + " = 1 AND " + POLINE_SENT_TO_ACCOUNTS + " = 0 ORDER BY " + POLINE_ID;

                new SqlDataAdapter(new SqlCommand(sql, conn, _transaction)).Fill(table);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            return PurchaseOrderLineList.FromTable(table);
        }

        /// <summary>
        /// Lists lines that have an invoice number but are not yet paid, in order of line id.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateToPay()
        {
            DataTable table = new DataTable();
            SqlConnection conn = CreateOpenConnection();

            try
            {
                // A NULL invoice number does not satisfy <> '', so only lines holding a non-empty
                // invoice number are returned.
                string sql = "SELECT * FROM " + POLINE_TABLE + " WHERE " + POLINE_INVOICE_NUMBER + " <> '' AND " + POLINE_PAID + " = 0 ORDER BY " + POLINE_ID;

                new SqlDataAdapter(new SqlCommand(sql, conn, _transaction)).Fill(table);
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            return PurchaseOrderLineList.FromTable(table);
        }

        /// <summary>
        /// Lists lines with a part whose contract date falls in the range and whose goods arrived
        /// late or have not arrived at all.
        /// </summary>
        public PurchaseOrderLineList PurchaseOrderLineEnumerateExceededContractDate(DateTime afterDate, DateTime beforeDate)
        {
            DataTable table = new DataTable();
            SqlConnection conn = CreateOpenConnection();

            try
            {
                // A line qualifies when it has no received component rows, or when its earliest
                // receipt is later than one day after the contract date; a contract date at
                // midnight with the first receipt at noon the next day is included, while a first
                // receipt exactly at midnight the next day is not.
                using (var cmd = new SqlCommand("SELECT * FROM " + POLINE_TABLE + " POL " +
                                                               " WHERE ipoline_contract_date BETWEEN @afterDate AND @beforeDate" +
                                                               "   AND (ipart_id <> 0) AND ((SELECT COUNT(*) FROM ireceivedcomponent RC WHERE RC.ipoline_id = POL.ipoline_id) = 0 " +
                                                               " OR (DATEADD(day, 1, ipoline_contract_date) < (SELECT MIN(ireceivedcomponent_date) FROM ireceivedcomponent RC WHERE RC.ipoline_id = POL.ipoline_id)))" +
                                                               " ORDER BY ipoline_contract_date", conn, _transaction))
                {
                    cmd.Parameters.AddWithValue("@afterDate", afterDate);
                    cmd.Parameters.AddWithValue("@beforeDate", beforeDate);
                    // Results come back ordered by contract date; on a handled SQL error the list
                    // is empty.
                    new SqlDataAdapter(cmd).Fill(table);
                }
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }
            return PurchaseOrderLineList.FromTable(table);
        }
        #endregion
    }
}
