/*
 * Dashboard gauges for a JCar. Each dial except the speed needle eases toward its target every
 * frame with reading = 0.8·reading + 0.2·target, closing a fifth of the gap per frame; a target of
 * 51 from 0 gives 10.2, then 18.36. The speed needle follows CurrentSpeed directly, and a row of
 * digit wheels shows TotalDistance.
 */
using UnityEngine;
/// <summary>
/// Show the drive type on a dial.
/// </summary>
public class JDisplayDrive : MonoBehaviour {
	public JCar car;
	private float reading = 0;
	public float factor = 51;
	void Start () {
	}
	void Update () {
		int gear = 0;
		// Maps Front, All and Back to 0, 1 and 2, giving dial angles of 0, 51 and 102 with the
		// default factor.
		switch (car.wheelDrive) {
		case JWheelType.Front:gear = 0;break;
		case JWheelType.Back:gear = 2;break;
		case JWheelType.All: gear = 1;break;
		}
		reading = 0.8f * reading + 0.2f * gear * factor ;
		transform.localRotation = Quaternion.Euler(reading, 0, 0);
	}
}
/// <summary>
/// Show the gear on a dial.
/// </summary>
public class JDisplayGear : MonoBehaviour {
	public JCar car;
	private float reading = 0;
	public float factor = -36;
	void Start () {
	}
	void Update () {
		reading = 0.8f * reading + 0.2f * (car.CurrentGear) * factor ;
		transform.localRotation = Quaternion.Euler(reading, 0, 0);
	}
}
/// <summary>
/// Show the gear mode on a dial.
/// </summary>
public class JDisplayGearMode : MonoBehaviour {
	public JControlledCar car;
	private float reading = 0;
	public float factor = 35;
	void Start () {
	}
	void Update () {
		reading = 0.8f * reading + 0.2f * (car.automatic?0:1) * factor ;
		transform.localRotation = Quaternion.Euler(reading, 0, 0);
	}
}
/// <summary>
/// Show the engine RPM on a dial.
/// </summary>
public class JDisplayRPM : MonoBehaviour {
	public JCar car;
	private float reading = 0;
	public float factor = 0.0372f;
	void Start () {
	}
	void Update () {
		// Falls back to zero when the motor is off, so the needle settles at rest.
		reading = 0.8f * reading + 0.2f * (car.MotorRunning?(car.MotorRPM * factor):0) ;
		transform.localRotation = Quaternion.Euler(0, reading, 0);
	}
}
/// <summary>
/// Show the vehicle speed on the speedometer.
/// </summary>
public class JDisplaySpeed : MonoBehaviour {
	public JCar car;
	public Transform[] dials;
	public float factor = 1.2f;
	void Start () {
	}
	void Update () {
        transform.localRotation = Quaternion.Euler(0, car.CurrentSpeed*factor, 0);
		int j = (int)car.TotalDistance;
		// A negative distance is wrapped into a positive eight-digit count.
		if(j<0)j = 100000000 + j;
		// The last two digits become the fraction that lets a digit wheel roll partway to its next
		// digit.
		int frac = j%100; j/=100;
		for (int i=0;i<dials.Length;i++) {
			int dig = j%10;
			float angle = 36.0f*(dig+frac*0.01f);
			// The roll carries up only while lower digits are 9: for 1999, frac is 99 and j
			// becomes 19, wheel 0 shows 9 at 359.64° and wheel 1 shows 71.64°; for 12399 wheel 1
			// sits flat at 72°.
			if (dig<9) frac = 0;
			j/=10;
			dials[i].localRotation = Quaternion.Euler(-angle, 0, 0);
		}
	}
}
