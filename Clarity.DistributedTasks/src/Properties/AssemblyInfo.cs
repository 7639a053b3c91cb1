using System.Runtime.CompilerServices;

// The tests build tasks and reach the helpers the way the task managers do
[assembly: InternalsVisibleTo("Backend.Tests")]
