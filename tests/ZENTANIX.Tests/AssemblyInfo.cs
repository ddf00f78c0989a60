using Xunit;

// The forms share Glob's static state and one UI thread: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
