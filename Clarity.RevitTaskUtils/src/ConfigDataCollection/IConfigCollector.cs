/*
 * Contract each collector implements to return its config entries for one document.
 */
using Clarity.RevitTaskUtils.ConfigDataCollection.Models;
using System.Collections.Generic;

namespace Clarity.RevitTaskUtils.ConfigDataCollection
{
    internal interface IConfigCollector
    {
        IList<ConfigData> Get();
    }
}
