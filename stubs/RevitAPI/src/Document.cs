// Stand-in for the CAD host's API assembly RevitAPI (Autodesk.Revit.DB): a plain in-memory Document
// that the caller fills (title, elements such as views, sheets and sheet sets, worksets), with only the
// types and members that Clarity.RevitTaskUtils (007) and Cohort.RevitPluginAPI (009) use.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();
        private readonly List<Workset> _worksets = new List<Workset>();
        private int _nextId = 1000;

        public string Title { get; set; }

        internal IList<Element> Elements { get { return _elements; } }

        internal IList<Workset> Worksets { get { return _worksets; } }

        /// <summary>
        /// Adds an element to the document, giving it the next element id.
        /// </summary>
        public T Add<T>(T element) where T : Element
        {
            element.Id = new ElementId(_nextId++);
            _elements.Add(element);
            return element;
        }

        /// <summary>
        /// Adds a workset of the given kind, giving it the next workset id.
        /// </summary>
        public Workset AddWorkset(string name, WorksetKind kind)
        {
            var workset = new Workset(new WorksetId(_worksets.Count + 1), name, kind);
            _worksets.Add(workset);
            return workset;
        }

        public Element GetElement(ElementId id)
        {
            if (id == null)
                return null;
            return _elements.Find(e => e.Id.IntegerValue == id.IntegerValue);
        }
    }

    public class ElementId
    {
        public ElementId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; private set; }

        public override string ToString()
        {
            return IntegerValue.ToString();
        }
    }

    public enum BuiltInCategory
    {
        OST_Views = -2000279,
        OST_Sheets = -2003100
    }

    public class Element
    {
        public Element()
        {
            Parameters = new ParameterSet();
        }

        public ElementId Id { get; internal set; }

        public string Name { get; set; }

        public ParameterSet Parameters { get; private set; }
    }

    public class View : Element
    {
    }

    public class ViewSheet : View
    {
    }

    public class ViewSheetSet : Element
    {
        public ViewSheetSet()
        {
            Views = new ViewSet();
        }

        public ViewSet Views { get; private set; }
    }

    public class BasicFileInfo
    {
        public BasicFileInfo(string format)
        {
            Format = format;
        }

        public string Format { get; private set; }
    }
}
