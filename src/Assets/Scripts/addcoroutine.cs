/*
 * Shows a rewarded video ad roughly every 90 seconds and adds 50 to Main.money when one finishes.
 * Start launches the loop and initializes Monetization if supported; HandleShowResult, set as the
 * finish callback, rewards only on Finished.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Monetization;

public class addcoroutine : MonoBehaviour {
    void Start () {
        StartCoroutine (ShowRewardedVideo ());

        if (Monetization.isSupported) {
            Monetization.Initialize ("YOUR_UNITY_GAME_ID", false);
        }
    }
    
    // Update is called once per frame
    void Update () {

    }
    void Reward () {
        Main.money = Main.money + 50;
    }
    IEnumerator ShowRewardedVideo () {

        while (true) {
            if (Monetization.IsReady ("rewardedVideo")) {
                var options = new ShowAdCallbacks ();
                options.finishCallback = HandleShowResult;
                ShowAdPlacementContent ad = Monetization.GetPlacementContent ("rewardedVideo") as ShowAdPlacementContent;

                ad.Show (options);

                Debug.Log ("dededed");
            }

            // Waits between checks even when no ad was ready, so the placement is retried after 90
            // seconds.
            yield return new WaitForSeconds (90f);
        }
    }

    void HandleShowResult (ShowResult result) {
        switch (result) {
            case ShowResult.Finished:
                Reward ();
                break;
            case ShowResult.Failed:

                break;
        }
    }
}
