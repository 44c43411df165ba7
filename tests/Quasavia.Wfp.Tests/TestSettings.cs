using Xunit;

// The tests share one data root (etc/ and var/ under Paths.ProgramData) and Windows Forms: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
