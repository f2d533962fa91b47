namespace chart.Models
{
    /// <summary>
    /// An app user as api/CompanyAdmin/Search returns it.
    /// </summary>
    public class UsermasterModels
    {
        public decimal UserId { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
