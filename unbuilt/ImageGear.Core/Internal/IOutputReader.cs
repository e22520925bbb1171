/*
 * Read takes an OP source and an IO target, the reverse of IInputWriter.Write.
 */
namespace ImageGear.Internal {
    internal interface IOutputReader {
        void Read(OP source, IO target);
    }
}
