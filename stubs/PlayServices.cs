// Stand-in for Google Play services' Status, the type that Result.getStatus returns. Nothing
// calls it here.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
}
