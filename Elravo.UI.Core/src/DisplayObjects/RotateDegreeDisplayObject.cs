/*
 * Pairs a rotation degree with its localized display name.
 */
namespace Elravo.UI.Core.DisplayObjects
{
	using MvvmCross.Platform;
	using static Elravo.Common.Descriptor.Element.ScanAdvancedOption.Types;
	using Elravo.UI.Core.Services;

	public class RotateDegreeDisplayObject
	{
		public RotateDegree RotateDegree { get; }

		/// <summary>
		/// The name service is resolved from the container on every read, so it must be registered
		/// first.
		/// </summary>
		public string DisplayName => Mvx.Resolve<IDisplayNameService>().Get(this.RotateDegree);

		public RotateDegreeDisplayObject(RotateDegree degree)
		{
			this.RotateDegree = degree;
		}
	}
}
