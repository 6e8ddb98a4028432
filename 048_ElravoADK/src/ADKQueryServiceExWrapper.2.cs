/*
 * Wraps a query service: CreateServiceAsync creates it and stores both it and the culture,
 * SupportParams and QueryDeviceInformationXmlAsync read the stored service, and Dispose releases
 * it once.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Query2.LibraryInterface;
using Norvirex.AppDevKit.Query2.LibraryInterface.Real;
using Elravo.Common.Base;

namespace Elravo.ADK
{
	public class ADKQueryServiceExWrapper : DisposableBase, IADKQueryServiceExWrapper
	{
		private CultureInfo culture = CultureInfo.CurrentUICulture;

		private IQueryServiceEx queryServiceEx = null;

		public List<QueryParam> SupportParams
		{
			get
			{
				// Before a service exists, only Basic is reported as supported.
				return queryServiceEx?.SupportParams ?? new List<QueryParam> {QueryParam.Basic};
			}
		}

		public  async Task<QueryState> CreateServiceAsync(DeviceInfo deviceInfo, CultureInfo culture = null,
														  CancellationToken? token = null,
														  TimeSpan? connectionTimeout = null)
		{
			// The field is overwritten even with null, and the returned service is stored whatever
			// its result state.
			this.culture = culture;
			QueryServiceExResult<IQueryServiceEx> ret = await QueryServiceEx.CreateServiceAsync(deviceInfo, culture, token);
			queryServiceEx = ret.Value;
			return ret.Result;
		}

        ///<inheritdoc />
		public  async Task<QueryServiceExResult<string>> QueryDeviceInformationXmlAsync(QueryParam target, CancellationToken? token = null)
		{
			 var result = await queryServiceEx.QueryDeviceInformationXmlAsync( target, token ).ConfigureAwait(false);
			 return result;
		}

		private bool disposed = false;

		protected override void Dispose(bool disposing)
		{
			if (disposed)
			{
				return;
			}

			if (disposing &&  queryServiceEx!=null)
            {
	            queryServiceEx.Dispose();
            }
			disposed = true;
		}

		public string GetOfflineStatusXml()
		{
			// Uses the culture from the last CreateServiceAsync call, or the CurrentUICulture
			// captured at construction if none has run.
			return QueryServiceEx.GetOfflineStatusXml(culture);
		}
	}
}
