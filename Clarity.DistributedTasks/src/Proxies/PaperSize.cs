/*
 * Read-only view of a paper size received from the task service, forwarding name, width, height
 * and unit.
 */
using Clarity.DistributedTasks.TaskService;

namespace Clarity.DistributedTasks.Proxies
{
    public class PaperSize
    {
        private WebPaperSize _paperSize;

        /// <summary>
        /// Keeps the given object itself; each getter reads it on every call.
        /// </summary>
        internal PaperSize(WebPaperSize ps)
        {
            _paperSize = ps;
        }

        public string Name
        {
            get { return _paperSize.Name; }
        }
        public double Width
        {
            get { return _paperSize.Width; }
        }
        public double Height
        {
            get { return _paperSize.Height; }
        }
        public string Unit
        {
            get { return _paperSize.Unit; }
        }
    }
}
