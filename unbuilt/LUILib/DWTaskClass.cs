/*
 * Wraps a creatable COM task object, and the runtime forwards CompleteTask to the native object
 * and returns its result as a bool.
 */
namespace LUILib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("5F7647C3-E959-4BE3-B1F5-8388D3010977")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class DWTaskClass : IDWTask, DWTask {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern bool CompleteTask();
    }
}
