// The tests change process-wide state (the default web proxy, certificate validation, open forms), so the
// test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PriraTor.Tests.Framework
{
    internal static class TestAssembly
    {
        /// <summary>
        /// The tests show forms on the test runner's threads; without this, the first form leaves Windows Forms'
        /// synchronization context on that thread, and Mono then posts later network completions there, where
        /// nothing pumps them.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Initialise()
        {
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Polyfill: .NET Framework 4.8 lacks the attribute; the compiler needs only its name.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
