/*
 * Tries to downcast a value to a subtype of its static type, because the constraint requires
 * TTarget to derive from TSource; a null input or a mismatched runtime type gives false and null.
 */
namespace A
{
    internal static class DerivedCastHelper
    {
        public static bool TryCast<TSource, TTarget>(TSource e, out TTarget m) where TTarget : class, TSource
        {
            if ((object)e == null)
            {
                m = default(TTarget);
                return false;
            }
            m = (object)e as TTarget;
            return !((object)m == null);
        }
    }
}
