/*
 * Reads the bid value from the local machine registry; storing writes nothing and only returns its
 * argument.
 */
using Microsoft.Win32;
using Elravo.UI.Core.Services;
namespace Elravo.UI.Wpf.Services
{
    public class BIDHandlerService : IBIDHandlerService
    {
        const string regPath = @"Software\SDS";
        const string key = "bid";

        public string Restore()
        {
            using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(regPath))
            {
                // A missing subkey or a missing value gives an empty string.
                return (string)reg?.GetValue(key) ?? string.Empty;
            }
        }

        public string Store(string bid)
        {
            return bid;
        }

    }
}
