/*
 * Wraps any object so a metadata leaf accepts it as data.
 */
namespace ImageGear.Internal
{
    internal class MetadataObjectWrapper
    {
        public object Value;

        public MetadataObjectWrapper(object value)
        {
            this.Value = value;
        }
    }
}
