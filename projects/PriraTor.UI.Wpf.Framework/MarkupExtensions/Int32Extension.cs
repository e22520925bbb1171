/*
 * Lets XAML supply a real int, rather than a string, where an object-typed value such as a
 * converter parameter is needed.
 */
using System;
using System.Windows.Markup;

namespace PriraTor.UI.Wpf.Framework.MarkupExtensions
{
    public sealed class Int32Extension : MarkupExtension
    {
        public Int32Extension(int Value) => this.Value = Value;

        public int Value { get; set; }

        public override object ProvideValue(IServiceProvider service_provider) => Value;
    }
}
