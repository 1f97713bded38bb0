/*
 * Rights the car on the R key: clears velocity, levels pitch and roll, and lifts it one unit.
 */
using UnityEngine;
/// <summary>
/// Flip the car back up if it somersaults.
/// </summary>
public class JFlipBack : MonoBehaviour {
	void Start () {
	}
	void Update () {
		if (Input.GetKeyDown("r")) {
			rigidbody.velocity = new Vector3(0, 0, 0);
			Vector3 eul = transform.localRotation.eulerAngles;
			eul.x = 0;
			// Keeps the heading, nudged by the Horizontal axis, wrapped into 0–360.
			eul.y = Mathf.Repeat(eul.y + Input.GetAxis("Horizontal")*5,360);
			eul.z = 0;
			transform.localRotation = Quaternion.Euler(eul);
			transform.localPosition = transform.localPosition + Vector3.up;
		}
	}
}
