/*
 * Numbers error-code fields 1 to 4: platform, major, function, minor.
 */
namespace Elravo.Common.Error
{
    enum FieldCode
    {
        PLATFORMCODE_FIELD = 1,
        MAJORCODE_FIELD,
        FUNCTIONCODE_FIELD,
        MINORCODE_FIELD
    }
}
