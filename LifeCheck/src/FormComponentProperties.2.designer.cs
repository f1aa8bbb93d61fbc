namespace CALDARIO.LifeCheck {
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinChart;
	using LifeCheck.LifeCheckDB;
	using CALDARIO.LifeCheck.Properties;
	
	public partial class FormComponentProperties : global::CALDARIO.Common.FormSizedShaded {

		public enum Tabs {
			General = 0,
			Checks = 1,
			Documents = 2,
			Notes = 3,
			History = 4,
			Calibrations = 5,
			Extensions = 6,
			FaultTrackings = 7
		}

	}

}
