namespace System.Runtime.CompilerServices
{
	using global::System;
	using global::System.Diagnostics;
	using global::System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// Nullable reference attribute.
	/// </summary>
	[AttributeUsage(
		AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue |
		AttributeTargets.GenericParameter | AttributeTargets.Event,
		AllowMultiple = false,
		Inherited = false)]
	[Conditional("CODE_ANALYSIS_EMBEDDED_ATTRIBUTE")]
	[CompilerGenerated]
	[ExcludeFromCodeCoverage]
	internal sealed class NullableAttribute : Attribute
	{
		/// <summary>
		/// The nullability flags.
		/// </summary>
		public readonly byte[] NullableFlags;

		/// <summary>
		/// Creates a new <see cref="NullableAttribute"/> instance with a specific flag.
		/// </summary>
		/// <param name="flag">The flags.</param>
		public NullableAttribute(byte flag)
		{
			// A single flag is stored as a one-element array so readers always see an array.
			NullableFlags = new[] { flag };
		}

		/// <summary>
		/// Creates a new <see cref="NullableAttribute"/> instance with a bunch of flags.
		/// </summary>
		/// <param name="flags">The flags.</param>
		public NullableAttribute(byte[] flags)
		{
			// The array passed in is stored as is, without a copy.
			NullableFlags = flags;
		}
	}
}
