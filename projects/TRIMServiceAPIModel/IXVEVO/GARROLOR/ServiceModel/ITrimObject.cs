/*
 * What every service object exposes: its type, Uri and Fields, whether an injector is set, and a
 * setter for one.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    public interface ITrimObject
    {
        BaseObjectTypes TrimType { get; }
        long Uri { get; }
        FieldDictionary Fields { get; }
        bool HasInjector { get; }
        void SetPropertyInjector(IPropertyInjector propertyInjector);
    }
}
