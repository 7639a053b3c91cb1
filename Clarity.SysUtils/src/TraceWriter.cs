/*
 * Adapts TextWriter so that each WriteLine(string) call becomes one log callback with text shaped
 * as "prefix: value", and a null log makes writes no-ops. Encoding reports UTF-8 because
 * TextWriter requires an Encoding property.
 */
using System;
using System.IO;

namespace Clarity.SysUtils
{
    /// <summary>
    /// https://stackoverflow.com/questions/31997195/piping-standard-out-and-standard-error-to-one-file-using-c-sharp-process
    /// </summary>
    public class TraceWriter : TextWriter
    {
        private readonly Action<string> _log;
        private string _prefix;

        public TraceWriter(string prefix, Action<string> log)
        {
            _prefix = prefix;
            _log = log;
        }
        public override void WriteLine(string value)
        {
            _log?.Invoke(_prefix + ": " + value);
        }

        public override System.Text.Encoding Encoding
        {
            get
            {
                return System.Text.Encoding.UTF8;
            }
        }
    }
}
