using UnityEngine;

public class rotateMe : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.Rotate(0f, 0.08f, 0f);
	}
}
