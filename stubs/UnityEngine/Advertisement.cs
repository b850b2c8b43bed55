// Stand-in for the ad network (UnityEngine.Advertisements): no ad service is reached here; showing an
// ad writes which one to the output.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show(string placementId) => Engine.log("ad shown: " + placementId);
    }
}
