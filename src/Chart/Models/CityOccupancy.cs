namespace chart.Models
{
    /// <summary>
    /// Occupancy of one city.
    /// </summary>
    public class CityOccupancy
    {
        public decimal ID { get; set; }
        public string City { get; set; }
        public decimal Occupancy { get; set; }
    }
}
