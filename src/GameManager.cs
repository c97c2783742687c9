using UnityEngine;

/// <summary>
/// Ends the level on GameOver or LevelCleared, whichever comes first, and holds the game still
/// while it is paused.
/// </summary>
public class GameManager : MonoBehaviour {

    public static bool GameOver, LevelCleared, GamePaused, pause_bc_video;
    public GameObject level_failed_panel;
    public GameObject level_complete_panel;

    bool level_ended;
    bool paused;

    void Start () {
        // These statics outlive the scene, so each level clears them here.
        GameOver = false;
        LevelCleared = false;
        GamePaused = false;
        pause_bc_video = false;
    }

    void Update () {
        if (level_ended)
            return;
        if (GameOver || LevelCleared)
        {
            level_ended = true;
            (GameOver ? level_failed_panel : level_complete_panel).SetActive(true);
            Time.timeScale = 0;
            return;
        }
        // The scale goes back to 1 only when the pause drops, so the freezes of timer_active and
        // of the level's end stay as they are.
        if (GamePaused)
            Time.timeScale = 0;
        else if (paused)
            Time.timeScale = 1;
        paused = GamePaused;
    }
}
