/*
 * Wraps a separation type so a view can show its name from the display name service.
 */
namespace Elravo.UI.Core.DisplayObjects
{
	using MvvmCross.Platform;
	using Elravo.Common.Descriptor.Element;
	using Elravo.UI.Core.Services;

	public class SeparationTypeDisplayObject
	{
		private IDisplayNameService displayNameService;

		public SeparationType TypeID { get; }

		public string DisplayName => this.displayNameService.GetSeparationTypeName(TypeID);

		public SeparationTypeDisplayObject(SeparationType typeID)
		{
			// The service is resolved once here, so it must already be registered when this is
			// constructed.
			this.displayNameService = Mvx.Resolve<IDisplayNameService>();
			this.TypeID = typeID;
		}
	}
}
