/*
 * Pairs a product name with its license files; when an index is given, the name is prefixed with
 * that index plus one and a period.
 */
using System.Collections.Generic;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.DisplayObjects
{
	public class LicenseDisplayObject
	{
		public string ProductName { get; private set; }

		public IEnumerable<IFile> LicenseFiles { get; private set; }

		public LicenseDisplayObject(string productName, IEnumerable<IFile> licenseFiles, int? index = null)
		{
			if (index == null)
			{
				this.ProductName = productName;
			}
			else
			{
				// The index is zero-based: index 0 with name "Core" gives "1. Core", and index 4
				// gives "5. Core".
				this.ProductName = string.Format("{0}. {1}", index + 1, productName);
			}
			this.LicenseFiles = licenseFiles;
		}
	}
}
