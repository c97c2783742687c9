/*
 * Offers extra time in exchange for watching a video. When GameConditions raises less_timer and
 * AdsManager reports a video is available, it shows a dialog and lowers the flag. video_add_time,
 * which works only once per instance, signals 30 extra seconds and pauses the game for the video,
 * while continue_any_way only clears less_timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class video_btn_script : MonoBehaviour {

    public static bool show_video_bool;
    public GameObject video_availible_dailog;
    bool once;
	// Use this for initialization
	void Start () {

        video_availible_dailog.SetActive(false);
        show_video_bool = false;
        once=false;
	}
	
	// Update is called once per frame
	void Update () {

        // Lowering less_timer here keeps the dialog from being reactivated on every frame.
        if (GameConditions.less_timer && AdsManager.instance.Available_video())
        {
            video_availible_dailog.SetActive(true);
            GameConditions.less_timer = false;
        }
	}
    public void video_add_time()
    {
        if (!once)
        {
            show_video_bool = true;
            GameConditions.timer_add_bool = true;
            GameManager.GamePaused = true;
            GameManager.pause_bc_video = true;
            once = true;
        }
    }
    public void continue_any_way()
    {
        GameConditions.less_timer = false;
    }
   


}
