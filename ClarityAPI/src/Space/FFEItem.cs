/*
 * Plain data shape for one FFE item, holding its codes, category and subcategory, family name and
 * a modeled flag, with no behavior.
 */
namespace ClarityAPI.Space
{
    public class FFEItem
    {
        /// <summary>External Id if not the UniqueId is available</summary>
        public string ExternalId { get; set; }

        public string Name { get; set; }

        public string Category { get; set; }

        public string Subcategory { get; set; }

        public string FFECode { get; set; }

        public string ItemCode { get; set; }

        public string Family { get; set; }

        public bool IsModeled { get; set; }
    }
}
