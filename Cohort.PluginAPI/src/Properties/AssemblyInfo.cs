using System.Runtime.CompilerServices;

// The task server builds the SecurityManifest/PluginExtraData and unwraps tasks through the internal members
[assembly: InternalsVisibleTo("Clarity.TaskServerWinService")]
[assembly: InternalsVisibleTo("Backend.Tests")]
