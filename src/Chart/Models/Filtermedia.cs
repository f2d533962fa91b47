using System.Collections.Generic;

namespace chart.Models
{
    /// <summary>
    /// The media filter: selected city and media type IDs, illumination and specification names.
    /// </summary>
    public class Filtermedia
    {
        public List<decimal> CityIdList { get; set; }
        public List<decimal> MediaTypeIdList { get; set; }
        public List<string> IlluminationNameList { get; set; }
        public List<string> SpecificationNameList { get; set; }
    }
}
