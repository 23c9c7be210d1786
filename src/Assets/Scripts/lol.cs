/*
 * Initializes Unity Ads with the configured game ID and test flag, then polls every half second
 * until the banner placement is ready and shows the banner.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Monetization;

using UnityEngine.Advertisements;

public class lol : MonoBehaviour {
    public string gameId = "YOUR_UNITY_GAME_ID";
    public string placementId = "bannerPlacement";
    public bool testMode = true;
    // Start is called before the first frame update
    void Start () {
        Advertisement.Initialize (gameId, testMode);
        StartCoroutine (ShowBannerWhenReady ());
    }

    IEnumerator ShowBannerWhenReady () {
        while (!Advertisement.IsReady (placementId)) {
            yield return new WaitForSeconds (0.5f);
        }

        // Runs once, after which the coroutine ends.
        Advertisement.Banner.Show (placementId);
    }
}
