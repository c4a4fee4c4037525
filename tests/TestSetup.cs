using Xunit;

// The tests share one database file setting and WinForms state: run them one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
