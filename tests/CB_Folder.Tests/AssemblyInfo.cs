// Windows Forms and the loopback servers are shared by all tests: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
