/*
 * Supplies a buffer that can be locked and unlocked, after Prepare is given a row count.
 */
namespace ImageGear.Internal {
    internal interface IRasterBufferProvider {
        GCB GetBuffer();
        void Lock();
        void Unlock();
        bool Prepare(int rowCount);
    }
}
