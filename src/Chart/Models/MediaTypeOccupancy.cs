namespace chart.Models
{
    /// <summary>
    /// Occupancy of one media type.
    /// </summary>
    public class MediaTypeOccupancy
    {
        public decimal ID { get; set; }
        public string MediaType { get; set; }
        public decimal Occupancy { get; set; }
    }
}
