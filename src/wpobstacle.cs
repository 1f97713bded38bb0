using UnityEngine;
/// <summary>
/// A moving obstacle: once the level has started it drives through its waypoints; tyrestop is true
/// while it moves and false once it reaches the last one.
/// </summary>
public class wpobstacle : MonoBehaviour {
	public static bool tyrestop;
	public Transform[] waypoints;
	public float speed = 5f;
	int current;

	void Update () {
		if (!moveCarNow.startnow1 || current >= waypoints.Length) return;
		transform.position = Vector3.MoveTowards(transform.position, waypoints[current].position, speed * Time.deltaTime);
		tyrestop = true;
		if (Vector3.Distance(transform.position, waypoints[current].position) < 0.01f) {
			current++;
			if (current >= waypoints.Length) tyrestop = false;
		}
	}
}
