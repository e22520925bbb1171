/*
 * Tries a reference-type cast of any value; a null input or a runtime type that is not TTarget
 * gives false and a null result.
 */
namespace A
{
    internal static class CastHelper
    {
        public static bool TryCast<TSource, TTarget>(TSource e, out TTarget m) where TTarget : class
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
