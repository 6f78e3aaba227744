using System.Runtime.CompilerServices;

// objwsBase of the base forms is internal: the example's derived forms set it, and the tests read it.
[assembly: InternalsVisibleTo("MasterBaseExample")]
[assembly: InternalsVisibleTo("MasterBase.Tests")]
