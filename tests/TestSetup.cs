using Xunit;

// The client keeps its state in singletons (CSocket, ServerData, LanguageManager, the engine's scenes):
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
