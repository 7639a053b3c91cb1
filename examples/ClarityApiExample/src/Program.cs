/*
 * Signs in to the REST API with a client id, user and password, prints the projects, then picks a
 * project and adds a level to it through the Space API. Main checks the argument count and runs
 * the async Run to the end on the calling thread. Run does the calls in order: the token provider
 * from sign-in is passed to both the project client and the Space client. Exit codes are 1 for too
 * few arguments, 2 for any exception, 3 when no project matches, and 0 on success.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ClarityAPI.Space;

namespace ClarityAPI.Example
{
    /// <summary>
    /// Example of the 006 REST API client: signs in with a user and password, lists the projects,
    /// then adds a level to a project and lists its levels through the Space API.
    /// Usage: ClarityApiExample.exe HOST[:PORT] CLIENT-ID USER PASSWORD [PROJECT] [LEVEL]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("Usage: ClarityApiExample.exe HOST[:PORT] CLIENT-ID USER PASSWORD [PROJECT] [LEVEL]");
                return 1;
            }
            try
            {
                // GetAwaiter().GetResult() rethrows the exception itself rather than an
                // AggregateException, so the catch below prints the real exception type.
                return Run(args).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Clarity API call failed: " + ex.GetType().Name + ": " + ex.Message);
                return 2;
            }
        }

        private static async Task<int> Run(string[] args)
        {
            string host = args[0];
            // args[1] is the client id, args[2] the user and args[3] the password.
            var provider = await ServiceFactory.AuthFromUserPass(host, false, args[1], args[2], args[3]);
            // Only the first 8 characters of the token are shown. A token shorter than that makes
            // Substring throw, and Main then returns 2.
            Console.WriteLine("Signed in as " + args[2] + " (token " + (await provider.GetToken()).Substring(0, 8) + "...)");

            var projects = await ServiceFactory.CreateClarity(host, false, provider).GetProjects();
            Console.WriteLine("Projects:");
            foreach (var p in projects)
                Console.WriteLine("  " + p.Id + "  " + p.Name);

            // With a fifth argument, the project is the first whose name matches it, ignoring
            // case. Without one, the first project is used. An empty list gives null either way.
            var project = args.Length > 4 ? projects.FirstOrDefault(p => string.Equals(p.Name, args[4], StringComparison.OrdinalIgnoreCase)) : projects.FirstOrDefault();
            if (project == null)
            {
                Console.Error.WriteLine("No project " + (args.Length > 4 ? args[4] : "") + " found");
                return 3;
            }

            var space = ServiceFactory.CreateClaritySpaceAPI(host, false, provider);
            // The levels are read before the add so their count can give the new level's place.
            // For example, with 3 levels the new one gets Ordinal 3 and, without a sixth argument,
            // the name "Level 4".
            var levels = await space.GetLevels(project.Id);
            var added = await space.AddLevel(project.Id, new Level
            {
                ProjectId = project.Id,
                Name = args.Length > 5 ? args[5] : "Level " + (levels.Content.Count + 1),
                Ordinal = levels.Content.Count,
                RevitLevel = args.Length > 5 ? args[5] : null
            });
            // The status is printed as a number and a name. ?. leaves the ExternalId blank when
            // the reply has no content.
            Console.WriteLine("AddLevel => " + (int)added.StatusCode + " " + added.StatusCode + ", ExternalId " + added.Content?.ExternalId);

            // The levels are read again so the list includes the one just added.
            levels = await space.GetLevels(project.Id);
            Console.WriteLine("Levels of " + project.Name + ":");
            foreach (var l in levels.Content.OrderBy(l => l.Ordinal))
                Console.WriteLine("  " + l.Ordinal + "  " + l.Name + "  (" + l.ExternalId + ")");
            return 0;
        }
    }
}
