using System;
using System.IO;
using System.Xml.Serialization;

namespace CALDARIO.LifeCheck
{
	/// <summary>
	/// Settings of the LifeCheck Integrator Service, written by the desktop's service form and read by the
	/// service. Kept as a plain XML file beside the program (the service and the desktop program are
	/// installed in one folder). It lives in the data layer, which both of them reference.
	/// </summary>
	public class LifeCheckServiceConfiguration
	{
		public const string ConfigurationFileName = "LifeCheckIntegratorService.xml";

		[XmlIgnore]
		public string Filename { get; set; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationFileName);

		// The account the service runs under
		public bool UseSystemAccount { get; set; } = true;
		public string Username { get; set; } = "";
		public string Password { get; set; } = "";

		// Part imports
		public string ImportFolder { get; set; } = "";
		public int ImportLocationId { get; set; }
		public int ImportFrequencyMinutes { get; set; } = 10;
		public bool CreateNewParts { get; set; } = true;
		public bool UpdateExistingParts { get; set; } = true;
		public string DistanceUnits { get; set; } = "km";
		public string EmailLogs { get; set; } = "";

		// Offline reports
		public string ReportsFolder { get; set; } = "";
		public int ReportFrequencyMinutes { get; set; } = 60;

		// Database connection; the password is encrypted with SimpleAES
		public string ServerName { get; set; } = "";
		public string ServerDatabase { get; set; } = "";
		public bool ServerTrustedConnection { get; set; }
		public string ServerUsername { get; set; } = "";
		public string ServerPassword { get; set; } = "";

		/// <summary>
		/// Reads the file into this object. Returns "" when loaded, else the reason it could not be.
		/// </summary>
		public string Load()
		{
			if (!File.Exists(Filename))
				return "the file does not exist";

			try
			{
				LifeCheckServiceConfiguration loaded;
				using (var reader = File.OpenText(Filename))
					loaded = (LifeCheckServiceConfiguration)new XmlSerializer(typeof(LifeCheckServiceConfiguration)).Deserialize(reader);

				foreach (var property in typeof(LifeCheckServiceConfiguration).GetProperties())
				{
					if (property.Name != nameof(Filename))
						property.SetValue(this, property.GetValue(loaded));
				}
			}
			catch (Exception ex)
			{
				return (ex.InnerException ?? ex).Message;
			}
			return "";
		}

		public void Save()
		{
			using (var writer = File.CreateText(Filename))
				new XmlSerializer(typeof(LifeCheckServiceConfiguration)).Serialize(writer, this);
		}
	}
}
