using System.Runtime.CompilerServices;

// the tests reach the settings and the view models' internal members
[assembly: InternalsVisibleTo("ExportUI.Tests")]
