using Xunit;

// The simulated devices, the open handle and the key list are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
