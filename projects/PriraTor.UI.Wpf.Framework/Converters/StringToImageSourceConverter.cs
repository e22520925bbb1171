/*
 * Loads an image file named by a bound path string into an image source. Anything that is not a
 * string, and any failure to open or decode the file, yields null, so the image shows nothing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace PriraTor.UI.Wpf.Framework.Converters
{
    [ValueConversion(typeof(string), typeof(System.Windows.Media.ImageSource))]
    public class StringToImageSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string? path = value as string;
            if (path is not null)
            {
                try
                {
                    // The stream is closed when the using block ends, so the bitmap must not
                    // depend on it afterwards.
                    using (FileStream file = File.OpenRead(path))
                    {
                        // OnLoad decodes the whole image before the stream is closed.
                        // IgnoreImageCache makes each conversion read the file again instead of
                        // reusing a cached image for the same source.
                        return BitmapFrame.Create(file
                                                , BitmapCreateOptions.IgnoreImageCache
                                                , BitmapCacheOption.OnLoad);
                    }
                }
                catch { }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
