using Xunit;

// Mono's WinForms driver and libgdiplus are not safe with forms on several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
