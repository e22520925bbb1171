/*
 * An abstract route attribute that also supplies an action constraint. Subclasses provide the
 * header key and default version. The constructor builds a single VersionConstraint from these and
 * the route's version.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ActionConstraints;

namespace PriraTor.WebServices.Routing
{
    /// <summary>
    /// Used to specify a version in the route URI.
    /// </summary>
    /// <see cref="ApiVersionDefinition"/>
    public abstract class VersionedRoute : RouteAttribute, IActionConstraintFactory
    {
        private readonly IActionConstraint constraint_;

        abstract public string VersionHeaderKey { get; }
        abstract public int DefaultVersion { get; }

        public VersionedRoute(string template, int version) : base(template)
        {
            Version = version;

            constraint_ = new VersionConstraint(VersionHeaderKey, Version, DefaultVersion);
        }

        public int Version { get; }
        public bool IsReusable => true;
        /// <summary>
        /// Because IsReusable is true, every call returns the same constraint instance.
        /// </summary>
        public IActionConstraint CreateInstance(IServiceProvider services) => constraint_;
    }
}
