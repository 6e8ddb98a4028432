/*
 * Maps duplex constraint types between the descriptor's DuplexConstraintType and the kit's
 * PrintConstraint.DuplexConstraintType with one static six-entry table. Each Convert overload
 * passes that table to GenericConverter, using a keyed lookup one way and a value lookup the
 * other.
 */
using Elravo.Common.Descriptor.Element;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal class DuplexConstraintConverter
    {
        #region Private fields

        /// <summary>
        /// The names are the same on both sides, so the fully qualified kit type is used to tell
        /// them apart.
        /// </summary>
        private static readonly Dictionary<DuplexConstraintType, Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType> convertTable =
                            new Dictionary<DuplexConstraintType, Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType>()
        {
                { DuplexConstraintType.Default, Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType.Default },
                { DuplexConstraintType.Edge, Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType.Edge },
                { DuplexConstraintType.Off, Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType.Off },
                { DuplexConstraintType.PC_PRINT, Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType.PCPrint },
                { DuplexConstraintType.BORDERLESS_PC_PRINT, Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType.BorderlessPCPrint },
                { DuplexConstraintType.COPY_PRINT, Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType.CopyPrint }
         };

        #endregion Private fields
        #region Public method

        /// <summary>
        /// The parameter is written fully qualified because both enums share the simple name. The
        /// upper-case descriptor names become the kit's Pascal-case ones, e.g. PC_PRINT gives
        /// PCPrint and BORDERLESS_PC_PRINT gives BorderlessPCPrint.
        /// </summary>
        public static Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType Convert(Elravo.Common.Descriptor.Element.DuplexConstraintType duplexConstraint)
        {
            return GenericConverter.Convert(convertTable, duplexConstraint);
        }

        /// <summary>
        /// Kit to descriptor: the value is matched among the table's values, so CopyPrint comes
        /// back as COPY_PRINT and Default as Default. Exceptions from the lookup are not caught
        /// here.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.DuplexConstraintType Convert(Norvirex.AppDevKit.Print.PrintConstraint.DuplexConstraintType duplexConstraint)
        {
            return GenericConverter.Convert(convertTable, duplexConstraint);
        }

        #endregion Public method
    }
}
