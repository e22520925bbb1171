// The tests change process-wide state (the default web proxy, certificate validation, open forms), so the
// test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
