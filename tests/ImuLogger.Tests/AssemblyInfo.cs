using Xunit;

// The program keeps its settings and the connected model in static state, and its windows share
// one display: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
