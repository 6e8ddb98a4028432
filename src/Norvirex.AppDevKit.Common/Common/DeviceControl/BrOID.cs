// Device kit lower layer (written from the kit's calls): reads groups of SNMP objects from a device.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norvirex.Common.DeviceControl
{
    /// <summary>
    /// EvaluateOIDs sends the single objects of the list in batched GET requests and walks the
    /// table objects with GETNEXT. Each object then holds the SNMP result; IsEvaluated is true
    /// when the device answered for it, and GetValue is null when the device does not have it.
    /// The OID_* classes are the objects the kit reads; standard objects carry their MIB-II /
    /// Host / Printer MIB numbers, the device's own objects sit under VendorRoot.
    /// </summary>
    public partial class BrOID
    {
        /// <summary>
        /// Arc of the device's own objects (the IANA example enterprise number of RFC 5612).
        /// </summary>
        public const string VendorRoot = "1.3.6.1.4.1.32473.1";

        private const int MaxVarbindsPerRequest = 16;
        private const int MaxWalkEntries = 512;

        private readonly BrSnmpClient _client;
        private int _requestId = Environment.TickCount & 0x3FFFFFFF;

        public BrOID(BrSnmpClient client)
        {
            _client = client;
        }

        public void EvaluateOIDs(List<MIBQueryObject> queryObjects, int timeout, int retry)
        {
            var singles = queryObjects.Where(q => q != null && !q.IsTable).ToList();
            for (int start = 0; start < singles.Count; start += MaxVarbindsPerRequest)
            {
                EvaluateSingles(singles.Skip(start).Take(MaxVarbindsPerRequest).ToList(), timeout, retry);
            }
            foreach (var table in queryObjects.Where(q => q != null && q.IsTable))
            {
                EvaluateTable(table, timeout, retry);
            }
        }

        private void EvaluateSingles(List<MIBQueryObject> batch, int timeout, int retry)
        {
            while (batch.Count > 0)
            {
                var request = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.Get, ++_requestId, 1, BrSnmpPacket.GetCommunity);
                var owners = new List<MIBQueryObject>();
                foreach (var query in batch)
                {
                    foreach (var mib in query.RequestMibs)
                    {
                        request.AddVarbind(mib, new BrAsn1Null());
                        owners.Add(query);
                    }
                }
                var result = _client.Request(request, timeout, retry);
                if (result.State == BrSnmpResult.SnmpState.NoSuchName && result.Varbinds.Count > 0)
                {
                    // An SNMPv1 agent refuses the whole request for one unknown object: that object
                    // is answered as absent and the rest are asked again.
                    var index = result.ErrorIndex - 1;
                    var missing = index >= 0 && index < owners.Count ? owners[index] : batch[0];
                    missing.Evaluate(result, new List<KeyValuePair<BrMIB, BrAsn1Object>>());
                    batch.Remove(missing);
                    continue;
                }
                foreach (var query in batch)
                {
                    var values = result.State == BrSnmpResult.SnmpState.Success
                        ? result.Varbinds.Where(v => query.RequestMibs.Contains(v.Key)).ToList()
                        : new List<KeyValuePair<BrMIB, BrAsn1Object>>();
                    query.Evaluate(result, values);
                }
                return;
            }
        }

        private void EvaluateTable(MIBQueryObject table, int timeout, int retry)
        {
            var values = new List<KeyValuePair<BrMIB, BrAsn1Object>>();
            var current = table.Mib;
            BrSnmpResult last = null;
            for (int i = 0; i < MaxWalkEntries; i++)
            {
                var request = new BrSnmpRequest(BrAsn1ProtocolDataUnit.Function.GetNext, ++_requestId, 1, BrSnmpPacket.GetCommunity);
                request.AddVarbind(current, new BrAsn1Null());
                last = _client.Request(request, timeout, retry);
                if (last.State != BrSnmpResult.SnmpState.Success || last.Varbinds.Count == 0) break;
                var next = last.Varbinds[0];
                if (!next.Key.IsUnder(table.Mib) || (next.Value is BrAsn1Null end && end.IsException)) break;
                values.Add(next);
                current = next.Key;
            }
            // Running past the end of the table (noSuchName from a v1 agent) still means the device answered.
            if (last != null && last.State == BrSnmpResult.SnmpState.NoSuchName) last = new BrSnmpResult(BrSnmpResult.SnmpState.Success);
            table.Evaluate(last ?? new BrSnmpResult(BrSnmpResult.SnmpState.NetworkError), values);
        }

        /// <summary>
        /// One object (or table) to read.
        /// </summary>
        public abstract class MIBQueryObject
        {
            private BrSnmpResult _result;

            protected MIBQueryObject(string oid)
            {
                Mib = new BrMIB(oid);
            }

            public BrMIB Mib { get; }

            internal virtual bool IsTable => false;

            internal virtual IEnumerable<BrMIB> RequestMibs
            {
                get { yield return Mib; }
            }

            /// <summary>
            /// True when the device answered for this object, with or without a value.
            /// </summary>
            public bool IsEvaluated()
            {
                return _result != null && (_result.State == BrSnmpResult.SnmpState.Success || _result.State == BrSnmpResult.SnmpState.NoSuchName);
            }

            /// <summary>
            /// The result of the request that carried this object; null before EvaluateOIDs.
            /// </summary>
            public BrSnmpResult GetSnmpResult()
            {
                return _result;
            }

            internal void Evaluate(BrSnmpResult result, IList<KeyValuePair<BrMIB, BrAsn1Object>> values)
            {
                _result = result;
                var present = values.Where(v => !(v.Value is BrAsn1Null)).ToList();
                if (IsEvaluated()) SetValues(present);
            }

            protected abstract void SetValues(IList<KeyValuePair<BrMIB, BrAsn1Object>> values);

            protected static int? ToInt(BrAsn1Object value)
            {
                switch (value)
                {
                    case BrAsn1Integer integer: return (int)integer.Value;
                    case BrAsn1OctetString text when int.TryParse(text.ToString(), out var parsed): return parsed;
                    default: return null;
                }
            }

            protected static string ToText(BrAsn1Object value)
            {
                switch (value)
                {
                    case BrAsn1OctetString text: return text.ToString().TrimEnd('\0');
                    case null: return null;
                    default: return value.ToString();
                }
            }

            protected static byte[] ToBytes(BrAsn1Object value)
            {
                return (value as BrAsn1OctetString)?.Value;
            }
        }

        /// <summary>
        /// One object with one value.
        /// </summary>
        public abstract class SingleMIBQueryObject<T> : MIBQueryObject
        {
            private T _value;

            protected SingleMIBQueryObject(string oid) : base(oid) { }

            public T GetValue()
            {
                return _value;
            }

            protected override void SetValues(IList<KeyValuePair<BrMIB, BrAsn1Object>> values)
            {
                _value = values.Count > 0 ? Convert(values[0].Value) : default(T);
            }

            protected abstract T Convert(BrAsn1Object value);
        }

        public class IntegerMIBQueryObject : SingleMIBQueryObject<int?>
        {
            public IntegerMIBQueryObject(string oid) : base(oid) { }

            protected override int? Convert(BrAsn1Object value) => ToInt(value);
        }

        /// <summary>
        /// A flag: 1 is true, any other number false.
        /// </summary>
        public class BooleanMIBQueryObject : SingleMIBQueryObject<bool?>
        {
            public BooleanMIBQueryObject(string oid) : base(oid) { }

            protected override bool? Convert(BrAsn1Object value)
            {
                var number = ToInt(value);
                return number.HasValue ? number.Value == 1 : (bool?)null;
            }
        }

        public class StringMIBQueryObject : SingleMIBQueryObject<string>
        {
            public StringMIBQueryObject(string oid) : base(oid) { }

            protected override string Convert(BrAsn1Object value) => ToText(value);
        }

        public class BytesMIBQueryObject : SingleMIBQueryObject<byte[]>
        {
            public BytesMIBQueryObject(string oid) : base(oid) { }

            protected override byte[] Convert(BrAsn1Object value) => ToBytes(value);
        }

        /// <summary>
        /// A list the device holds as one text value, items separated by commas.
        /// </summary>
        public abstract class ListMIBQueryObject<T> : SingleMIBQueryObject<List<T>>
        {
            protected ListMIBQueryObject(string oid) : base(oid) { }

            protected override List<T> Convert(BrAsn1Object value)
            {
                var text = ToText(value);
                if (string.IsNullOrEmpty(text)) return null;
                return text.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).Select(ConvertItem).ToList();
            }

            protected abstract T ConvertItem(string item);
        }

        /// <summary>
        /// A table column: every row below Mib, in the order of the rows.
        /// </summary>
        public class ArraysMIBQueryObject<T> : MIBQueryObject
        {
            private List<T> _values;

            public ArraysMIBQueryObject(string oid) : base(oid) { }

            internal override bool IsTable => true;

            public List<T> GetValue()
            {
                return _values;
            }

            protected override void SetValues(IList<KeyValuePair<BrMIB, BrAsn1Object>> values)
            {
                _values = values.Select(v => ConvertItem(v.Value)).ToList();
            }

            protected virtual T ConvertItem(BrAsn1Object value)
            {
                object converted;
                if (typeof(T) == typeof(int)) converted = ToInt(value) ?? 0;
                else if (typeof(T) == typeof(string)) converted = ToText(value);
                else converted = ToBytes(value);
                return (T)converted;
            }
        }
    }
}
