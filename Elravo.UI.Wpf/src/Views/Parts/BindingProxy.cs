using System.Windows;

namespace Elravo.UI.Wpf.Views.Parts
{
    //プロパティバインド用のFreezableクラス
    public class BindingProxy : Freezable
    {


        /// <summary>
        /// Freezable requires this override; the copy it returns must be the same type, so a
        /// BindingProxy clones to a BindingProxy.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        /// <summary>
        /// Holds any object so markup outside the visual tree can bind through this proxy; null by
        /// default.
        /// </summary>
        public object Data
        {
            get { return GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Data.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));
    }
}
