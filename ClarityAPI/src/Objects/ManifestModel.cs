using System.Collections.Generic;

namespace ClarityAPI.Objects
{
    /// <summary>The server manifest, e.g. Settings["FIPS"] is "1" when the server runs in FIPS mode</summary>
    public class ManifestModel
    {
        public Dictionary<string, string> Settings { get; set; }
    }
}
