/*
 * Keeps the four octet strings typed into a manual IP dialog and, when either command runs, joins
 * them into a dotted address in the public IPAddress field. The dialog is then closed through a
 * callback that the view assigns. Both commands are enabled only while every box parses as an int,
 * so the join step sees only numeric text. Octet ranges are never enforced by the command path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MainInst.ViewModel
{
    /// <summary>
    /// Holds the four octet boxes of the manual IP dialog and builds the dotted address from them.
    /// </summary>
    public class SearchIPAddressViewModel
    {
        #region Property
        private string iPAddress1;
        private string iPAddress2;
        private string iPAddress3;
        private string iPAddress4;
        /// <summary>
        /// Holds the result written by SetIPAddress and stays null until a command has run.
        /// </summary>
        public string IPAddress;

        public string IPAddress1
        {
            get
            {
                return iPAddress1;
            }
            set
            {
                iPAddress1 = value;
            }
        }

        public string IPAddress2
        {
            get
            {
                return iPAddress2;
            }
            set
            {
                iPAddress2 = value;
            }
        }

        public string IPAddress3
        {
            get
            {
                return iPAddress3;
            }
            set
            {
                iPAddress3 = value;
            }
        }

        public string IPAddress4
        {
            get
            {
                return iPAddress4;
            }
            set
            {
                iPAddress4 = value;
            }
        }
        #endregion

        #region Command
        private Command.DelegateCommand ipSearchCommand;
        public Command.DelegateCommand IPSearchCommand
        {
            get
            {
                // Both commands share the same action and the same can-execute rule.
                return ipSearchCommand ?? (ipSearchCommand = new Command.DelegateCommand(
                    () =>
                    {
                        SetIPAddress();
                    },
                    () =>
                    {
                        return IPSearchCommandCanExec;
                    }));
            }
        }

        private Command.DelegateCommand searchCommand;
        public Command.DelegateCommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command.DelegateCommand(
                    () =>
                    {
                        SetIPAddress();
                    },
                    () =>
                    {
                        return IPSearchCommandCanExec;
                    }));
            }
        }
        #endregion

        #region Method
        private Func<bool?> ipSearchDialog;
        public Func<bool?> IPSearchDialog
        {
            get
            {
                return ipSearchDialog;
            }
            set
            {
                ipSearchDialog = value;
            }
        }

        private Action ipSearchDialogClose;
        /// <summary>
        /// Assigned from outside. SetIPAddress invokes it without a null check, so it must be set
        /// before either command executes.
        /// </summary>
        public Action IPSearchDialogClose
        {
            get
            {
                return ipSearchDialogClose;
            }
            set
            {
                ipSearchDialogClose = value;
            }
        }

        private bool IPAddressCheck()
        {
            bool returnValue = true;
            List<string> ipAddressList = new List<string>();
            ipAddressList.Add("0.0.0.0");
            ipAddressList.Add("255.255.255.255");
            // int.Parse drops leading zeros, e.g. "010" becomes 10. Text that is not numeric
            // throws FormatException.
            string ipAddress = string.Format("{0}.{1}.{2}.{3}", int.Parse(IPAddress1), int.Parse(IPAddress2), int.Parse(IPAddress3), int.Parse(IPAddress4));
            if (ipAddressList.Contains(ipAddress))
            {
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Only checks that all four boxes are filled with whole numbers. It does not check ranges.
        /// </summary>
        private bool IPSearchCommandCanExec
        {
            get
            {
                int octet;
                // True when any box is empty or fails to parse, so the getter negates it. For
                // example, "192", "168", "1", "x" fails on the fourth box and disables both
                // commands. int.TryParse also accepts surrounding spaces and a sign, so " 5" and
                // "-5" count as filled.
                bool returnValue = string.IsNullOrEmpty(IPAddress1) || string.IsNullOrEmpty(IPAddress2)
                                 || string.IsNullOrEmpty(IPAddress3) || string.IsNullOrEmpty(IPAddress4)
                                 || !int.TryParse(IPAddress1, out octet) || !int.TryParse(IPAddress2, out octet)
                                 || !int.TryParse(IPAddress3, out octet) || !int.TryParse(IPAddress4, out octet);
                return !returnValue;
            }
        }

        private void SetIPAddress()
        {
            // Each octet is normalised through int.Parse, so "192", "168", "001", "10" gives
            // 192.168.1.10. These are the same strings that IPSearchCommandCanExec checks with
            // int.TryParse.
            IPAddress = string.Format("{0}.{1}.{2}.{3}", int.Parse(IPAddress1), int.Parse(IPAddress2), int.Parse(IPAddress3), int.Parse(IPAddress4));
            // IPAddress is assigned before this call, so the value is already in place when the
            // dialog closes.
            IPSearchDialogClose.Invoke();
        }
        #endregion
    }
}
