// Stand-in for Microsoft.AppCenter.Crashes and Microsoft.AppCenter.Analytics (App Center's crash and usage
// reporting service), which no registry serves. No report leaves the machine: TrackError writes the error
// to standard error.
using System;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static void TrackError(Exception exception)
        {
            Console.Error.WriteLine("Crashes.TrackError: " + exception.GetType().Name + ": " + exception.Message);
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    // Imported by MainPageViewModel; nothing of it is used.
    public static class Analytics { }
}
