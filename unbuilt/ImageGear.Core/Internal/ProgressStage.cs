/*
 * Progress stages in order: Started, Running and Finished, numbered 1 to 3.
 */
namespace ImageGear.Internal {
    internal enum ProgressStage {
        Started = 1,
        Running = 2,
        Finished = 3
    }
}
