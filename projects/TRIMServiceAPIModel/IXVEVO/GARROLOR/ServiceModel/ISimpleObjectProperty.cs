namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>A property wrapper that can give its plain value.</summary>
    public interface ISimpleObjectProperty
    {
        object AsObject();
    }
}
