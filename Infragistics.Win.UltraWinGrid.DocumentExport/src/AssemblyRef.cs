/*
 * Holds compile-time string constants naming this assembly, its product and description, its build
 * configuration, its resource base key and a fully qualified reference to a design assembly.
 */
using System;
using System.Reflection;

internal class AssemblyRef
{
	// resource base key name
	public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.DocumentExport.strings";

	private const string AssemblyPrefix	= "Infragistics";
	/// <summary>
	/// Joining two constants keeps the result a compile-time constant, so it can still be used in
	/// attribute arguments.
	/// </summary>
	public  const string Design		= AssemblyPrefix + ".Win.v20.1.Design, Version=20.1.20201.42, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	internal const string AssemblyName = "Infragistics.Win.UltraWinGrid.DocumentExport.v20.1";
	internal const string AssemblyProduct = "Infragistics.Win.UltraWinGrid.DocumentExport";
	internal	 const string AssemblyDescriptionBase	= "Infragistics UltraWinGrid Document Export class library";

	internal const string Configuration = "Release";

	internal const string ProductTitleSuffix = "";
}
