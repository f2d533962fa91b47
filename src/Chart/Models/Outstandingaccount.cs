namespace chart.Models
{
    /// <summary>
    /// A client with its outstanding amount.
    /// </summary>
    public class Outstandingaccount
    {
        public decimal ID { get; set; }
        public string CustomerName { get; set; }
        public decimal Outstanding { get; set; }
    }
}
