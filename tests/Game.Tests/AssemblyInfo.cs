using Xunit;

// The engine stand-in and the game keep static state (the scene, the managers): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
