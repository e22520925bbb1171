namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// The views a search form offers and how each is searched; Views null allows every view.
    /// </summary>
    public class SearchFormProfile
    {
        public SearchFormProfile()
        {
        }

        public SearchFormProfile(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public ViewSearchSettings[] Views { get; set; }
    }
}
