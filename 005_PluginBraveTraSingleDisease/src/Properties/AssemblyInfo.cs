using System.Runtime.CompilerServices;

// The model-page parsers are internal; the test assembly exercises them directly.
[assembly: InternalsVisibleTo("BraveTra.Tests")]
