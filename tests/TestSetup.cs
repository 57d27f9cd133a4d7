using Xunit;

// Windows Forms is driven from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
