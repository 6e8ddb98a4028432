/*
 * Adds SharePoint upload and page opening to the sign-in, sign-out and token members of the Graph
 * wrapper base. Upload returns its result together with an ID string and reports progress as a
 * pair of numbers.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Libraries.Common.Email;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Elravo.Libraries.Common.Cloud
{
    public interface ISharePointOnlineServiceWrapper : IMicrosoftGraphsServiceWrapperBase
    {
        Task<(ResultBase, String ID)> Upload(String sharepointurl, List<String> filePathList, CancellationToken cancellationToken, IProgress<(Int64, Int32)> progress, Boolean overwrite, FileNameRule fileNameRule);
        Boolean OpenPage(String url);
    }
}
