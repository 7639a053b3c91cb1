/*
 * Bundles the per-run resources handed to a plugin: project file accessors keyed by string, the
 * security manifest, a cancellation token and an optional progress callback. The two-argument
 * constructor sets the token to CancellationToken.None and the callback to null. The
 * three-argument form chains to it and then replaces only the token.
 */
using System.Collections.Generic;
using Clarity.FileAccessor;
using System.Threading;

namespace Cohort.PluginAPI
{
    public class PluginExtraData
    {
        public IDictionary<string, IProjectFileAccessor> ProjectFileAccessor { get; private set; }

        public CancellationToken CancelToken { get; private set; }

        public SecurityManifest SecurityManifest { get; private set; }

        /// <summary>
        /// Left null by both constructors, so callers must check it before reporting progress.
        /// </summary>
        public ITaskProgressCallback ProgressCallback { get; set; } //callback for tasks supporting progress

        public PluginExtraData(IDictionary<string, IProjectFileAccessor> fileAccessor,
                               SecurityManifest mft)
        {
            ProjectFileAccessor = fileAccessor;
            this.SecurityManifest = mft;
            ProgressCallback = null;
            CancelToken = CancellationToken.None;
        }

        public PluginExtraData(IDictionary<string, IProjectFileAccessor> fileAccessor,
                               SecurityManifest mft, CancellationToken token)
            : this(fileAccessor, mft)
        {
            CancelToken = token;
        }

        /// <summary>
        /// Gives plugins a way to report a percentage with a message and to reset progress. The
        /// other members of this class do not call it.
        /// </summary>
        public interface ITaskProgressCallback
        {
            void OnProgress(int percentFinished, string progressMsg);

            void Reset();
        }
    }
}
