using UnityEngine;
/// <summary>
/// One wheel of a JCar: its collider and whether it steers as a front wheel.
/// </summary>
[System.Serializable]
public class WheelData {
	public WheelCollider col;
	public bool front;
}
