/*
 * Holds one arbitrary object in a bindable Data dependency property, with null as its default. As
 * a Freezable it can sit in a resource dictionary and be bound there, and CreateInstanceCore
 * supplies the fresh instance that Freezable copying needs.
 */
using System.Windows;

namespace Autodesk.BIMContent.Inventor.Dialog
{
    public class BindingProxy : Freezable
    {
        #region Overrides of Freezable

        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxy();
        }

        #endregion

        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxy), new UIPropertyMetadata(null));

        public object Data
        {
            get => GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }
    }
}
