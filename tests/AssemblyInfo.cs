// The engine stand-in is global state (one scene, one clock, one input): one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
