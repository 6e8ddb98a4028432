/*
 * Filters the InformationCategory enum down to PrinterIconMenu and ScannerIconMenu, yielded lazily
 * in the order Enum.GetValues returns them.
 */
using System;
using System.Collections.Generic;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
	public class InformationCategoryService : IInformationCategoryService
	{

		public IEnumerable<InformationCategory> GetInformationCategoryList (){

			foreach (InformationCategory c in Enum.GetValues(typeof(InformationCategory))) {
				if (c == InformationCategory.PrinterIconMenu || c == InformationCategory.ScannerIconMenu) {
					yield return c;
				}
			}
		}
	}
}
