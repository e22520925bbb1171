/*
 * Carries one aspect's id, title, description and properties; uploads match Id and read
 * Properties.
 */
namespace AlfrescoPlugin.Alfresco
{
    class AspectInfo
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public PropertyInfo[] Properties { get; set; }
    }
}
