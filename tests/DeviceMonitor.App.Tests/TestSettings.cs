using Xunit;

// Mono can crash when test classes load assemblies at the same moment (seen as a crash in
// mono_assembly_load_reference), so the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
