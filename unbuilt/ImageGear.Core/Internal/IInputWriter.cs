/*
 * Write takes an IO source and an OP target, the reverse of IOutputReader.Read.
 */
namespace ImageGear.Internal {
    internal interface IInputWriter {
        void Write(IO source, OP target);
    }
}
