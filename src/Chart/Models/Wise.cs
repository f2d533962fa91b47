namespace chart.Models
{
    /// <summary>
    /// One point of a chart: a branch, month, client, sales user or aging bucket with its amount.
    /// </summary>
    public class Wise
    {
        public decimal ID { get; set; }
        public string Name { get; set; }
        public decimal Value { get; set; }
    }
}
