/*
 * Wraps a System.Printing PrintDriver so callers read its name through an overridable member. The
 * implicit conversion turns a null driver into a null wrapper and wraps any other driver. A
 * derived instance built through the protected constructor has no driver, so Name throws
 * InvalidOperationException unless the derived class overrides it.
 */
using System;
using System.Printing;

namespace Norvirex.AppDevKit.Print
{
    internal class ADKPrintDriver
    {
        private PrintDriver _driver;
        
        #region implicit operator

        public static implicit operator ADKPrintDriver(PrintDriver driver)
        {
            if(driver != null)
            {
                return new ADKPrintDriver(driver);
            }
            return null;
        }

        #endregion

        private ADKPrintDriver(PrintDriver driver)
        {
            _driver = driver;
        }

        protected ADKPrintDriver()
        {
        }

        public virtual string Name
        {
            get
            {
                if(_driver == null)
                {
                    throw new InvalidOperationException();
                }
                return _driver.Name;
            }
        }
    }
}
