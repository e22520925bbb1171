// Stands in for System.Linq.Dynamic's member finder: a method of Type.FindMembers' shape that names the members a
// clause's identifiers stand for.
using System.Reflection;

namespace System.Linq.Dynamic
{
    public delegate MemberInfo[] MemberFinder(Type type, MemberTypes member_type, BindingFlags binding_attr, MemberFilter filter, object filter_criteria);
}
