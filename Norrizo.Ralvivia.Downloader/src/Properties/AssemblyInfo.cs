using System.Runtime.CompilerServices;

// The tests point the updater's settings (manifest address, key) at this machine.
[assembly: InternalsVisibleTo("Ralvivia.Tests")]
