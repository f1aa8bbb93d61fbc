/*
 * Exposes one shared resource customizer, created when the class is first initialized.
 */
using Infragistics.Shared;

internal class ResourceCustomizerLocator
{
	static internal readonly ResourceCustomizer Customizer = new ResourceCustomizer();
}
