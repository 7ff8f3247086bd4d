using Xunit;

// The WinForms tests share one Mono message loop and the machine-wide updater settings: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
