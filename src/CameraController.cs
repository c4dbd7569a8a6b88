/*
 * Each frame moves the object from the input axes and copies the rotation of the object tagged
 * head.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	void Start () {
	}

	void Update () {
		float horizontal = Input.GetAxis("Horizontal");
		float vertical = Input.GetAxis("Vertical");

		Vector3 push = vertical * transform.forward + horizontal * transform.right;
		// Dropping y keeps height fixed; full axis input moves 0.1 units per frame.
		transform.position += new Vector3 (push.x*0.1f, 0.0f, push.z*0.1f);
		transform.rotation = GameObject.FindWithTag("head").GetComponent<Transform>().rotation;
	}
}
