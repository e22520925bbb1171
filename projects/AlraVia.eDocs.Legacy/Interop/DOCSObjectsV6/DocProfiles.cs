using System.Runtime.InteropServices;

namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// A list of profiles (the related documents of a profile); the IID is its default interface's.
    /// </summary>
    [ComImport, Guid("9A0D0C26-E8B8-4E12-8602-B5ED52E55C27"), CoClass(typeof(DocProfilesClass))]
    public interface DocProfiles : IDocProfiles2
    {
    }
}
