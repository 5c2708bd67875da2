// The library licence, the service locator and the forms caches are process-wide, so the tests
// run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
