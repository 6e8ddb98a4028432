// Stands in for Xamarin.Mac's Security keychain: generic passwords kept in this process only (no system keychain).
using System;
using System.Collections.Generic;

namespace Security
{
    public enum SecStatusCode
    {
        Success = 0,
        DuplicateItem = -25299,
        ItemNotFound = -25300,
        Param = -50,
    }

    public enum SecKind
    {
        InternetPassword,
        GenericPassword,
        Certificate,
        Key,
        Identity,
    }

    public class SecRecord
    {
        public SecRecord(SecKind secKind) { Kind = secKind; }

        public SecKind Kind { get; }
        public string Service { get; set; }
        public string Account { get; set; }
        public string Label { get; set; }
    }

    public static class SecKeyChain
    {
        static readonly Dictionary<(string service, string account), byte[]> passwords = new Dictionary<(string, string), byte[]>();

        public static SecStatusCode AddGenericPassword(string serviceName, string accountName, byte[] password)
        {
            lock (passwords)
            {
                if (passwords.ContainsKey((serviceName, accountName))) return SecStatusCode.DuplicateItem;
                passwords[(serviceName, accountName)] = (byte[])password.Clone();
                return SecStatusCode.Success;
            }
        }

        public static SecStatusCode FindGenericPassword(string serviceName, string accountName, out byte[] password)
        {
            lock (passwords)
            {
                var found = passwords.TryGetValue((serviceName, accountName), out var stored);
                password = found ? (byte[])stored.Clone() : null;
                return found ? SecStatusCode.Success : SecStatusCode.ItemNotFound;
            }
        }

        public static SecStatusCode Remove(SecRecord record)
        {
            // Only generic passwords keyed by service and account are searched, and Label is
            // ignored, whereas the keychain matches a record of any kind on its set attributes.
            if (record.Kind != SecKind.GenericPassword) return SecStatusCode.ItemNotFound;
            lock (passwords)
            {
                return passwords.Remove((record.Service, record.Account)) ? SecStatusCode.Success : SecStatusCode.ItemNotFound;
            }
        }
    }
}
