/*
 * Lists, adds, edits, finds and deletes documents attached to an owner, which is given by a type
 * and a parent id. It also rewrites stored file paths when a folder moves. Additions and
 * description edits are followed by a detached action for the document. The folder rewrite applies
 * the same replacement to document file names and to part catalog names.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace CALDARIO.LifeCheck.Database
{
    public partial class DatabaseDataAccess
    {
        // Access to document related data
        public DocumentList DocumentEnumerate(Document.OWNER owner, int ownerId)
        {
            // The LEFT JOIN keeps documents with no matching department; their department columns
            // then come back null.
            string cmdText = "SELECT idocument.* ,idepartment.*" +
                " FROM idocument" +
                " LEFT JOIN idepartment ON(idocument.idepartment_id = idepartment.idepartment_id)" +
                " WHERE idocument_type = @type AND idocument_parent_id = @parentid";

            SqlParameter[] paramArray =
            {
                new SqlParameter("@type", SqlDbType.Int) { Value = (int)owner },
                new SqlParameter("@parentid", SqlDbType.Int) { Value = ownerId }
            };

            var list = DocumentList.FromTable(PopulateTable(cmdText, paramArray));
            return list;
        }

        public int DocumentAdd(Document document)
        {
            string cmdText = "INSERT INTO [dbo].[idocument]" +
                " ([idocument_date], [idocument_description], [idocument_filename], [idepartment_id]" +
                    ", [user_id], [idocument_type], [idocument_parent_id]) " +
                " VALUES (@document_date, @document_description, @document_filename, @department_id" +
                    ", @user_id, @document_type, @document_parent_id)";

            // Description and file name go through PrepareSqlStringParameter with their column
            // sizes; the user id is the only nullable value.
            SqlParameter[] paramArray = {
                        new SqlParameter("@document_date", SqlDbType.DateTime) { Value = document.Date },
						new SqlParameter("@document_description", SqlDbType.NVarChar, 512) { Value = PrepareSqlStringParameter(document.Description, 512) },
						new SqlParameter("@document_filename", SqlDbType.NVarChar, 255) { Value = PrepareSqlStringParameter(document.FileName, 255) },
						new SqlParameter("@department_id", SqlDbType.Int) { Value = document.DepartmentId },
						new SqlParameter("@user_id", SqlDbType.Int) { Value = DbIntOrNull(document.UserId), IsNullable = true },
						new SqlParameter("@document_type", SqlDbType.Int) { Value = (int)document.Type },
						new SqlParameter("@document_parent_id", SqlDbType.Int) { Value = document.ParentId }
					};

            int documentId = AddRecord(cmdText, paramArray);
            RecordDetachedAction(DetachedUpdate.TABLE.document, documentId, DetachedUpdate.ACTION.add);

            return documentId;
        }

        public void DocumentUpdate(Document document)
        {
            SqlConnection conn = CreateOpenConnection();

            try
            {
                // Only the description is sent to the procedure. The detached modify action below
                // is recorded even when a SqlException was caught and HandleSqlError returned.
                SqlParameter[] paramArray =
                {
					new SqlParameter("@id", SqlDbType.Int) { Value = document.Id },
					new SqlParameter("@Description", SqlDbType.NVarChar, 510) { Value = document.Description }
				};
                SqlCommand updateCommand = new SqlCommand("[usp_document_update]", conn, _transaction);

                updateCommand.CommandType = CommandType.StoredProcedure;
                updateCommand.Parameters.AddRange(paramArray);
                updateCommand.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                HandleSqlError(ex);
            }
            finally
            {
                CloseConnection(conn);
            }

            RecordDetachedAction(DetachedUpdate.TABLE.document, document.Id, DetachedUpdate.ACTION.modify);
        }

        public Document DocumentFind(int id)
        {
            Document document = null;
            var documentRow = TableItemGetDetails("idocument", id);

            if (documentRow.Rows.Count > 0)
            {
                // Unlike the other lookups here, the document is built with its DataRow
                // constructor; null means no row.
                document = new Document(documentRow.Rows[0]);
            }

            return document;
        }

        public void DocumentDelete(Document document)
        {
            TableItemDelete("idocument", document.Id);
        }

        // This function will do an update to all the places a document file name is currently stored
        // This is really only designed to deal with folder changes, not file changes!
        public void DocumentUpdateReferences(string oldFolder, string newFolder)
        {
            // The LIKE pattern limits the update to names that begin with oldFolder, but REPLACE
            // swaps every occurrence inside those names. Moving Docs\A to Docs\B turns
            // Docs\A\x.pdf into Docs\B\x.pdf. Characters such as % or _ in oldFolder act as LIKE
            // wildcards.
            var cmdText = @"UPDATE idocument SET idocument_filename = REPLACE(idocument_filename, @oldFolder, @newFolder) 
							WHERE idocument_filename LIKE @folderPattern;";

            SqlParameter[] paramArray =
            {
                        new SqlParameter("@oldFolder", SqlDbType.NVarChar, -1) { Value = (oldFolder == null ? DBNull.Value : (object)oldFolder)},
                        new SqlParameter("@newFolder", SqlDbType.NVarChar, -1) { Value = (newFolder == null ? DBNull.Value : (object)newFolder)},
                        new SqlParameter("@folderPattern", SqlDbType.NVarChar, -1) { Value = oldFolder + "%" }
            };

            ExecuteNonQuery(cmdText, paramArray);

            cmdText = @"UPDATE ipart SET [ipart_catalogname] = REPLACE([ipart_catalogname], @oldFolder, @newFolder) 
						WHERE [ipart_catalogname] LIKE @folderPattern;";

            // Fresh parameter copies are used because an ADO.NET SqlParameter already held in one
            // command's parameter collection cannot be added to another.
            ExecuteNonQuery(cmdText, CloneSqlParameters(paramArray));
        }
    }
}
