// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad service here; each ad asked for
// is logged and counted, with the zone it was asked for.
using UnityEngine;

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
