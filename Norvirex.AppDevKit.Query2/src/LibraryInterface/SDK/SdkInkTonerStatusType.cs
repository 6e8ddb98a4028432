namespace Norvirex.AppDevKit.Query2.LibraryInterface.SDK
{
	/// <summary>
	/// Status of used ink or toner
	/// </summary>
	public enum SdkInkTonerStatusType
	{
		#region SdkInkTonerStatusType
		/// <summary>
		/// Normal
		/// </summary>
		Ready = 1,

		/// <summary>
		/// Near emplty
		/// </summary>
		NearEmpty = 2,

		/// <summary>
		/// Empty
		/// </summary>
		Empty = 3,

		/// <summary>
		/// No cartridge
		/// </summary>
		NoCartridge = 4,

		/// <summary>
		/// Error
		/// </summary>
		CartridgeError = 7,

		/// <summary>
		/// Unknown
		/// </summary>
		Unknown = -1,
		#endregion SdkInkTonerStatusType
	}
}
