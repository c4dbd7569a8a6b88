using UnityEngine;

/// <summary>
/// Pause handling stub; each branch reacts to Jump only in its own pause state.
/// </summary>
public class MenuHandler : MonoBehaviour {
    private bool gameIsPaused;
    GameObject[] texts;

    // Use this for initialization
    void Start() {
        texts = GetComponentsInChildren<GameObject>();
    }

    // Update is called once per frame
    void Update() {
        if (!gameIsPaused) {
            if (Input.GetButtonDown("Jump")) {

            }
        }

        if (gameIsPaused) {
            if (Input.GetButtonDown("Jump"))
            {
                
            }
        }
    }
}
