using System.Runtime.CompilerServices;

// Resources is internal; these assemblies read the message texts through it.
[assembly: InternalsVisibleTo("Norrizo.Ralvivia.ClientControls")]
[assembly: InternalsVisibleTo("ClientMainForm")]
[assembly: InternalsVisibleTo("Norrizo.Ralvivia.Communication")]
[assembly: InternalsVisibleTo("Norrizo.Ralvivia.CommunicationData")]
[assembly: InternalsVisibleTo("Norrizo.Ralvivia.Downloader")]
[assembly: InternalsVisibleTo("Norrizo.Ralvivia.ExternalFunctions")]
[assembly: InternalsVisibleTo("GenericClient")]
[assembly: InternalsVisibleTo("Norrizo.Ralvivia.Data")]
[assembly: InternalsVisibleTo("Norrizo.Ralvivia.NodeSetChecker")]
[assembly: InternalsVisibleTo("Norrizo.Ralvivia.NodeSetTyper")]
[assembly: InternalsVisibleTo("RuleSetMigration")]
[assembly: InternalsVisibleTo("Norrizo.Ralvivia")]
[assembly: InternalsVisibleTo("Norrizo.Tools.Gui")]
[assembly: InternalsVisibleTo("Ralvivia.Tests")]
