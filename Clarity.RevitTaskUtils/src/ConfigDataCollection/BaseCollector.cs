/*
 * Base for the config collectors, holding the Revit application, the document and a logging
 * callback that subclasses read when they gather entries.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using System;

namespace Clarity.RevitTaskUtils.ConfigDataCollection
{
    internal class BaseCollector
    {
        protected Document _doc;
        protected Autodesk.Revit.ApplicationServices.Application _app;
        protected Action<string, bool> _logF;

        internal BaseCollector(Autodesk.Revit.ApplicationServices.Application app, Document doc, Action<string, bool> logF)
        {
            _doc = doc;
            _app = app;
            _logF = logF;
        }

        internal void log(string msg)
        {
            // A null callback makes messages drop silently, and the flag is always passed as
            // false.
            _logF?.Invoke(msg, false);
        }
    }
}
