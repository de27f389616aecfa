// Stand-in for Unity Ads (UnityEngine.Advertisements): each ad shown is logged and counted.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static int shown;
        public static string lastZone;

        public static void Show(string placementId)
        {
            shown++;
            lastZone = placementId;
            Debug.Log("Ad shown: " + placementId);
        }
    }
}
