using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Clarity.DistributedTasks.Helpers
{
    public static class TaskHelper
    {
        /// <summary>
        /// Properties every TaskParameter of a plugin configuration must carry
        /// </summary>
        private static readonly string[] _taskParameterProps = { "type", "name", "default", "hintTip" };

        /// <summary>
        /// Turns a plugin's configuration xml (TaskParameter elements, Combobox ones with Item children) into a list of
        /// JSON objects: one per TaskParameter with its attributes, and the Item names under "items".
        /// </summary>
        /// <param name="configuration">the plugin configuration xml</param>
        /// <param name="propsNotFound">gets "parameter.property" for every required property a TaskParameter lacks</param>
        public static List<Dictionary<string, object>> TaskParametersAsJSON(string configuration, ref IList<string> propsNotFound)
        {
            var result = new List<Dictionary<string, object>>();
            if (string.IsNullOrWhiteSpace(configuration))
                return result;

            foreach (var param in XElement.Parse(configuration).DescendantsAndSelf("TaskParameter"))
            {
                var json = new Dictionary<string, object>();
                foreach (var attr in param.Attributes())
                {
                    json[attr.Name.LocalName] = attr.Value;
                }

                foreach (var prop in _taskParameterProps.Where(p => !json.ContainsKey(p)))
                {
                    propsNotFound.Add((param.Attribute("name")?.Value ?? "?") + "." + prop);
                }

                var items = param.Elements("Item").Select(i => (string)i.Attribute("name")).ToList();
                if (items.Count > 0)
                    json["items"] = items;

                result.Add(json);
            }
            return result;
        }
    }
}
