// Stand-in for the CAD host's API assembly RevitAPI (Autodesk.Revit.DB): the element sets, parameters and
// collectors over the in-memory Document, with only the members that 007 and 009 use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ViewSet : IEnumerable
    {
        private readonly List<View> _views = new List<View>();

        public int Size { get { return _views.Count; } }

        public bool Insert(View view)
        {
            _views.Add(view);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return _views.GetEnumerator();
        }
    }

    public class ParameterSet : IEnumerable
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();

        public int Size { get { return _parameters.Count; } }

        public bool Insert(Parameter parameter)
        {
            _parameters.Add(parameter);
            return true;
        }

        public IEnumerator GetEnumerator()
        {
            return _parameters.GetEnumerator();
        }
    }

    public class Definition
    {
        public Definition(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class Parameter
    {
        public Parameter(Definition definition)
        {
            Definition = definition;
        }

        public Definition Definition { get; private set; }
    }

    public class FilteredElementCollector
    {
        private IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(e => type.IsInstanceOfType(e));
            return this;
        }

        public Element FirstElement()
        {
            return _elements.FirstOrDefault();
        }

        public IList<Element> ToElements()
        {
            return _elements.ToList();
        }
    }

    public enum WorksetKind
    {
        UserWorkset,
        FamilyWorkset
    }

    public class WorksetId
    {
        public WorksetId(int id)
        {
            IntegerValue = id;
        }

        public int IntegerValue { get; private set; }

        public override string ToString()
        {
            return IntegerValue.ToString();
        }
    }

    public class Workset
    {
        internal Workset(WorksetId id, string name, WorksetKind kind)
        {
            Id = id;
            Name = name;
            Kind = kind;
        }

        public WorksetId Id { get; private set; }

        public string Name { get; private set; }

        public WorksetKind Kind { get; private set; }
    }

    public class FilteredWorksetCollector
    {
        private IEnumerable<Workset> _worksets;

        public FilteredWorksetCollector(Document document)
        {
            _worksets = document.Worksets;
        }

        public FilteredWorksetCollector OfKind(WorksetKind kind)
        {
            _worksets = _worksets.Where(w => w.Kind == kind);
            return this;
        }

        public IList<Workset> ToWorksets()
        {
            return _worksets.ToList();
        }
    }

    public enum OpenConflictScenario
    {
        Rollback,
        Relinquished,
        OutOfDate
    }

    public enum OpenConflictResult
    {
        /// <summary>
        /// This stub offers a single result; Revit's OpenConflictResult also has values for keeping
        /// local changes, detaching from central and cancelling.
        /// </summary>
        DiscardLocalChangesAndOpenLatestVersion
    }

    public interface IOpenFromCloudCallback
    {
        OpenConflictResult OnOpenConflict(OpenConflictScenario scenario);
    }
}
