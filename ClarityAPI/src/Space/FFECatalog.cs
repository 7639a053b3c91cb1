namespace ClarityAPI.Space
{
    public class FFECatalog
    {
        /// <summary>External Id if not the UniqueId is available</summary>
        public string ExternalId { get; set; }

        public string Name { get; set; }

        public bool IsActive { get; set; }
    }
}
