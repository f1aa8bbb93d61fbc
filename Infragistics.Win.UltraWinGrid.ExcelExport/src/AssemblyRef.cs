/*
 * Gathers compile-time string constants for assembly naming, product metadata and resource lookup,
 * several of them built by concatenating AssemblyPrefix.
 */
namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	using System;

	internal class AssemblyRef
	{			
		/// <summary>
		/// Base name of the string resources; unlike AssemblyName, it carries no version suffix.
		/// </summary>
		public const string BaseResourceName	= "Infragistics.Win.UltraWinGrid.ExcelExport.strings";

		internal const string AssemblyPrefix			= "Infragistics" ;
		internal const string DesignAssemblyPrefix		= "Infragistics" ;
		/// <summary>
		/// A fully qualified assembly name whose version, culture and public key token must all
		/// match the design assembly being referenced.
		/// </summary>
		public const string Design						= "Infragistics.Win.v20.1.Design, Version=20.1.20201.42, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb" ;
		/// <summary>
		/// Evaluates to "Infragistics.Win.UltraWinGrid.ExcelExport.v20.1", so changing the prefix also
		/// changes this name.
		/// </summary>
		internal const string AssemblyName				=	AssemblyPrefix + ".Win.UltraWinGrid.ExcelExport" + ".v20.1" ;

		internal const string AssemblyProduct			=	AssemblyPrefix + ".Win.UltraWinGrid.ExcelExport" ;
		internal const string AssemblyDescriptionBase	=	"Infragistics UltraWinGrid Excel Export class library" ;
		internal const string Configuration				=	"Release" ;
		internal const string ProductTitleSuffix		=	"" ;
	}
}
