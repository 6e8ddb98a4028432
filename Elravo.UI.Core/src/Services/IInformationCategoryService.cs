/*
 * Supplies the list of available InformationCategory values.
 */
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
	public interface IInformationCategoryService
	{
		IEnumerable<InformationCategory> GetInformationCategoryList();
	}
}
