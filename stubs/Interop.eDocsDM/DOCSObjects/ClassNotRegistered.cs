// Stands in for the COM classes of the eDOCS DM client's DOCSObjects and DECoreLib libraries that the connector
// creates with `new`: they need the DM client installed (and COM, which Mono lacks), so creating one fails as COM
// does for a class that is not registered.
using System.Runtime.InteropServices;

namespace Interop.eDocsDM.DOCSObjects
{
    public abstract class ClassNotRegistered
    {
        protected ClassNotRegistered() => throw new COMException("Class not registered: the eDOCS DM client is not installed.", unchecked((int)0x80040154));
    }
}

namespace Interop.DOCSObjectsV5
{
    public class DocProfilesClass : Interop.eDocsDM.DOCSObjects.ClassNotRegistered
    {
    }
}

namespace Interop.DOCSObjectsV6
{
    public class ApplicationClass : Interop.eDocsDM.DOCSObjects.ClassNotRegistered
    {
    }

    public class DocProfilesClass : Interop.eDocsDM.DOCSObjects.ClassNotRegistered
    {
    }

    public class QuickRetrieveClass : Interop.eDocsDM.DOCSObjects.ClassNotRegistered
    {
    }
}

namespace Interop.DECoreLibV6
{
    public class BCSessionClass : Interop.eDocsDM.DOCSObjects.ClassNotRegistered
    {
    }
}
