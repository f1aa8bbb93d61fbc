using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Renci.SshNet;
using CALDARIO.Common;

namespace CALDARIO.LifeCheck
{
	public class UiilSubmission
	{
		public static string UIIL_REVISION = "Revision";
		public static string UIIL_DRAFT = "Draft";

		public int Id {get; set;}
		public string UiilType {get; set;}
		public DateTime CreatedDate {get; set;}
		public string CreatedBy {get; set;}
		public string Revision {get; set;}
		public string EventName { get; set; }
		public string FileName {get; set;}
		public string SheetName {get; set;}
		public string SessionName { get; set; }
		public DateTime SubmittedDate {get; set;}
		public string SubmittedBy {get; set;}
		public bool IsDraft {get {return UiilType == UIIL_DRAFT;}}
		public bool IsRevision {get {return UiilType == UIIL_REVISION;}}

		public UiilSubmission()
		{
			CreatedDate = DateTime.Now;
			CreatedBy = "";
			Revision = "";
			SubmittedDate = DateTime.MinValue;
			SubmittedBy = "";
			EventName = "";
			SessionName = "";
			FileName = "";
		}

		public UiilSubmission(UiilSubmission uiilSubmission) 
		{
			this.Id = uiilSubmission.Id;
			this.UiilType = uiilSubmission.UiilType;
			this.CreatedBy = uiilSubmission.CreatedBy;
			this.CreatedDate = uiilSubmission.CreatedDate;
			this.Revision = uiilSubmission.Revision;
			this.FileName = uiilSubmission.FileName;
			this.SheetName = uiilSubmission.SheetName;
			this.EventName = uiilSubmission.EventName;
			this.SessionName = uiilSubmission.SessionName;
			this.SubmittedDate = uiilSubmission.SubmittedDate;
			this.SubmittedBy = uiilSubmission.SubmittedBy;
		}

		/// <summary>
		/// This will add or update the UIIL submission depending on whether it's already there
		/// </summary>
		public void Add()
		{
			if (this.Id != 0)
			{
				this.Update();
				return;
			}

			this.Id = new LifeCheckDataAccess().UiilSubmissionAdd(this);
		}

		/// <summary>
		/// This will update the UIIL submission to the database
		/// </summary>
		public void Update()
		{
			if (this.Id == 0)
			{
				this.Add();
				return;
			}
			new LifeCheckDataAccess().UiilSubmissionUpdate(this);
		}

		/// <summary>
		/// Used when viewing the UIIL before submitting
		/// </summary>
		public void View()
		{
			Process.Start(FileName);
		}
		/// <summary>
		/// Will return a populated UIIL submission class from an identifier, will return null if invalid
		/// </summary>
		/// <param name="id">The UIIL submission ID</param>
		/// <returns>A valid UiilSubmission or null if invalid</returns>
		public static UiilSubmission Get(int id)
		{
			return new LifeCheckDataAccess().UiilSubmissionGet(id);
		}

		/// <summary>
		/// This will take the row from the returned table and extract the UIIL submission values to a class
		/// </summary>
		/// <param name="dataRow">The ADO.NET data row to extract from</param>
		/// <returns>A valid UiilSubmission</returns>
		public static UiilSubmission FromData(DataRow dataRow)
		{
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
				SubmittedBy = Utility.GetDataColumnValueAsString(dataRow, "submitted_by"),
			};
		}

		/// <summary>
		/// Test the FTP/SFTP connection.
		/// </summary>
		public string Test()
		{
			// FTP or SFTP depending on the setting
			if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Connection, "SFTP") == "FTP")
			{
				return TestFtp();
			}
			else
			{
				return SubmitSftp(true);
			}
		}

		/// <summary>
		/// Submit the UIIL file to the FTP/SFTP server.  The worksheet is named 
		/// to indicate it has been submitted, and further updates to upload the file
		/// are not permitted.  A revision upload can occur.
		/// </summary>
		public string Submit()
		{
			string result;

			// FTP or SFTP depending on the setting
			if (GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Connection, "SFTP") == "FTP")
			{
				result = SubmitFtp();
			}
			else
			{
				result = SubmitSftp(false);
			}

			// An empty string means success, and only then are the submitted date and user saved.
			if (result == "")
			{
				this.SubmittedDate = DateTime.Now;
				this.SubmittedBy = GlobalSettings.Instance.LoggedInUser.Name;
				this.Update();

				// Only Revision submissions lock the sheet after upload. A lock failure is shown
				// to the user but still returns success, because the submission was already
				// recorded.
				if (this.UiilType == "Revision")
				{
					LockSheet();
				}
			}
			return result;
		}

		/// <summary>
		/// Used to lock the worksheet after it has been uploaded.  Rename the worksheet and lock the worksheet
		/// using Infragistics libraries.
		/// </summary>
		private void LockSheet()
		{
			try
			{
				Workbook workbook = Workbook.Load(FileName);
				Worksheet sheet = workbook.Worksheets[SheetName];
				// The renamed sheet name is not saved back to SheetName, so later calls that look
				// the sheet up by SheetName will not find it.
				sheet.Name = sheet.Name + " (Submitted)";
				sheet.Protect(true);
				workbook.Save(FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to lock the submitted worksheet.  The error was " + ex.Message, "Lock Failed");
			}
		}

		/// <summary>
		/// This will test or submit the UIIL via an SFTP (if enabled in the settings).  If test mode
		/// then the file upload does not occur and only the connection is tested.
		/// </summary>
		/// <param name="testMode">If true, no file upload will occur, otherwise normal submission processing will go ahead.</param>
		/// <returns>String containing an error message if any, or blank if no errors</returns>
		private string SubmitSftp(bool testMode)
		{
			string siteAddress = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SiteAddress, "");
			string username = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, "");
			string password = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Password, "");
			// The SFTP password setting is stored encrypted and decrypted with SimpleAES, but the
			// FTP paths use the stored value as it is.
			string decryptedPassword = new SimpleAES().DecryptString(password);
			string remoteFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_RemoteFolder, "");
			// The port is read but not passed to SftpClient, so the SFTP connection uses the
			// client's own default port.
			int sitePort = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SitePort, 21);

			try
			{
				using (SftpClient client = new SftpClient(siteAddress, username, decryptedPassword))
				{
					int attemptCount = 0;
					do
					{
						try
						{
							client.Connect();
						}
						catch (Renci.SshNet.Common.SshConnectionException)
						{
							attemptCount++;
						}
					} while (attemptCount < 5 && !client.IsConnected);

					// Change directory first
					if (remoteFolder != "")
					{
						client.ChangeDirectory(remoteFolder);
					}

					if (!testMode)
					{
						// Only the file name part is used remotely, inside remoteFolder when one
						// is set.
						using (var fileStream = new FileStream(FileName, FileMode.Open))
						{
							client.UploadFile(fileStream, Path.GetFileName(FileName));
						}
					}
					client.Disconnect();
				}
			}
			catch (Exception e)
			{
				return e.Message;
			}

			return string.Empty;
		}

		/// <summary>
		/// This will submit the UIIL via FTP
		/// </summary>
		/// <returns>String containing an error message if any, or blank if no errors</returns>
		private string SubmitFtp()
		{
			int sitePort = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SitePort, 21);
			string site = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SiteAddress, "") + ":" + sitePort.ToString();
			string username = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, "");
			string password = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Password, "");
			string remoteFolder = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_RemoteFolder, "");

			if (remoteFolder != "")
			{
				// This builds the remote path as folder/filename with exactly one separating
				// slash, and the leading slash is trimmed when the URL is formed.
				if (!remoteFolder.EndsWith("/")) remoteFolder += "/";
				remoteFolder += Path.GetFileName(FileName);
			}
			else
			{
				remoteFolder = Path.GetFileName(FileName);
			}
			
			try
			{
				using (WebClient client = new WebClient())
				{
					client.Credentials = new NetworkCredential(username, password);
					// Here site is address:port with no scheme, so WebClient has to parse it as an
					// ftp URI for the upload to succeed.
					client.UploadFile(site + "/" + remoteFolder.TrimStart('/'), "STOR", FileName);
				}
			}
			catch (Exception e)
			{
				return e.Message;
			}

			return string.Empty;
		}

		/// <summary>
		/// This will test the site for FTP (not SFTP, differs from the above as it does not require a
		/// remote file list, instead it is checking the connection only.
		/// </summary>
		/// <returns></returns>
		public string TestFtp()
		{
			int sitePort = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SitePort, 21);
			string site = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_SiteAddress, "") + ":" + sitePort.ToString();
			string username = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Username, "");
			string password = GlobalSettings.Instance.LifeCheckSettings.GetSetting(LifeCheckSettings.LifeCheckSetting.UIIL_FTP_Password, "");
			
			WebClient ftp = new WebClient();
			ftp.Credentials = new NetworkCredential(username, password);
			
			try
			{
				// The listing data is discarded, since only a successful download proves the
				// connection and login work. Only WebException is turned into a message; anything
				// else propagates.
				byte[] fileData = ftp.DownloadData(site);
			}
			catch (WebException e)
			{
				return e.Message;
			}
			finally
			{
				ftp.Dispose();
			}

			return string.Empty;
		}

		public void Delete()
		{
			Workbook workbook = null;
			try
			{
				workbook = Workbook.Load(FileName);
				Worksheet worksheet = workbook.Worksheets[SheetName];
				// A missing sheet is skipped, so the workbook is only saved when something was
				// removed.
				if (worksheet != null)
				{
					workbook.Worksheets.Remove(worksheet);
					workbook.Save(FileName);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to delete the UIIL Draft worksheet '" + SheetName + "' in file '"+ FileName + "'.  The error was " + ex.Message, "Sheet Delete Failed");
			}

			// The database record is deleted even when removing the worksheet failed or the sheet
			// was not found.
			new LifeCheckDataAccess().UiilSubmissionDelete(this);
		}
	}
}
