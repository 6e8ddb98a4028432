/*
 * Answers locale questions for the UI. The current region comes from an IGeoInfoService resolved
 * through RDI, and the languages come from the current culture and UI culture. The area checks
 * compare a region string with Region constants, ignoring case. IsInchNotationArea and
 * IsEuropeanArea look up the current region on each call. IsEastAsia instead tests whatever region
 * the caller passes.
 */
using System;
using System.Collections.Generic;
using Elravo.Libraries.Common.Util;
using Elravo.Common.DI;
using Elravo.UI.Core.ValueObjects;
using System.Globalization;

namespace Elravo.UI.Core.Services
{
	public class LocalizeService : ILocalizeService
	{
		public string GetCurrentRegion()
		{
			// The service is resolved again on every call, so each area check asks it afresh
			// instead of using a cached value.
			var service = RDI.Resolve<IGeoInfoService>();
			return service.GetGeoInfoISO2();
		}

		public string GetCurrentLanguage()
		{
			return CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
		}

		public string GetCurrentUILanguage()
		{
			return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
		}

		public bool IsEastAsia(string region)
		{
			// Any other value, including null, falls through to false.
			if (String.Equals(region, Region.Japan, StringComparison.OrdinalIgnoreCase)
				|| String.Equals(region, Region.China, StringComparison.OrdinalIgnoreCase)
				|| String.Equals(region, Region.Taiwan, StringComparison.OrdinalIgnoreCase)
				|| String.Equals(region, Region.Korea, StringComparison.OrdinalIgnoreCase))
			{
				return true;
			}
			return false;
		}

		public bool IsInchNotationArea()
		{
			var region = GetCurrentRegion();
			// Only the US and Canada count. Any other region, including null, gives false.
			return (String.Equals(region, Region.US, StringComparison.OrdinalIgnoreCase)
					 || String.Equals(region, Region.Canada, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Regions treated as European by IsEuropeanArea. A region counts only if its constant is
		/// listed here.
		/// </summary>
		readonly List<string> europeanRegions = new List<string>
		{
			Region.Austria,
			Region.Belgium,
			Region.Bulgaria,
			Region.Croatia,
			Region.Cyprus,
			Region.Czech,
			Region.Denmark,
			Region.Estonia,
			Region.Finland,
			Region.France,
			Region.Germany,
			Region.Greece,
			Region.Hungary,
			Region.Ireland,
			Region.Italy,
			Region.Latvia,
			Region.Lithuania,
			Region.Luxembourg,
			Region.Malta,
			Region.Netherlands,
			Region.Poland,
			Region.Portugal,
			Region.Romania,
			Region.Slovakia,
			Region.Slovenia,
			Region.Spain,
			Region.Sweden,
			Region.Albania,
			Region.Andorra,
			Region.Armenia,
			Region.Belarus,
			Region.Azerbaijan,
			Region.Bosnia,
			Region.Georgia,
			Region.Kazakhstan,
			Region.Iceland,
			Region.Liechtenstein,
			Region.NorthMacedonia,
			Region.Moldova,
			Region.Monaco,
			Region.Montenegro,
			Region.Norway,
			Region.Russia,
			Region.SanMarino,
			Region.Serbia,
			Region.Switzerland,
			Region.Turkey,
			Region.Ukraine,
			Region.UK,
			Region.VaticanCity,
		};

		public bool IsEuropeanArea()
		{
			var region = GetCurrentRegion();

            // This is a linear scan with an ordinal case-insensitive match. A null region never
            // matches.
            return europeanRegions.Exists(r => String.Equals(region, r, StringComparison.OrdinalIgnoreCase));
		}
	}
}
