/*
 * Removes every occurrence of a fixed company name and its trailing space from a model name.
 */
namespace Elravo.UI.Core.Util
{
    public class CompanyUtil
    {
        public static string RemoveCompanyNameIfNeeded(string modelName)
        {
            return modelName.Replace("Contoso ", string.Empty);
        }
    }
}
