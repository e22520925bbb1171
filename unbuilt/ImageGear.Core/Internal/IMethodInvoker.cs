/*
 * Invokes a method by name with an argument array and returns whether it succeeded.
 */
namespace ImageGear.Internal {
    internal interface IMethodInvoker {
        bool TryInvoke(System.String name, System.Object[] arguments);
    }
}
