using Foundation;

namespace Elravo.UI.Mac.Views.WorkflowHandling;

partial class SaveCloudActionPartsViewController
{
	void ReleaseDesignerOutlets()
	{
	}
}
