/*
 * Names the analytics backends, HockeyApp or Firebase, or no backend.
 */
namespace AnalyticsWrapper
{
    public enum ServiceType : int
    {
        HockeyApp,
        FireBase,
        None

    }
}
