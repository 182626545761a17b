using System.Runtime.CompilerServices;

// The Snap packet classes are internal to the library; its tests build and parse them directly.
[assembly: InternalsVisibleTo("Configurator.Tests")]
