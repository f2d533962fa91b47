namespace chart.Models
{
    /// <summary>
    /// The landing page's figures for the chosen period, one per tap command of LandingPageViewModel.
    /// </summary>
    public class LandingModel
    {
        public decimal Campaignvalue { get; set; }
        public decimal Paymentsvalue { get; set; }
        public decimal Occupancyvalue { get; set; }
    }
}
