using UnityEngine;

public class CameraController : MonoBehaviour {

	void Start () {
	}

	void Update () {
		float xh = Input.GetAxis("Horizontal");
		float yh = Input.GetAxis("Vertical");

		Vector3 push = yh * transform.forward + xh * transform.right;
		// Drops vertical movement and applies 0.1 of the push each frame.
		transform.position += new Vector3 (push.x*0.1f, 0.0f, push.z*0.1f);
		transform.rotation = GameObject.FindWithTag("head").GetComponent<Transform>().rotation;
	}
}
