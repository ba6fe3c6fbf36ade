// The engine's scene, clock and prefs are static: tests run one at a time.
[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]
