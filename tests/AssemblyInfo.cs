using Xunit;

// The stand-in servers and HehServer's directory maps are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
