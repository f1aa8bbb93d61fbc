/*
 * Manages allocation items, the rows of iallocationitem, where each row may point to a parent row
 * and carries a sequence that orders it among its siblings. EnumerateAllocationItems reads whole
 * trees in display order with a recursive query, AllocationItemGet reads one row, and the add,
 * update and delete methods change them. Inserts leave gaps of 100 between sequences, so an item
 * placed after a given sibling is made room for by shifting later siblings up. AllocationItemAdd
 * and AllocationItemAddSubHeading run their commands on the connection and shared _transaction
 * from DatabaseBeginTransaction, and commit or roll back only when they own the transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using CALDARIO.DataAccess;
using CALDARIO.LifeCheck.Interfaces;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess : DataAccessBase, IPartDataProvider, IComponentDataProvider, IWebHookDataProvider, IWebHookProcessorDataProvider, IWebHookEventDataProvider, ILifeCheckDataProvider, IAllocationsDataProvider, IAuditDataProvider, IBuildTemplateDataProvider, ICalibrationDataProvider, ICheckDataProvider, ICircuitDataProvider, IHistoryDataProvider, IChassisDetailsDataProvider, IDepartmentDataProvider, IDriverDataProvider, IDocumentDataProvider, IEventDataProvider, IEventAllocationChassisDataProvider, IEventAllocationComponentDataProvider, IEventNameDataProvider, IFactorDataProvider, IFaultsDataProvider, INoteDataProvider, INotificationDataProvider, IPurchasingDataProvider, IRaceFormulaDataProvider, ISectionDataProvider, ISecurityDataProvider, IServiceSheetDataProvider, ISessionDataProvider, ISettingDataProvider, ISpecificationDataProvider, ITeamDataProvider, IUiilDataProvider, IUpissueDataProvider, IUserAndPersonnelDataProvider
    {
        /// <summary>
        /// Sets ichassistemplate_id to the given template on every row of iallocationitem, as the
        /// statement has no WHERE clause.
        /// </summary>
        public void AllocationItemFixFor583(int buildTemplateId)
        {
            var sql = "UPDATE iallocationitem SET ichassistemplate_id = @buildTemplateId;";
            var parameters = new[] {
                new SqlParameter("@buildTemplateId", SqlDbType.Int) { Value = buildTemplateId }
            };

            ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// Builds a recursive query: the roots are items with no parent, and each pass adds the
        /// children of the rows found so far, one level deeper. When buildTemplate is given, roots
        /// and children alike must belong to it, so a child of another template is dropped with its
        /// whole subtree; when it is null, every tree is returned.
        /// </summary>
        public DataTable EnumerateAllocationItems(BuildTemplate buildTemplate)
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.AppendLine(";WITH Tree AS");
            sbSql.AppendLine("(");
            sbSql.AppendLine("    SELECT");
            sbSql.AppendLine("        i.*,");
            sbSql.AppendLine("        [Level] = 0,");
            // Sequence and id are zero-padded to 10 digits so text order matches number order;
            // unpadded, '100' would sort before '20'. The id breaks ties between siblings with
            // equal sequences.
            sbSql.AppendLine("        SortPath = CAST(");
            sbSql.AppendLine("            RIGHT('0000000000' + CAST(i.iallocationitem_sequence AS varchar(10)), 10)");
            sbSql.AppendLine("            + ':' +");
            sbSql.AppendLine("            RIGHT('0000000000' + CAST(i.iallocationitem_id AS varchar(10)), 10)");
            // The anchor and recursive parts of the CTE must yield the same column type, hence the
            // same NVARCHAR(4000) cast in both.
            sbSql.AppendLine("        AS NVARCHAR(4000))");
            sbSql.AppendLine("    FROM dbo.iallocationitem i");
            // Append, not AppendLine, so the optional template filter joins this WHERE clause on
            // the same line; the AppendLine below ends it.
            sbSql.Append("    WHERE i.iallocationitem_parent_id IS NULL");

            if (buildTemplate != null)
            {
                sbSql.Append(" AND i.ichassistemplate_id = @id");
            }

            sbSql.AppendLine();
            sbSql.AppendLine();
            sbSql.AppendLine("    UNION ALL");
            sbSql.AppendLine();
            sbSql.AppendLine("    SELECT");
            sbSql.AppendLine("        c.*,");
            sbSql.AppendLine("        [Level] = t.[Level] + 1,");
            // Each level adds '/' and another padded pair to the parent's path, so ordering by
            // SortPath lists a parent before its children and siblings by sequence. For example, a
            // root with sequence 200 and id 7 has path 0000000200:0000000007, and its child with
            // sequence 100 and id 12 has 0000000200:0000000007/0000000100:0000000012.
            sbSql.AppendLine("        SortPath = CAST(");
            sbSql.AppendLine("            t.SortPath");
            sbSql.AppendLine("            + '/' +");
            sbSql.AppendLine("            RIGHT('0000000000' + CAST(c.iallocationitem_sequence AS varchar(10)), 10)");
            sbSql.AppendLine("            + ':' +");
            sbSql.AppendLine("            RIGHT('0000000000' + CAST(c.iallocationitem_id AS varchar(10)), 10)");
            sbSql.AppendLine("        AS NVARCHAR(4000))");
            sbSql.AppendLine("    FROM dbo.iallocationitem c");
            sbSql.AppendLine("    JOIN Tree t ON c.iallocationitem_parent_id = t.iallocationitem_id");

            if (buildTemplate != null)
            {
                sbSql.AppendLine("    WHERE c.ichassistemplate_id = @id");
            }
            sbSql.AppendLine(")");
            // The LEFT JOIN adds the part id of each item's template part, or NULL for items with
            // no template part.
            sbSql.AppendLine("SELECT Tree.*, isp.ipart_id");
            sbSql.AppendLine("FROM Tree");
            sbSql.AppendLine("LEFT JOIN dbo.ichassistemplatepart isp ON isp.ichassistemplatepart_id = Tree.ichassistemplatepart_id");
            sbSql.AppendLine("ORDER BY Tree.SortPath");
            // Raises the recursion limit to 32767 levels, the highest non-zero value SQL Server
            // accepts; a deeper tree makes the query fail.
            sbSql.AppendLine("OPTION (MAXRECURSION 32767);");
            
            var parameters = new List<SqlParameter>();
            if (buildTemplate != null)
            {
                parameters.Add(new SqlParameter("@id", SqlDbType.Int) { Value = buildTemplate.Id });
            }

            var sql = sbSql.ToString();
            return PopulateTable(sql, parameters);
        }

        /// <summary>
        /// Returns the new id and writes the assigned sequence back into item.Sequence. An
        /// afterSequence of -1 or less appends after the highest sequence in the whole table;
        /// otherwise the item takes afterSequence + 100 and later siblings move up by 100.
        /// </summary>
        public int AllocationItemAdd(AllocationItem item, int afterSequence)
        {
            if (item == null) {
                throw new ArgumentNullException(nameof(item));
            }

            // Zero part or parent ids and missing option names become NULL, so no link to id 0 is
            // stored; a NULL @parentId is also what the sibling match in the SQL tests for root
            // items.
            var parameters = new[]
            {
                new SqlParameter("@templateId", SqlDbType.Int)
                {
                    Value = item.BuildTemplateId
                },

                new SqlParameter("@templatePartId", SqlDbType.Int)
                {
                    Value = item.BuildTemplatePartId == 0
                        ? (object)DBNull.Value
                        : item.BuildTemplatePartId
                },

                new SqlParameter("@parentId", SqlDbType.Int)
                {
                    Value = item.ParentId == 0
                        ? (object)DBNull.Value
                        : item.ParentId
                },

                CreateNullableParameter(
                    "@heading",
                    SqlDbType.NVarChar,
                    item.Heading),

                new SqlParameter("@afterSequence", SqlDbType.Int)
                {
                    Value = afterSequence
                },

                new SqlParameter("@option1", SqlDbType.NVarChar)
                {
                    Value = item.GetOptionName(1) ?? (object)DBNull.Value
                },

                new SqlParameter("@option2", SqlDbType.NVarChar)
                {
                    Value = item.GetOptionName(2) ?? (object)DBNull.Value
                },

                new SqlParameter("@option3", SqlDbType.NVarChar)
                {
                    Value = item.GetOptionName(3) ?? (object)DBNull.Value
                },

                new SqlParameter("@option4", SqlDbType.NVarChar)
                {
                    Value = item.GetOptionName(4) ?? (object)DBNull.Value
                },

                new SqlParameter("@option5", SqlDbType.NVarChar)
                {
                    Value = item.GetOptionName(5) ?? (object)DBNull.Value
                },
            };

            bool ownTransaction;
            // ownTransaction tells whether this call started the transaction; if not, commit and
            // rollback are left to whoever holds it, while the command below still runs on the
            // shared _transaction.
            var connection = DatabaseBeginTransaction(out ownTransaction);

            try
            {
                int newId;
                int newSequence;

                // UPDLOCK and HOLDLOCK keep the read of the maximum locked until the transaction
                // ends, so concurrent inserts cannot pick the same appended sequence. Siblings are
                // rows of the same template with the same parent, with NULL parents matched
                // explicitly because NULL = NULL is not true in SQL. For example, siblings at 0,
                // 100 and 200 with afterSequence 100 become 0, 100 and 300, and the new item gets
                // 200; appending when the maximum is 500 gives 600, and an empty table gives 0.
                using (var command = new SqlCommand(
                    @"SET NOCOUNT ON;

								DECLARE @newSequence int;

								-- Preserve the original global maximum when appending.
								-- Hold locks until the transaction completes.
								SELECT @newSequence = ISNULL(MAX(iallocationitem_sequence) + 100, 0)
								FROM dbo.iallocationitem WITH (UPDLOCK, HOLDLOCK);

								IF @afterSequence > -1
								BEGIN
									-- Make space among siblings in the same template.
									UPDATE dbo.iallocationitem
									SET iallocationitem_sequence = iallocationitem_sequence + 100
									WHERE ichassistemplate_id = @templateId
									  AND (
										  iallocationitem_parent_id = @parentId
										  OR (
											  iallocationitem_parent_id IS NULL
											  AND @parentId IS NULL
										  )
									  )
									  AND iallocationitem_sequence > @afterSequence;

									SET @newSequence = @afterSequence + 100;
								END;

								INSERT INTO dbo.iallocationitem
								(
									ichassistemplate_id, ichassistemplatepart_id, iallocationitem_parent_id, iallocationitem_heading,
									iallocationitem_option1, iallocationitem_option2, iallocationitem_option3, iallocationitem_option4, iallocationitem_option5, iallocationitem_sequence
								)
								OUTPUT
									INSERTED.iallocationitem_id,
									INSERTED.iallocationitem_sequence
								VALUES
								(
									@templateId, @templatePartId, @parentId, @heading,
									@option1, @option2, @option3, @option4, @option5, @newSequence
						        );",
                    connection,
                    _transaction))
                {
                    command.Parameters.AddRange(parameters);

                    // OUTPUT returns the inserted id and sequence as a single row, read here in
                    // that column order.
                    using (var reader = command.ExecuteReader())
                    {
                        // No row back means nothing was inserted; throwing sends control to the
                        // catch so an owned transaction is rolled back.
                        if (!reader.Read()) {
                            throw new InvalidOperationException(
                                "The allocation item was not created.");
                        }

                        newId = reader.GetInt32(0);
                        newSequence = reader.GetInt32(1);
                    }
                }

                if (ownTransaction) {
                    DatabaseCommitTransaction();
                }

                // item.Sequence changes only after the command and, when owned, the commit have
                // succeeded; on failure the item is left untouched.
                item.Sequence = newSequence;
                return newId;
            }
            catch
            {
                // An error during rollback is swallowed so that throw rethrows the original
                // exception with its stack trace.
                if (ownTransaction) {
                    try {
                        DatabaseRollbackTransaction();
                    }
                    catch {
                    }
                }

                throw;
            }
        }

        /// <summary>
        /// Inserts an item as separate commands on a connection from CreateOpenConnection, starting
        /// no transaction of its own; both commands use _transaction as it stands. The shift before
        /// insertion matches siblings by parent id alone, not by template, and the new sequence is
        /// afterSequence + 100, or the table-wide maximum plus 100 (0 on an empty table) when
        /// afterSequence is -1 or less.
        /// </summary>
        public int AllocationItemAdd_ORIGINAL(AllocationItem item, int afterSequence)
        {
            int newID = 0;
            string sql;
            List<SqlParameter> parameters;

            if (afterSequence > -1)
            {
                // Make space for new one
                sql = "UPDATE [iallocationitem] SET [iallocationitem_sequence] = [iallocationitem_sequence] + 100 WHERE [iallocationitem_parent_id] = @parentId AND [iallocationitem_sequence] > @afterSequence;";
                parameters = new List<SqlParameter>
                {
                    new SqlParameter("@parentId", SqlDbType.Int) { Value = item.ParentId }, 
                    new SqlParameter("@afterSequence", SqlDbType.Int) { Value = afterSequence },
                };
                ExecuteNonQuery(sql, parameters);
            }

            // Cannot use AddRecord because we need the sequence number back too
            sql = @"INSERT INTO [dbo].[iallocationitem]
					([ichassistemplate_id], [ichassistemplatepart_id], [iallocationitem_parent_id],
					[iallocationitem_heading], [iallocationitem_option1], [iallocationitem_option2], [iallocationitem_option3], [iallocationitem_option4], [iallocationitem_option5], 
					[iallocationitem_sequence])
					OUTPUT 
						INSERTED.iallocationitem_id,
						INSERTED.iallocationitem_sequence
					VALUES
						(@ichassistemplate_id, @ichassistemplatepart_id, @parent_id, @iallocationitem_heading,
						@option1, @option2, @option3, @option4, @option5";

            // The sequence value is chosen in the SQL text: a parameter when placing after a
            // sibling, a subquery over the whole table when appending.
            if (afterSequence > -1)
            {
                sql += ", @sequence);";
            }
            else
            {
                sql += ", (SELECT ISNULL(MAX([iallocationitem_sequence]) + 100, 0) FROM [iallocationitem]));";
            }

            parameters = new List<SqlParameter>
            {
                new SqlParameter("@ichassistemplate_id", SqlDbType.Int) { Value = item.BuildTemplateId }, 
                CreateNullableParameter("@ichassistemplatepart_id", SqlDbType.Int, item.BuildTemplatePartId),

                CreateNullableParameter("@parent_id", SqlDbType.Int, item.ParentId),
                CreateNullableParameter("@iallocationitem_heading", SqlDbType.NVarChar, item.Heading),

                new SqlParameter("@option1", SqlDbType.NVarChar) { Value = item.GetOptionName(1) },
                new SqlParameter("@option2", SqlDbType.NVarChar) { Value = item.GetOptionName(2) },
                new SqlParameter("@option3", SqlDbType.NVarChar) { Value = item.GetOptionName(3) },
                new SqlParameter("@option4", SqlDbType.NVarChar) { Value = item.GetOptionName(4) },
                new SqlParameter("@option5", SqlDbType.NVarChar) { Value = item.GetOptionName(5) },
            };

            if (afterSequence > -1)
            {
                parameters.Add(new SqlParameter("@sequence", SqlDbType.Int) { Value = afterSequence + 100 } );
            }

            var connection = CreateOpenConnection();
            try
            {
                using (var command = new SqlCommand(sql, connection, _transaction))
                {
                    command.Parameters.AddRange(parameters.ToArray());
                    using (var reader = command.ExecuteReader())
                    {
                        // When the reader returns no row, newID stays 0 and item.Sequence is left
                        // unchanged.
                        if (reader.Read())
                        {
                            newID = reader.GetInt32(0);
                            item.Sequence = reader.GetInt32(1);
                        }
                    }
                }
            }
            finally
            {
                CloseConnection(connection);
            }
            return newID;
        }

        /// <summary>
        /// Inserts a new heading under subHeading.ParentId and moves every other child of that
        /// parent beneath it, adding a level between the parent and its former children. For
        /// example, with parent 10 holding items 11 and 12, a new sub-heading 20 stays under 10
        /// while 11 and 12 now point to 20. A ParentId of 0 is rejected.
        /// </summary>
        public int AllocationItemAddSubHeading(AllocationItem subHeading)
        {
            if (subHeading == null) {
                throw new ArgumentNullException(nameof(subHeading));
            }

            if (subHeading.ParentId == 0) {
                throw new ArgumentException(
                    "A sub-heading must have a parent heading.",
                    nameof(subHeading));
            }

            var existingParentId = subHeading.ParentId;

            bool ownTransaction;
            var connection = DatabaseBeginTransaction(out ownTransaction);

            try
            {
                // The sub-heading is appended after the table-wide maximum sequence; it is
                // inserted first because its new id is needed by the re-parenting update.
                var subHeadingId = AllocationItemAdd(subHeading, afterSequence: -1);

                // Excluding the new id keeps the sub-heading from becoming its own parent, since
                // it too is a child of @parentId. Children are matched by parent id only, not by
                // template.
                using (var command = new SqlCommand(
                    @"UPDATE dbo.iallocationitem
								SET iallocationitem_parent_id = @subHeadingId
								WHERE iallocationitem_parent_id = @parentId
								  AND iallocationitem_id <> @subHeadingId;",
                    connection,
                    _transaction))
                {
                    command.Parameters.Add(
                        new SqlParameter("@subHeadingId", SqlDbType.Int)
                        {
                            Value = subHeadingId
                        });

                    command.Parameters.Add(
                        new SqlParameter("@parentId", SqlDbType.Int)
                        {
                            Value = existingParentId
                        });

                    command.ExecuteNonQuery();
                }

                // Commits only a transaction this call started; otherwise the caller holding it
                // decides.
                if (ownTransaction) {
                    DatabaseCommitTransaction();
                }

                return subHeadingId;
            }
            catch
            {
                if (ownTransaction) {
                    try {
                        DatabaseRollbackTransaction();
                    }
                    catch {
                    }
                }

                throw;
            }
        }

        /// <summary>
        /// Overwrites the template, template part, heading, sequence and five options of the row
        /// with the item's Id; the parent link is not among the columns set, so this method does
        /// not move an item to another parent.
        /// </summary>
        public void AllocationItemUpdate(AllocationItem item)
        {
            var sql = @"UPDATE [dbo].[iallocationitem] SET [ichassistemplate_id] = @ichassistemplate_id, [ichassistemplatepart_id] = @ichassistemplatepart_id, 
						[iallocationitem_heading] = @iallocationitem_heading, [iallocationitem_sequence] = @iallocationitem_sequence, 
						[iallocationitem_option1] = @option1, [iallocationitem_option2] = @option2, [iallocationitem_option3] = @option3, [iallocationitem_option4] = @option4,
						[iallocationitem_option5] = @option5
					WHERE [iallocationitem_id] = @item_id;";
            // A null heading or option name is stored as NULL.
            var parameters = new List<SqlParameter>
            {
                new SqlParameter("@ichassistemplate_id", SqlDbType.Int) { Value = item.BuildTemplateId }, 
                CreateNullableParameter("@ichassistemplatepart_id", SqlDbType.Int, item.BuildTemplatePartId),

                new SqlParameter("@iallocationitem_heading", SqlDbType.NVarChar) { Value = (object)item.Heading ?? DBNull.Value }, 
                new SqlParameter("@iallocationitem_sequence", SqlDbType.Int) { Value = item.Sequence },

                new SqlParameter("@option1", SqlDbType.NVarChar) { Value = item.GetOptionName(1) ?? (object)DBNull.Value },
                new SqlParameter("@option2", SqlDbType.NVarChar) { Value = item.GetOptionName(2) ?? (object)DBNull.Value },
                new SqlParameter("@option3", SqlDbType.NVarChar) { Value = item.GetOptionName(3) ?? (object)DBNull.Value },
                new SqlParameter("@option4", SqlDbType.NVarChar) { Value = item.GetOptionName(4) ?? (object)DBNull.Value },
                new SqlParameter("@option5", SqlDbType.NVarChar) { Value = item.GetOptionName(5) ?? (object)DBNull.Value },

                new SqlParameter("@item_id", SqlDbType.Int) { Value = item.Id },
            };
            ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// Removes the item through the usp_allocationitem_delete stored procedure, which receives
        /// only its id, and closes the connection even when the call throws.
        /// </summary>
        public void AllocationItemDelete(AllocationItem item)
        {
            var connection = CreateOpenConnection();
            try
            {
                var sProc = new DbStoredProcedure(connection, _transaction);
                sProc.ExecSProc("usp_allocationitem_delete", item.Id);
            }
            finally
            {
                CloseConnection(connection);
            }

            // Audit
            if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.AllocationAuditEnabled, defValue: true))
            {
                // This audit entry is written only after the procedure returned without an
                // exception, and only when the AllocationAuditEnabled setting allows it, with true
                // passed as its default. The part shows as '-' when the item has no TemplatePart
                // or no description.
                Audit.AddAuditableEvent(Audit.AuditAction.allocationdeleted, "", "", $"ALLOCATION SETUP - Item Heading '{item.Heading}' / Part '{item.TemplatePart?.PartNameDescription ?? "-"}' DELETED");
            }
        }

        public AllocationItem AllocationItemGet(int id)
        {
            // The LEFT JOIN adds the template part's ipart_id, NULL when the item has none; null
            // is returned when no item has the id.
            var sql = @"SELECT ai.*, isp.ipart_id 
						   FROM [dbo].[iallocationitem] ai
						   LEFT JOIN ichassistemplatepart isp ON isp.ichassistemplatepart_id = ai.ichassistemplatepart_id
						   WHERE ai.iallocationitem_id = @id;";
            var parameters = new[] { new SqlParameter("@id", SqlDbType.Int) { Value = id } };
            var dt = PopulateTable(sql, parameters);
            if (dt.Rows.Count != 0)
            {
                return AllocationItem.FromData(dt.Rows[0]);
            }
            return null;
        }
    }
}
