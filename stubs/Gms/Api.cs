// Stand-in for the Google Play services types that the plug-in's Result.cs and Stats.cs name (the
// services can't be had here): names only, as nothing reads them.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class GoogleApiClient
    {
    }
}
