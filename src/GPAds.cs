using UnityEngine;

public class GPAds : MonoBehaviour
{
    // Use this for initialization
    void Awake()
    {
        AdNetwork.hideAdmob();
        // Resets the video-ad flag on every load of this scene.
        GameConstants.videoAdShown = false;
    }
    void Start()
    {
        // Hides the banner again at Start, repeating the call made in Awake.
        AdNetwork.hideAdmob();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
