/*
 * Turns a converter's open check and print-permission check on a document file into one
 * DocumentError value. The open check runs first, and print permission is asked for only when
 * opening succeeds. Any code not matched below, including null, becomes CONTENT.
 */
using System.Threading.Tasks;

using Elravo.Common.Error;
using Elravo.Libraries.Common.Converter;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;

namespace Elravo.UI.Mac.Services;

public class DocumentCheckService
{
    public async Task<DocumentError> CheckDocumentPermission(DocumentConverter converter, IFile documentFile, LocalOrServer convertWay = LocalOrServer.LOCALONLY)
    {
        ElravoCoreErrorCode? rc = await converter.CanOpen(documentFile.Path, convertWay);
        if (rc is ElravoCoreErrorCode.ELRAVO_CIF_SUCCESS)
        {
            ElravoCoreErrorCode? printPermitButWarning = await converter.IsPrintPermitted(documentFile.Path, convertWay);
            // Success maps to None and a DRM warning maps to WARN_DRM. Any other print-check
            // result falls through to CONTENT.
            return printPermitButWarning is ElravoCoreErrorCode.ELRAVO_CIF_SUCCESS ? DocumentError.None :
                printPermitButWarning is ElravoCoreErrorCode.ELRAVO_CIF_DOCUMENT_WARN_DRM ? DocumentError.WARN_DRM : DocumentError.CONTENT;
        }
        else if (rc is ElravoCoreErrorCode.ELRAVO_CIF_DOCUMENT_ERR_INVALID_CERTIFICATE)
        {
            return DocumentError.CERTIFICATE;
        }
        else if (rc is ElravoCoreErrorCode.ELRAVO_CIF_DOCUMENT_ERR_DATE_CERTIFICATE)
        {
            return DocumentError.CERTIFICATE_DATE;
        }
        return DocumentError.CONTENT;
    }
}
