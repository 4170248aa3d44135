// Tests of several parts share the engine's static state (Setting paths, PatientRuntimeInfo.PEntity,
// CreateWebService's cache), so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
