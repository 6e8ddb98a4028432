namespace Microsoft.CodeAnalysis
{
	using global::System;
	using global::System.Diagnostics;
	using global::System.Diagnostics.CodeAnalysis;
	using global::System.Runtime.CompilerServices;

	/// <summary>
	/// Indicates that the compiler can emit this type to assemblies.
	/// </summary>
	[AttributeUsage(
		AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate,
		AllowMultiple = false,
		Inherited = false)]
	[Conditional("CODE_ANALYSIS_EMBEDDED_ATTRIBUTE")]
	[CompilerGenerated]
	[ExcludeFromCodeCoverage]
	internal sealed class EmbeddedAttribute : Attribute
	{
		/// <summary>
		/// Creates a new instance of the <see cref="EmbeddedAttribute"/> type.
		/// </summary>
		public EmbeddedAttribute()
		{
		}
	}
}
