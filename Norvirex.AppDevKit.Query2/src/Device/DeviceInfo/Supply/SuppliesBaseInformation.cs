/*
 * Identifies one supply by its category, detailed type, model number and measuring method, and is
 * serialized as a data contract so it can travel inside DeviceInformation and the supply status
 * classes.
 */
using System.Runtime.Serialization;

namespace Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply
{
    [DataContract]
    public class SuppliesBaseInformation
    {
        /// <summary>
        /// サプライ品が何かを表す
        /// </summary>
        [DataMember]
        public SuppliesType Type { get; set; }

        /// <summary>
        /// サプライ品の詳細タイプを示す
        /// </summary>
        [DataMember]
        public SuppliesDetailedType DetailedType { get; set; }

        /// <summary>
        /// 記消耗品の型番
        /// </summary>
        [DataMember]
        public string SuppliesModelNumber { get; set; }

        /// <summary>
        /// 消耗品の計測方法
        /// </summary>
        [DataMember]
        public SuppliesMethodType Method { get; set; }

        /// <summary>
        /// The method defaults to Unknown and the model number to null, so callers such as
        /// ToSupplyBaseInformation can pass only the category and detailed type.
        /// </summary>
        public SuppliesBaseInformation(SuppliesType type, SuppliesDetailedType detailedType, SuppliesMethodType method = SuppliesMethodType.Unknown, string suppliesModelNumber = null)
        {
            Type = type;
            DetailedType = detailedType;
            SuppliesModelNumber = suppliesModelNumber;
            Method = method;
        }
    }
}
