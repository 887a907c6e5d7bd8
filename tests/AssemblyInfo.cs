using Xunit;

// The game keeps static state (Contexts.sharedInstance, the engine's clock): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
