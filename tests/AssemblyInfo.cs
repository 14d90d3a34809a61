using Xunit;

// The forms share one display and static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
