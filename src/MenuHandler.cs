using System.Linq;
using UnityEngine;

/// <summary>
/// Jump pauses the game and shows the menu's texts; Jump again resumes and hides them.
/// </summary>
public class MenuHandler : MonoBehaviour {
    private bool gameIsPaused;
    GameObject[] texts;

    // Use this for initialization
    void Start() {
        texts = GetComponentsInChildren<TextMesh>(true).Select(t => t.gameObject).ToArray();
    }

    // Update is called once per frame
    void Update() {
        if (!gameIsPaused) {
            if (Input.GetButtonDown("Jump")) {
                Pause(true);
                return;
            }
        }

        if (gameIsPaused) {
            if (Input.GetButtonDown("Jump"))
            {
                Pause(false);
            }
        }
    }

    void Pause(bool paused) {
        gameIsPaused = paused;
        Time.timeScale = paused ? 0 : 1;
        foreach (var text in texts) text.SetActive(paused);
    }
}
