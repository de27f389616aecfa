/*
 * Shows an ad for the given zone, falling back to "video" when none is given.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class AdsController : MonoBehaviour
{
    string video = "video";
    public void ShowAds(string zonaId)
    {
        if (string.IsNullOrEmpty(zonaId))
            zonaId = video;
        Advertisement.Show(zonaId);
    }
}
