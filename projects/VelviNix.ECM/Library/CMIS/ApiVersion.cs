namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// The CMIS version a session speaks (the AtomPub binding of CMIS 1.1, whose content append the documents use).
    /// </summary>
    internal class ApiVersion
    {
        public ApiVersion(string cmis_version)
        {
            CmisVersion = cmis_version;
        }

        public string CmisVersion { get; }
    }
}
