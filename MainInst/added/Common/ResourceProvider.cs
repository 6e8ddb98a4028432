// The wizard's display strings by key, in the chosen language; written from its callers. App.xaml holds the one instance
// ("ResourceProvider"); bindings read it with the path "[KEY]". No .resx is tracked, so a key with no text shows the key.
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace MainInst.Common
{
    class ResourceProvider : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The language folder the licence file is read from (the culture name given to ChangeCulture).
        /// </summary>
        public string displayLangName = CultureInfo.CurrentUICulture.Name;

        private static ResourceProvider dataProvider;

        /// <summary>
        /// The application's instance, the source of the step labels' bindings.
        /// </summary>
        public static ResourceProvider DataProvider
        {
            get
            {
                return dataProvider ?? (dataProvider = System.Windows.Application.Current.Resources["ResourceProvider"] as ResourceProvider);
            }
        }

        public string this[string key]
        {
            get
            {
                try
                {
                    return Properties.Resources.ResourceManager.GetString(key, Properties.Resources.Culture) ?? key;
                }
                catch (MissingManifestResourceException)
                {
                    return key;
                }
            }
        }

        public ResourceProvider GetResource()
        {
            return this;
        }

        /// <summary>
        /// Switches the strings to the language named (e.g. "en-US"); an unknown name keeps the current one.
        /// </summary>
        public void ChangeCulture(string cultureName)
        {
            try
            {
                Properties.Resources.Culture = CultureInfo.GetCultureInfo(cultureName);
                displayLangName = cultureName;
            }
            catch (CultureNotFoundException)
            {
            }
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs("Item[]"));
            }
        }
    }
}
