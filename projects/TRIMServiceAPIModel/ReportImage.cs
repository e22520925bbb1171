/*
 * Describes a ServiceStack GET request for one image of a report, with the two path segments bound
 * to the Id and ImageId properties.
 */
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    #region Report operations

    /// <summary>
    /// Both route placeholders must be filled, and each is marked required.
    /// </summary>
    [Route("/Report/{Id}/Images/{ImageId}", "GET")]
    [Api(Description = "Print a Report for a selection of Main Object types.")]
    public class ReportImage
    {
        [ApiMember(Name="Id", Description = "Uri or name of the report.", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET")]
        public string Id { get; set; }

        [ApiMember(Name="ImageId", Description = "Uri or name of the report image.", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET")]
        public string ImageId { get; set; }
    }
    #endregion
}
