/*
 * Models one UIIL submission record: a worksheet in an Excel file, saved through
 * LifeCheckDataProvider and sent to a remote site. Add and Update choose between insert and update
 * by Id, so a new object with Id 0 gets its key from the insert. Test and Submit read the
 * UIIL_FTP_Connection setting and use FTP only when it is exactly "FTP", otherwise SFTP; the send
 * methods report failure as a returned message, empty on success. Submit records the submitter
 * only after a successful send, and for revisions then protects the sheet in the file. Delete
 * removes the worksheet and then the record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Renci.SshNet;
using CALDARIO.Common;
using Utility = CALDARIO.Common.Utility;

namespace CALDARIO.LifeCheck
{
    public class UiilSubmission
    {
        /// <summary>
        /// UiilType is compared against these two values by IsDraft, IsRevision and Submit.
        /// </summary>
        public static string UIIL_REVISION = "Revision";
        public static string UIIL_DRAFT = "Draft";
     

        #region Properties

        public int Id { get; set; }
        public string UiilType { get; set; }
        public DateTime CreatedDate { get; set; }
        public string CreatedBy { get; set; }
        public string Revision { get; set; }
        public string EventName { get; set; }
        public string FileName { get; set; }
        public string SheetName { get; set; }
        public string SessionName { get; set; }
        public DateTime SubmittedDate { get; set; }
        public string SubmittedBy { get; set; }

        /// <summary>
        /// A default-constructed object leaves UiilType null, so IsDraft and IsRevision are both
        /// false until a type is set.
        /// </summary>
        public bool IsDraft => UiilType == UIIL_DRAFT;
        public bool IsRevision => UiilType == UIIL_REVISION;

        #endregion

        #region CTORs

        public UiilSubmission()
        {
            // Strings start empty rather than null, except UiilType and SheetName, which this
            // constructor leaves unset.
            CreatedDate = DateTime.Now;
            CreatedBy = "";
            Revision = "";
            // SubmittedDate stays at DateTime.MinValue until a successful Submit sets it.
            SubmittedDate = DateTime.MinValue;
            SubmittedBy = "";
            EventName = "";
            SessionName = "";
            FileName = "";
        }

        public UiilSubmission(UiilSubmission uiilSubmission)
        {
            // Every property is copied, Id included, so saving the copy with Update writes over
            // the same record rather than inserting a new one.
            Id = uiilSubmission.Id;
            UiilType = uiilSubmission.UiilType;
            CreatedBy = uiilSubmission.CreatedBy;
            CreatedDate = uiilSubmission.CreatedDate;
            Revision = uiilSubmission.Revision;
            FileName = uiilSubmission.FileName;
            SheetName = uiilSubmission.SheetName;
            EventName = uiilSubmission.EventName;
            SessionName = uiilSubmission.SessionName;
            SubmittedDate = uiilSubmission.SubmittedDate;
            SubmittedBy = uiilSubmission.SubmittedBy;
        }

        #endregion

        public void Add()
        {
            // A non-zero Id means the record already exists, so Add hands off to Update; since the
            // two methods defer to each other on Id, callers may use either and only one provider
            // call is made.
            if (Id != 0)
            {
                Update();
                return;
            }
            var dataProvider = new LifeCheckDataProvider();
            // The provider's return value becomes the key, which sends later Add or Update calls
            // down the update path.
            Id = dataProvider.UiilSubmissionAdd(this);
        }

        public void Update()
        {
            // Id 0 means the record was never inserted, so Update defers to Add.
            if (Id == 0)
            {
                Add();
                return;
            }
            var dataProvider = new LifeCheckDataProvider();
            dataProvider.UiilSubmissionUpdate(this);
        }

        public void View()
        {
            // Opens the file with whatever application the shell associates with it; a missing
            // association is reported, not thrown.
            FileHelpers.OpenFile(FileName);
        }

        /// <summary>
        /// Retrieve a UiilSubmission from the database.
        /// </summary>
        /// <param name="id">The primary key value.</param>
        /// <returns>A UiilSubmission for the specified key.</returns>
        public static UiilSubmission Get(int id)
        {
           var dataProvider = new LifeCheckDataProvider();
           return dataProvider.UiilSubmissionGet(id);
        }

        /// <summary>
        /// Create a UiilSubmission from a datatable dataRow.
        /// </summary>
        /// <param name="dataRow">The dataTable row.</param>
        /// <returns>A UiilSubmission object.</returns>
        public static UiilSubmission FromData(DataRow dataRow)
        {
            // A row whose uiil_id reads as 0 gives an object that a later Update would insert as a
            // new record.
            return new UiilSubmission
            {
                Id = Utility.GetDataColumnValueAsInt(dataRow, "uiil_id", 0),
                UiilType = Utility.GetDataColumnValueAsString(dataRow, "uiil_type"),
                CreatedDate = Utility.GetDataColumnValueAsDate(dataRow, "created_date"),
                CreatedBy = Utility.GetDataColumnValueAsString(dataRow, "created_by"),
                Revision = Utility.GetDataColumnValueAsString(dataRow, "revision"),
                FileName = Utility.GetDataColumnValueAsString(dataRow, "file_name"),
                SheetName = Utility.GetDataColumnValueAsString(dataRow, "sheet_name"),
                EventName = Utility.GetDataColumnValueAsString(dataRow, "event_name"),
                SessionName = Utility.GetDataColumnValueAsString(dataRow, "session_name"),
                SubmittedDate = Utility.GetDataColumnValueAsDate(dataRow, "submitted_date"),
                SubmittedBy = Utility.GetDataColumnValueAsString(dataRow, "submitted_by")
            };
        }

        public string Test()
        {
            // Only the exact value "FTP" selects the FTP test; any other value, including the
            // "SFTP" default, goes to SFTP.
            var uiilConnection = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Connection, "SFTP");

            if (uiilConnection == "FTP")
            {
                return TestFtp();
            }

            // In test mode SubmitSftp connects and changes to the remote folder but uploads
            // nothing, so this checks the login and the folder.
            return SubmitSftp(true);
        }

        public string Submit()
        {
            // Holds the send result: empty on success, otherwise the error message returned to the
            // caller.
            string status;

            var uiilConnection = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Connection, "SFTP");

            if (uiilConnection == "FTP")
            {
                status = SubmitFtp();
            }
            else
            {
                status = SubmitSftp(false);
            }
            

            // On failure nothing is recorded in the database and the submission stays unsent.
            if (status == "")
            {
                // Update the dB with the submission info.
                SubmittedDate = DateTime.Now;
                // The submitter is the logged-in user at the time of sending; Update then saves
                // both fields, inserting the record if it has no Id yet.
                SubmittedBy = GlobalSettings.Instance.LoggedInUser.Name;
                Update();

                // Only revisions get their sheet locked, and only after the database update, so a
                // lock failure still leaves the submission recorded as sent.
                if( UiilType == UIIL_REVISION )
                {
                    LockSheet();
                }
            }

            return status;
        }

        private void LockSheet()
        {
            try
            {
                // Loads the whole workbook, renames the sheet named SheetName with a "
                // (Submitted)" suffix, protects it and saves over the same file.
                Workbook uiil = Workbook.Load( FileName );
                Worksheet uiilRevSheet = uiil.Worksheets[ SheetName ];
                uiilRevSheet.Name = uiilRevSheet.Name + " (Submitted)";
                uiilRevSheet.Protect(true);
                uiil.Save(FileName);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user rather than thrown, so Submit still returns its
                // empty success status.
                MessageBox.Show( "Failed to lock the submitted worksheet.  The error was " + ex.Message, "Lock Failed" );
            }
        }

        /// <summary>
        /// Submit the file to the UIIL via SFTP.  Uses the SSH.NET NuGet package to provide SecureShell utilities.
        /// </summary>
        /// <param name="testMode">When true, the file won't be submitted.  The purpose is mainly to test the connection.</param>
        /// <returns>An empty string on success, or an error description on failure.</returns>
        private string SubmitSftp(bool testMode)
        {
            var address = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SiteAddress, "");
            var username = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, "");
            var password = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Password, "");
            // The password setting is decrypted with SimpleAES before the client is created.
            var simpleAes = new SimpleAES();
            var passwordDecrypt = simpleAes.DecryptString( password );
            var remoteFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_RemoteFolder, "");
            var port = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SitePort, 21);

            try
            {
                using (var sftp = new SftpClient(address, username, passwordDecrypt))
                {
                    // Counts failed attempts; Connect is retried only after an
                    // SshConnectionException, up to five failures, and the loop ends as soon as
                    // IsConnected is true. Any other exception from Connect leaves the loop at
                    // once and reaches the outer catch.
                    int retryConnectionCount = 0;
                    do
                    {
                        try
                        {
                            sftp.Connect();
                        }
                        catch (Renci.SshNet.Common.SshConnectionException)
                        {
                            ++retryConnectionCount;
                        }
                    } while (retryConnectionCount < 5 && !sftp.IsConnected);

                    // navigate to the remotefolder on the sftp site.
                    if (remoteFolder != "")
                    {
                        // With an empty folder setting the client stays in the directory it starts
                        // in after login.
                        sftp.ChangeDirectory(remoteFolder);
                    }

                    if (!testMode)
                    {
                        // The upload keeps the local file's name without its directory and writes
                        // it into the current remote directory; the stream is closed by the using
                        // block once the upload returns or throws.
                        using (var fileStream = new System.IO.FileStream(FileName, System.IO.FileMode.Open))
                        {
                            sftp.UploadFile(fileStream, System.IO.Path.GetFileName(FileName));
                        }
                    }

                    // Disconnect runs only when no step above threw; the using block disposes the
                    // client on every path.
                    sftp.Disconnect();
                }
            }
            catch (Exception ex)
            {
                // Any exception from connecting, changing folder or uploading becomes the returned
                // message instead of propagating.
                return ex.Message;
            }

            return string.Empty;
        }

        /// <summary>
        /// Submit the file to the UIIL via FTP.  Best to use SFTP, but this is here just in case.
        /// </summary>
        /// <returns>An empty string on success, or an error description on failure.</returns>
        private string SubmitFtp()
        {
            int port = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SitePort, 21);
            // The site is stored without its scheme (the UIIL settings refuse one), and the
            // password encrypted, as SubmitSftp reads them.
            string address = "ftp://" + GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                                 LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SiteAddress, "")
                             + ":" + port.ToString() + "/";
            var username = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, "");
            var password = new SimpleAES().DecryptString(GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Password, ""));
            var remoteFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_RemoteFolder, "");

            // Builds the remote path, adding a slash only when one is missing. For example, folder
            // "in" and FileName "C:\x\a.xlsx" give "ftp://site:21/in/a.xlsx".
            if( remoteFolder != "" )
            {
                if( !remoteFolder.EndsWith( "/" ) )
                {
                    remoteFolder += "/";
                }
                remoteFolder += System.IO.Path.GetFileName( FileName );
            }
            else
            {
                remoteFolder = System.IO.Path.GetFileName( FileName );
            }

            try
            {
                // The client sends the local file with the FTP upload method to the address plus
                // the path built above.
                using (WebClient client = new WebClient())
                {
                    client.Credentials = new NetworkCredential( username, password );
                    client.UploadFile( address + remoteFolder, WebRequestMethods.Ftp.UploadFile, FileName );
                }
            }
            catch (Exception ex)
            {
                // Any exception, not only WebException, becomes the returned message.
                return ex.Message;
            }

            return String.Empty;
        }

        /// <summary>
        /// Test the FTP connection settings by downloading from the site address.
        /// </summary>
        /// <returns>An empty string on success, or an error description on failure.</returns>
        public string TestFtp()
        {
            int port = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SitePort, 21);

            // The URL here is the site address and port with no folder and no scheme added, so no
            // file name is involved.
            string ftpFullAddress = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SiteAddress, "") + ":" + port.ToString();

            var username = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, "");
            var password = GlobalSettings.Instance.LifeCheckSettings.GetSetting(
                LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Password, "");

            // Get the object used to communicate with the server.
            WebClient request = new WebClient();
            request.Credentials = new NetworkCredential( username, password );

            try
            {
                // Success means the download returned without a WebException; the downloaded bytes
                // are discarded. Exceptions of other types are not caught here and reach the
                // caller.
                request.DownloadData( ftpFullAddress );
            }

            catch (WebException e) 
            {
                return e.Message;
            }
            finally
            {
                // The finally block disposes the client on both the success and the error path.
                request.Dispose();
            }
            return String.Empty;
        }

        public void Delete()
        {
            Workbook lifeCheckBook = null;
            // Delete the worksheet from the workbook
            try
            {
                lifeCheckBook = Workbook.Load( FileName );
                Worksheet uiilWorksheet = lifeCheckBook.Worksheets[ SheetName ];
                // When the lookup gives null, the file is neither changed nor saved.
                if( uiilWorksheet != null )
                {
                    lifeCheckBook.Worksheets.Remove( uiilWorksheet );
                    lifeCheckBook.Save( FileName );
                }
            }
            catch( Exception ex )
            {
                // The failure is reported but not thrown, so the database record below is still
                // deleted.
                MessageBox.Show( "Failed to delete the UIIL Draft worksheet '" + SheetName + "' in file '" +
                    FileName + "'.  The error was " + ex.Message, "Sheet Delete Failed" );
            }

            // Delete the submission
            LifeCheckDataProvider dataProvider = new LifeCheckDataProvider();
            // The record is removed whatever happened to the worksheet, including when the sheet
            // was not found.
            dataProvider.UiilSubmissionDelete( this );
        }
    }
}
