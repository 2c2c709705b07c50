using Xunit;

// Controls need the one display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
