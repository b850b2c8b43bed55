using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the ads that the other scripts ask for by raising a flag: an interstitial for reclam_on and
/// a video for reclam_video_on. Each flag is cleared once its ad is shown.
/// </summary>
public class reclam_controller : MonoBehaviour {

    public static bool reclam_on;
    public static bool reclam_video_on;

    void Update()
    {
        if (reclam_on == true)
        {
            Advertisement.Show("interstitial");
            reclam_on = false;
        }

        if (reclam_video_on == true)
        {
            Advertisement.Show("rewardedVideo");
            reclam_video_on = false;
        }
    }
}
