/*
 * Defines the request and body for one configuration entry keyed by ConfigKey. GET reads an
 * AppConfig, with the key given either in the path or as a query value. POST sends an AppConfig
 * carrying ConfigKey and ConfigData, and an AppConfig is returned.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
	[Route("/AppConfig", "GET")]
    [Route("/AppConfig/{ConfigKey}", "GET")]
    public class AppConfigRequest : IReturn<AppConfig>
    {
        [DataMember(Name = "AppConfigRequestConfigKey")]
        [ApiMember(Name = "AppConfigRequestConfigKey", DataType = "string", IsRequired = true, ParameterType = "query")]
        public string ConfigKey { get; set; }
    }

	[Route("/AppConfig", "POST")]
    [DataContract]
    public class AppConfig : IReturn<AppConfig>
    {
        /// <summary>
        /// Because the class carries DataContract, only members marked DataMember are serialized,
        /// and they go under the names given here.
        /// </summary>
        [DataMember(Name = "AppConfigConfigKey")]
        [ApiMember(Name = "AppConfigConfigKey", DataType = "string", IsRequired = true)]
        public string ConfigKey { get; set; }


        [DataMember(Name = "AppConfigConfigData")]
        [ApiMember(Name = "AppConfigConfigData", DataType = "string", IsRequired = false)]
        public string ConfigData { get; set; }
    }
}
