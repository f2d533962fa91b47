namespace chart.Models
{
    /// <summary>
    /// A registered company as api/UserMastersMIS returns it: the address of its own server.
    /// </summary>
    public class UserMaster
    {
        public string IPAddress { get; set; }
    }
}
