namespace chart.Models
{
    /// <summary>
    /// A client account with its e-mail address.
    /// </summary>
    public class Account
    {
        public string EMail { get; set; }
    }
}
