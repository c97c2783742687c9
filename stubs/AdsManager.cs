// A plain stand-in for the game's ad service: there is no ad network here, so a video that is asked
// for counts as watched and closed at once.
using UnityEngine;

public class AdsManager : MonoBehaviour {

    public static AdsManager instance;
    public bool video_available = true; // set by the scene: whether a video is ready to show

    void Awake () {
        instance = this;
    }

    public bool Available_video () {
        return video_available;
    }

    void Update () {
        if (video_btn_script.show_video_bool)
        {
            video_btn_script.show_video_bool = false;
            // The video has closed, so a pause that waited for it ends.
            if (GameManager.pause_bc_video)
            {
                GameManager.GamePaused = false;
                GameManager.pause_bc_video = false;
            }
        }
    }
}
