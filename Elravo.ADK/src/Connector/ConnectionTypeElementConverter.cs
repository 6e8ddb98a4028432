/*
 * Translates connection types between the descriptor's ConnectionType and the kit's
 * ConnectionType. It uses one static five-entry table, and both Convert overloads hand that table
 * to GenericConverter, one matching by key and the other by value.
 */
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Error;
using System;
using System.Collections.Generic;

namespace Elravo.ADK.Connector
{
    internal class ConnectionTypeElementConverter
    {
        #region Private fields

        /// <summary>
        /// Each descriptor value pairs with the kit value of the same name, e.g. Usb with Usb. A
        /// duplicate key makes the initializer throw, which leaves the class unusable. Each value
        /// must also appear only once, so the reverse overload has a single answer.
        /// </summary>
        private static readonly Dictionary<ConnectionType, Norvirex.AppDevKit.Common.ConnectionType> convertTable =
            new Dictionary<ConnectionType, Norvirex.AppDevKit.Common.ConnectionType>()
            {
                { ConnectionType.Network , Norvirex.AppDevKit.Common.ConnectionType.Network},
                { ConnectionType.Usb, Norvirex.AppDevKit.Common.ConnectionType.Usb},
                { ConnectionType.Mfp, Norvirex.AppDevKit.Common.ConnectionType.Mfp},
                { ConnectionType.Remote, Norvirex.AppDevKit.Common.ConnectionType.Remote},
                { ConnectionType.Msp, Norvirex.AppDevKit.Common.ConnectionType.Msp},
            };

        #endregion Private fields
        #region Public method

        /// <summary>
        /// Rodemに用意されている接続タイプとADKとの接続処理にて使用されている接続タイプを変換する
        /// </summary>
        /// <param name="type">Rodem用に用意されている接続タイプ</param>
        /// <returns>ADK用接続タイプ情報</returns>
        public static Norvirex.AppDevKit.Common.ConnectionType Convert(ConnectionType type)
        {
            // Only this direction is wrapped. Any exception from the lookup becomes a
            // ElravoCoreException carrying PrinterConnectErr, so callers see a connection failure
            // and not a raw lookup error.
            try
            {
                return GenericConverter.Convert(convertTable, type);
            }
            catch (Exception f)
            {
                // The caught exception is passed in as the inner exception, so the cause of the
                // failed lookup stays available to whoever catches this one.
                throw new ElravoCoreException(
                    f,
                    ElravoCoreErrorCode.PrinterConnectErr,
                    "ConnectionType is not Found",
                    "C:\\workspace\\r-a_w_Elravo17.0.10_develop\\Modules\\elravo-core\\ADK\\Elravo.ADK.Shared\\Connector\\ElementsConverter.cs",
                    "Convert",
                    552);
            }
        }

        /// <summary>
        /// Kit to descriptor: the kit value is matched among the table's values, e.g. kit Remote
        /// gives descriptor Remote. Any exception from GenericConverter reaches the caller
        /// unwrapped.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.ConnectionType Convert(Norvirex.AppDevKit.Common.ConnectionType type)
        {
            return GenericConverter.Convert(convertTable, type);
        }

        #endregion Public method
    }
}
