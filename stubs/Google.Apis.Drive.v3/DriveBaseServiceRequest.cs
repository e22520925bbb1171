// Stand-in for Google.Apis.Drive.v3's DriveBaseServiceRequest: a Drive request with the "fields" parameter.
using Google.Apis.Discovery;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;

namespace Google.Apis.Drive.v3
{
    public abstract class DriveBaseServiceRequest<TResponse> : ClientServiceRequest<TResponse>
    {
        protected DriveBaseServiceRequest(IClientService service) : base(service)
        {
        }

        [RequestParameter("fields", RequestParameterType.Query)]
        public virtual string Fields { get; set; }

        /// <summary>
        /// Registers only fields; the library also registers alt, key, quotaUser and more.
        /// </summary>
        protected override void InitParameters()
        {
            base.InitParameters();
            RequestParameters.Add("fields", new Parameter { Name = "fields", IsRequired = false, ParameterType = "query" });
        }
    }
}
