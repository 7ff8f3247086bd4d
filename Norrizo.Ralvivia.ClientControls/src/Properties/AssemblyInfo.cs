using System.Runtime.CompilerServices;

// The client's main form builds the internal field managers (e.g. HyperlinkFieldManager).
[assembly: InternalsVisibleTo("ClientMainForm")]
