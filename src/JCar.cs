using UnityEngine;
/// <summary>
/// A car's motor and gearbox: steers the front wheels, drives the wheels that wheelDrive names through
/// the current gear, and keeps the engine revs, speed and distance that the dashboard shows.
/// </summary>
public class JCar : MonoBehaviour {
	public JWheelType wheelDrive = JWheelType.Back;
	public WheelData[] wheels;
	public GameObject checkForActive;
	// Gear 0 is reverse; gears 1 and up drive forward. Each ratio includes a final drive of 4.
	public float[] gearRatios = { -14f, 14f, 10f, 7.2f, 5.2f, 4f };
	public float maxSteerAngle = 30f;
	public float maxTorque = 100f;
	public float idleRPM = 800f;
	public int CurrentGear = 1;
	public float MotorRPM;
	public bool MotorRunning = true;
	public float CurrentSpeed;
	public float TotalDistance;
	private Vector3 lastPosition;
	private bool moved;

	public void ShiftUp () {
		if (CurrentGear < gearRatios.Length - 1) CurrentGear++;
	}

	public void ShiftDown () {
		if (CurrentGear > 0) CurrentGear--;
	}

	bool IsDriven (WheelData wheel) {
		return wheelDrive == JWheelType.All || (wheelDrive == JWheelType.Front) == wheel.front;
	}

	protected void HandleMotor (float steer, float torque) {
		float ratio = gearRatios[CurrentGear];
		float rpm = 0;
		int driven = 0;
		foreach (WheelData wheel in wheels) {
			if (wheel.front) wheel.col.steerAngle = steer * maxSteerAngle;
			if (IsDriven(wheel)) {
				wheel.col.motorTorque = torque * ratio * maxTorque;
				rpm += wheel.col.rpm;
				driven++;
			}
		}
		if (driven > 0) rpm /= driven;
		MotorRPM = Mathf.Max(idleRPM, Mathf.Abs(rpm * ratio));
		CurrentSpeed = rigidbody.velocity.magnitude * 3.6f;
		if (moved) TotalDistance += Vector3.Dot(transform.position - lastPosition, transform.forward);
		lastPosition = transform.position;
		moved = true;
	}
}
