// The tests share one X display, the focus and the registered program manager: they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
