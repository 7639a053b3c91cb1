// Stand-in for the CAD host's API assembly RevitAPI (Autodesk.Revit.ApplicationServices): the host application,
// whose journal keeps the comments written to it in memory.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        private readonly List<string> _journal = new List<string>();

        public IList<string> Journal { get { return _journal; } }

        public void WriteJournalComment(string comment, bool timeStamp)
        {
            _journal.Add(timeStamp ? DateTime.Now.ToString() + ": " + comment : comment);
        }
    }
}
