/*
 * Shows appended lines in the attached TextMesh; Update empties it each frame, so only recent
 * lines stay.
 */
using UnityEngine;

public class logger : MonoBehaviour {
    public TextMesh Text
    {
        get;
        private set;
    }

    void Start() {
        Text = gameObject.GetComponent<TextMesh>();
    }

    public logger Append(string message) {
        Text.text += message + "\n";
        return this;
    }

	void Update ()
	{
	    Text.text = string.Empty;
	}
}
