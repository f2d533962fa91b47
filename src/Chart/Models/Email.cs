namespace chart.Models
{
    /// <summary>
    /// An e-mail contact.
    /// </summary>
    public class Email
    {
        public string Name { get; set; }
        public string email { get; set; }
    }
}
