/*
 * Drives levels through the Game commands (load, wait, tap, hold, release, key, swipe, tilt,
 * enter, show, prefs) and checks what the game's scripts make of them: the truck's wheels and
 * drag, gears, camera views, gauges, triggers and drawn GUI. Most tests begin from Game.Started,
 * which loads a level, waits out the three-second intro and taps start. The theories then set
 * JControlledCar or odometer state directly and run one step or one Update, so that they test a
 * single rule. Car and Wheel look up their object by name on every call, so they always read the
 * scene that is loaded now.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	static JControlledCar Car { get { return Game.Get<JControlledCar>("truck"); } }
	static WheelCollider Wheel(string name) { return Game.Get<WheelCollider>(name); }

	[Fact]
	public void IntroShowsTheStartButtonWhichStartsTheLevel()
	{
		Game game = new Game();
		Assert.Contains("[scene] Level1", game.Do("load Level1"));
		// At load the truck stands at (0, 0.5, 0) and stays kinematic until start is tapped, so
		// the intro cannot move it.
		Assert.Equal(new Vector3(0, 0.5f, 0), Host.Named("truck").transform.position);
		Assert.Contains("start (x:", game.Do("wait 3", "show"));
		Assert.Equal(0, Host.Named("blackBG").guiTexture.color.a);
		Assert.True(Game.Shown("instructionsPG") && Game.Shown("InstructinBGBBlack"));
		Assert.True(Host.Named("truck").rigidbody.isKinematic);

		// Before the start tap the pause button opens nothing.
		game.Do("tap pause");
		Assert.False(Game.Shown("PauseScreen"));
		game.Do("tap start");
		Assert.True(Game.Shown("controls") && Game.Shown("timerBG"));
		Assert.False(Game.Shown("start") || Game.Shown("instructionsPG"));
		Assert.Equal(3, JControlledCar.camview);
		Assert.True(JControlledCar.started);
		Assert.False(Host.Named("truck").rigidbody.isKinematic);
		// Five seconds after the start tap the timer label reads 00:05.
		Assert.Contains("label \"00:05\"", game.Do("wait 5", "show"));
		Assert.Equal(2, newsmoothfollow.helpIndex);
	}

	[Fact]
	public void HelpOnLEVEL1IsDismissedByATapAndRemembered()
	{
		Game game = Game.Started("LEVEL1");
		// Help appears 1.6 seconds in; a tap at the centre of the 1280 by 800 screen hides it, and
		// the dismissal is saved as helpIndex 1.
		Assert.Contains("texture \"help\"", game.Do("wait 1.6", "show"));
		Assert.DoesNotContain("texture \"help\"", game.Do("tap 640 400", "wait 0.02", "show"));
		Assert.Contains("helpIndex 1", game.Do("prefs"));
	}

	[Fact]
	public void PedalsSteeringAndGearsDriveTheWheels()
	{
		Game game = Game.Started("Level1");
		// With the default drive only the rear wheels get torque, and driving uses a drag of 0.7
		// against 5 while braking.
		game.Do("hold accelerator", "wait 1");
		Assert.True(Wheel("wheelBL").motorTorque > 0);
		Assert.Equal(0, Wheel("wheelFL").motorTorque);
		Assert.Equal(0.7f, Host.Named("truck").rigidbody.drag);
		Assert.True(Host.Named("truck").transform.position.z > 0.5f && Car.TotalDistance > 0.5f);
		Assert.True(Car.CurrentSpeed > 3);
		// Key t switches the drive to the front wheels, so torque moves from wheelBL to wheelFL.
		game.Do("key t", "wait 0.1");
		Assert.Equal(JWheelType.Front, Car.wheelDrive);
		Assert.True(Wheel("wheelFL").motorTorque > 0);
		Assert.Equal(0, Wheel("wheelBL").motorTorque);

		// A swipe of 100 pixels down on the gear lever clears swipegear and selects gear 0,
		// reverse, whose torque is negative; a swipe up returns to first.
		game.Do("swipe gear 0 100", "wait 0.1");
		Assert.False(swipe1.swipegear);
		Assert.Equal(0, Car.CurrentGear);
		Assert.True(Wheel("wheelFL").motorTorque < 0);
		game.Do("swipe gear 0 -100", "wait 0.1");
		Assert.Equal(1, Car.CurrentGear);

		// Four more seconds of throttle let the automatic gearbox climb to second, with the revs
		// left between the two shift points.
		game.Do("wait 4");
		Assert.Equal(2, Car.CurrentGear);
		Assert.True(Car.MotorRPM > Car.shiftDownRPM && Car.MotorRPM < Car.shiftUpRPM);
		game.Do("release accelerator", "hold brake", "wait 1");
		Assert.Equal(1, Car.CurrentGear);
		Assert.True(Host.Named("lRedLight").renderer.enabled && Host.Named("rRedLight").renderer.enabled);
		Assert.Equal(5f, Host.Named("truck").rigidbody.drag);
		game.Do("release brake");
		Assert.False(Host.Named("lRedLight").renderer.enabled || Host.Named("rRedLight").renderer.enabled);

		// Holding the wheel at (60, 60) turns it 45 degrees; the front wheels steer by minus that
		// angle over 95, times maxSteerAngle.
		game.Do("hold steering 60 60");
		Assert.Equal(45f, steerworking.wheelAngle, 3);
		Assert.Equal(-45f / 95 * Car.maxSteerAngle, Wheel("wheelFL").steerAngle, 3);
		// The steering texture is a 240 pixel square, from (38.4, 520) to (278.4, 760), drawn
		// turned 45 degrees.
		Assert.Contains("texture \"steering\" at (38.4, 520) to (278.4, 760) turned 45", game.Do("show"));
		// Once the wheel is released, a tilt of 0.5 steers the wheels by 0.5 times 3 times
		// maxSteerAngle.
		game.Do("release steering", "tilt 0.5");
		Assert.Equal(0, steerworking.wheelAngle);
		Assert.Equal(0.5f * 3 * Car.maxSteerAngle, Wheel("wheelFR").steerAngle, 3);
	}

	[Fact]
	public void CameraButtonCyclesTheViews()
	{
		Game game = Game.Started("Level1");
		// The point (80, 750) is the camera button; views cycle 3, 4, 2, 3, and view 2 shows the
		// driver, puts the camera at Driverposition and uses a field of view of 60.
		game.Do("tap 80 750");
		Assert.Equal(4, JControlledCar.camview);
		game.Do("tap 80 750", "wait 0.1");
		Assert.Equal(2, JControlledCar.camview);
		Assert.True(Game.Shown("driver"));
		Assert.Equal(Host.Named("Driverposition").transform.position, Camera.main.transform.position);
		Assert.Equal(60, Camera.main.fieldOfView);
		game.Do("tap 80 750", "wait 0.1");
		Assert.Equal(3, JControlledCar.camview);
		Assert.False(Game.Shown("driver"));
	}

	[Fact]
	public void GaugesFollowTheTruck()
	{
		Game game = Game.Started("Level1");
		Car.wheelDrive = JWheelType.All;
		game.Do("key page up");
		Assert.Equal(2, Car.CurrentGear);
		game.Do("key g", "key page up", "key page up", "key page down", "wait 1");
		Assert.Equal(2, Car.CurrentGear);
		// The dials turn by fixed steps per unit: 0.0372 degrees per rpm about y, and minus 36
		// degrees per gear.
		Assert.True(SameTurn(Quaternion.Euler(0, Car.idleRPM * 0.0372f, 0), Host.Named("rpmDial").transform.localRotation));
		Assert.True(SameTurn(Quaternion.Euler(2 * -36, 0, 0), Host.Named("gearDial").transform.localRotation));
		Assert.True(SameTurn(Quaternion.Euler(35, 0, 0), Host.Named("gearModeDial").transform.localRotation));
		Assert.True(SameTurn(Quaternion.Euler(51, 0, 0), Host.Named("driveDial").transform.localRotation));

		// With no pedal and no drag the truck keeps its speed; the distance counts every step but the last.
		Host.Named("truck").rigidbody.velocity = new Vector3(0, 0, 10);
		game.Do("wait 1");
		// 10 m/s reads as 36, that is 10 times 3.6, and the speed dial turns 1.2 degrees per unit.
		Assert.Equal(36, Car.CurrentSpeed, 3);
		// One second is 50 steps of 0.02 s; 49 of them counted at 0.2 m each give 9.8.
		Assert.Equal(9.8f, Car.TotalDistance, 3);
		Assert.True(SameTurn(Quaternion.Euler(0, 36 * 1.2f, 0), Host.Named("speedDial").transform.localRotation));
		// The first odometer wheel shows the distance over 100, at 36 degrees a digit: 9.8 gives
		// 0.098.
		Assert.True(SameTurn(Quaternion.Euler(-36 * 0.098f, 0, 0), Host.Named("odometer0").transform.localRotation));
	}

	[Fact]
	public void FlipAndTriggers()
	{
		Game game = Game.Started("Level4");
		// With the truck tilted, key r puts it back at (0, 1.5, 0) with pitch 0, keeping its
		// heading of 90 degrees.
		Host.Named("truck").transform.rotation = Quaternion.Euler(40, 90, 170);
		game.Do("key r");
		Assert.Equal(new Vector3(0, 1.5f, 0), Host.Named("truck").transform.position);
		Assert.Equal(90, Host.Named("truck").transform.eulerAngles.y, 3);
		Assert.Equal(0, Host.Named("truck").transform.eulerAngles.x, 3);

		Assert.False(Game.Shown("arw01ToBeHide") || Game.Shown("arw01ToBeHide2") || Game.Shown("arw01ToBeHide3"));
		// Triggers 7, 8 and 9 each show one of the hidden arrows.
		game.Do("enter trigger7", "enter trigger8", "enter trigger9");
		Assert.True(Game.Shown("arw01ToBeHide") && Game.Shown("arw01ToBeHide2") && Game.Shown("arw01ToBeHide3"));
	}

	[Fact]
	public void LoadFollowsTheDragAndTheObstacleDrivesItsWaypointsAfterTheStart()
	{
		Game game = new Game();
		game.Do("load Level1", "wait 3", "drag load 300 300");
		// After the drag the load lies under the pointer at (300, 300), at a depth of 10 minus the
		// camera's z.
		Assert.Equal(new Vector3(300, 300, 10 - Camera.main.transform.position.z), Camera.main.WorldToScreenPoint(Host.Named("load").transform.position));
		// Grabbed 20 pixels right of its pivot, the load keeps that offset from the pointer.
		Engine.MousePosition = new Vector3(320, 300, 0);
		Host.Named("load").SendMessage("OnMouseDown");
		Engine.MousePosition = new Vector3(420, 200, 0);
		Host.Named("load").SendMessage("OnMouseDrag");
		Vector3 moved = Camera.main.WorldToScreenPoint(Host.Named("load").transform.position);
		// The pointer moved from (320, 300) to (420, 200), so the pivot, 20 pixels to its left,
		// ends at (400, 200).
		Assert.Equal(400, moved.x, 3);
		Assert.Equal(200, moved.y, 3);
		// The obstacle waits at its first point until the start tap, then turns its tyre while
		// moving; 3.5 seconds later it has reached (0, 0, 65) and its tyre stands still.
		Assert.Equal(new Vector3(-10, 0, 60), Host.Named("movingObstacle").transform.position);
		game.Do("tap start", "wait 1");
		Assert.True(wpobstacle.tyrestop && Host.Named("tyre1").transform.localRotation.eulerAngles.z > 0);
		game.Do("wait 2.5");
		Assert.Equal(new Vector3(0, 0, 65), Host.Named("movingObstacle").transform.position);
		Assert.False(wpobstacle.tyrestop);
		float turned = Host.Named("tyre1").transform.localRotation.eulerAngles.z;
		game.Do("wait 0.5");
		Assert.Equal(turned, Host.Named("tyre1").transform.localRotation.eulerAngles.z);
	}

	/// <summary>The automatic gearbox of JControlledCar.FixedUpdate, one physics step from a set state.</summary>
	[Theory]
	[InlineData(1, 800, true, false, 0)]    // reverse throttle in first: down to reverse
	[InlineData(0, 800, false, false, 1)]   // forward throttle in reverse: up to first
	[InlineData(1, 3000, false, false, 2)]  // high revs under throttle: up
	[InlineData(3, 2000, false, false, 3)]  // revs between the shift points: stays
	[InlineData(3, 800, false, false, 2)]   // low revs: down
	[InlineData(1, 800, false, false, 1)]   // low revs in first: stays
	[InlineData(3, 800, false, true, 3)]    // manual: no shifts
	public void AutomaticGearRules(int gear, float motorRpm, bool reverse, bool manual, int expected)
	{
		Game game = Game.Started("Level1");
		game.Do("hold accelerator");
		// Here swipegear true means forward and false asks for reverse.
		Car.automatic = !manual;
		swipe1.swipegear = !reverse;
		Car.CurrentGear = gear;
		Car.MotorRPM = motorRpm;
		// Disabling the gear lever's swipe1 keeps it from overwriting swipegear during the one
		// 0.02 s step.
		Host.Named("gear").GetComponent<swipe1>().enabled = false;
		game.Do("wait 0.02");
		Assert.Equal(expected, Car.CurrentGear);
	}

	[Theory]
	[InlineData(1999, 9.99f, 1.99f)]     // the lower wheel rolls the next one on while it shows 9
	[InlineData(12399, 3.99f, 2f)]       // no carry while the lower wheel is under 9
	[InlineData(-100, 9f, 9f)]           // a negative distance wraps into eight digits
	public void OdometerDigits(float distance, float first, float second)
	{
		Game game = Game.Started("Level1");
		Car.TotalDistance = distance;
		// Sending Update runs the odometer once at once, without waiting for a frame.
		Host.Named("speedDial").GetComponent<JDisplaySpeed>().SendMessage("Update");
		Assert.True(SameTurn(Quaternion.Euler(-36 * first, 0, 0), Host.Named("odometer0").transform.localRotation));
		Assert.True(SameTurn(Quaternion.Euler(-36 * second, 0, 0), Host.Named("odometer1").transform.localRotation));
	}

	static bool SameTurn(Quaternion a, Quaternion b)
	{
		// q and -q are the same rotation, so the absolute dot product is compared with a bound
		// near 1 rather than comparing components.
		return Mathf.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w) > 0.9999f;
	}
}
