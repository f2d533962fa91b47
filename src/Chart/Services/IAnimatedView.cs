namespace chart.Services
{
    /// <summary>
    /// A walkthrough slide that starts its animation when it is shown.
    /// </summary>
    public interface IAnimatedView
    {
        void StartAnimation();
    }
}
