using Xunit;

// The tests share the theme, the icons' resource manager and one display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
