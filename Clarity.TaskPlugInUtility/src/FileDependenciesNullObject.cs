/*
 * Dependency handler that reports no dependencies and performs no link remaps, for downloads built
 * in these utilities.
 */
using Clarity.FileAccessor;
using System.Collections.Generic;

namespace Clarity.TaskPlugInUtility
{
    public class FileDependenciesNullObject : IFileDependencies
    {
        public string[] getAllDependencies(string fn, string baseFolder)
        {
            return new string[] {};
        }

        public int RemapLinks(string fullPath, List<LinkRemapInstruction> lmInstructions)
        {
            return 0;
        }
    }
}
