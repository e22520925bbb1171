namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>Supplies property values on demand to an object whose properties were not sent.</summary>
    public interface IPropertyInjector
    {
        T GetPropertyValue<T>(string propertyName) where T : class;
        T GetPropertyValue<T>(PropertyIds propertyId) where T : class;
        T? GetPropertyValueByVal<T>(string propertyName) where T : struct;
        IPropertyInjector MakeChildInjector(ITrimObject child, ITrimObject parent);
        /// <summary>Adds the named field to the object's Fields and returns its key, or null.</summary>
        string AddField(string fieldName);
    }
}
