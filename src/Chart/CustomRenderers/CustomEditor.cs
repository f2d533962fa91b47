using Xamarin.Forms;

namespace chart.CustomRenderers
{
    /// <summary>
    /// The e-mail page's message editor; a platform renderer may restyle it.
    /// </summary>
    public class CustomEditor : Editor
    {
    }
}
