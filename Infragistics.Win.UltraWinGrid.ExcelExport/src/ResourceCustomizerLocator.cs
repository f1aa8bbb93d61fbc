/*
 * Exposes one shared ResourceCustomizer, created once during static initialization.
 */
namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	using Infragistics.Shared;

	internal class ResourceCustomizerLocator
	{		
		internal static readonly ResourceCustomizer	Customizer = new ResourceCustomizer();
	}
}
