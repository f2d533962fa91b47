namespace chart.Models
{
    /// <summary>
    /// A mail template with its subject and message.
    /// </summary>
    public class Template
    {
        public string TemplateName { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
    }
}
