using System;
using System.Globalization;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    /// <summary>
    /// 在 XAML 文件中声明新的 DataGrid 净荷，例如：
    /// <local:NewItemPlaceholderToNullConverter x:Key="NewItemPlaceholderToNullConvert" />
    /// 再在 DataGrid 标记中绑定它，如下所示
    // AllowsNewItems="{Binding Path=DataContext, RelativeSource={RelativeSource Self}, Converter={StaticResource NewItemPlaceholderToNullConvert}}"
    /// </summary>
    public class NewItemPlaceholderToNullConverter : IValueConverter
    {
        /// <summary>
        /// Values pass to the target unchanged; only the write-back is altered.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The DataGrid's blank new row is a placeholder object; mapping it to null keeps it
            // from being written into the bound source.
            if (value == CollectionView.NewItemPlaceholder)
                return null;
            else
                return value;
        }
    }
}
