/*
 * Two collections that register a lock with WPF binding, so views bound to them can stay in sync
 * when the collections change on threads other than the UI thread.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Windows.Data;
using Elravo.Common.Descriptor.Application;
using Elravo.UI.Grpc.PB;

namespace Elravo.Notifier.Wpf.ViewModel.DataCollection;

internal class DeviceInfoList : ObservableCollection<DeviceContextContainer>
{
	private object _lockObject = new object();

	public DeviceInfoList()
	{
		// WPF takes this lock while it reads the collection. Code that changes the collection off
		// the UI thread should hold the same lock.
		BindingOperations.EnableCollectionSynchronization(this, _lockObject);
	}
}
internal class StatusCollection : ConcurrentDictionary<DeviceContextContainer, DeviceStatusResult>
{
	private object _lockObject = new object();

	public StatusCollection()
	{
		BindingOperations.EnableCollectionSynchronization(this, _lockObject);
	}
}
