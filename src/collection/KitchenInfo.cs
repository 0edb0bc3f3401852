using System.Collections.Generic;

namespace printer_rest.collection
{
    /// <summary>
    /// One kitchen's ticket: its own items and the names of the items that go elsewhere.
    /// </summary>
    class KitchenInfo
    {
        public List<ModelReportCrystal> foods { get; set; }
        public string otherFoods { get; set; }
    }
}
