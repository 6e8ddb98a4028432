/*
 * Show takes a title and message and returns without using either.
 */
using System;

namespace Elravo.Notifier.Wpf.Service
{
    class ShowToastService
    {
        public static void Show(String Title, String Message)
        {
        }
    }
}
