// Stands in for DotCMIS's SessionParameter and BindingType (not served): the names of the session's settings.
namespace DotCMIS
{
    public static class SessionParameter
    {
        public const string User = "org.apache.chemistry.dotcmis.user";
        public const string Password = "org.apache.chemistry.dotcmis.password";
        public const string BindingType = "org.apache.chemistry.dotcmis.binding.spi.type";
        public const string AtomPubUrl = "org.apache.chemistry.dotcmis.binding.atompub.url";
        public const string RepositoryId = "org.apache.chemistry.dotcmis.session.repository.id";
    }

    public static class BindingType
    {
        public const string AtomPub = "atompub";
    }
}
