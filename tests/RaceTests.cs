/*
 * Covers the race levels: the five jet crafts, the Maseter2 and AIMaster rivals, WaypointSteering,
 * AI_test, the PlayerCar_Script wheel car, the winner panels and the retry screen. Each test
 * builds objects by hand, drives held keys, axes and trigger messages, steps Engine frames, and
 * reads back speeds, positions, camera visibility, page requests, GUI.shown and the loaded level.
 * Craft and Field use reflection, so one test can run the same checks over every craft type
 * through the public field names they share. Several assertions rely on Unity's overloaded null
 * comparison, under which a destroyed object or component compares equal to null.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	/// <summary>The jet race scene: a craft with funny, its three cameras (the play camera shakes).</summary>
	static funny Jet(out GameObject play, out GameObject death, out GameObject finish)
	{
		var craft = new GameObject("craft");
		craft.AddComponent<CharacterController>();
		craft.AddComponent<AudioSource>();
		funny jet = craft.AddComponent<funny>();
		jet.PlayerObject = craft;
		jet.PlayCamera = play = new GameObject("PlayCamera");
		// The play camera carries seismeScript so that a boum shake shows up as a change in its
		// position.
		play.AddComponent<seismeScript>();
		jet.DeathCamera = death = new GameObject("DeathCamera");
		jet.FinishCamera = finish = new GameObject("FinishCamera");
		return jet;
	}

	[Fact]
	public void J3_funny_up_speeds_the_craft_the_score_shows_the_fuel_and_the_gates_lead_to_the_finish()
	{
		// cam_score, Fini, ove and milieu exist before the first frame; the gates later move Fini
		// and ove, and the finish removes milieu.
		Make<cam_score>("score");
		var fini = new GameObject("Fini");
		var ove = new GameObject("ove");
		new GameObject("milieu");
		funny jet = Jet(out GameObject play, out GameObject death, out GameObject finish);
		Engine.Frame();
		Assert.True(play.active);
		Assert.False(death.active || finish.active);
		Input.SetKey("up", true);
		Engine.Frames(10);
		Assert.True(jet.speed > 11f);
		Assert.True(jet.transform.position.z > 5f);
		// Five frames of space plus one released frame leave Fuel at 295; cam_score.score and the
		// drawn GUI line report the same value.
		Input.SetKey("space", true);
		Engine.Frames(5);
		Input.SetKey("space", false);
		Engine.Frame();
		Assert.Equal(295, jet.Fuel);
		Assert.Equal(295, cam_score.score);
		Assert.Contains("  295", GUI.shown);

		// The milieu gate moves ove to (293, 0, 33), and the ove gate moves Fini to its asserted
		// spot.
		jet.SendMessage("OnTriggerEnter", Body("gate", "milieu"));
		Assert.Equal(new Vector3(293, 0, 33), ove.transform.position);
		jet.SendMessage("OnTriggerEnter", Body("gate", "ove"));
		Assert.Equal(new Vector3(-138.4f, -38.8f, 691.7f), fini.transform.position);
		jet.SendMessage("OnTriggerEnter", Body("line", "Finish"));
		Engine.Frame();
		Assert.True(finish.active);
		Assert.False(play.active);
		// Finish shows the finish camera and destroys the funny component, the death camera and
		// milieu, all of which now compare equal to null.
		Assert.True(jet == null && death == null && GameObject.Find("milieu") == null);
	}

	[Fact]
	public void J3_funny_boum_shakes_the_camera_for_one_second_ayy_and_dur_cut_the_speed_and_K_loads_405()
	{
		funny jet = Jet(out GameObject play, out _, out _);
		Engine.Frame();
		// seismeScript.Enabled is static, so the shake state is read from the class rather than
		// from the camera.
		Assert.False(seismeScript.Enabled);
		jet.SendMessage("OnTriggerEnter", Body("rock", "boum"));
		Assert.True(seismeScript.Enabled);
		Engine.Frames(10);
		Assert.NotEqual(Vector3.zero, play.transform.position);
		Engine.Frames(41);
		// The shake runs out within 51 frames of the hit, after which the camera no longer moves.
		Assert.False(seismeScript.Enabled);
		Vector3 still = play.transform.position;
		Engine.Frames(5);
		Assert.Equal(still, play.transform.position);

		// ayy takes speed 30 to 20 and 200 to 100; dur sets -90 and restarts the shake, and 51
		// frames later the speed reads -80 with the shake off.
		jet.speed = 30;
		jet.SendMessage("OnTriggerEnter", Body("mud", "ayy"));
		Assert.Equal(20f, jet.speed);
		jet.speed = 200;
		jet.SendMessage("OnTriggerEnter", Body("mud", "ayy"));
		Assert.Equal(100f, jet.speed);
		jet.SendMessage("OnTriggerEnter", Body("wall", "dur"));
		Assert.Equal(-90f, jet.speed);
		Assert.True(seismeScript.Enabled);
		Engine.Frames(51);
		Assert.Equal(-80f, jet.speed);
		Assert.False(seismeScript.Enabled);

		Input.SetKey(KeyCode.K, true);
		Engine.Frame();
		Assert.Equal("405", Application.loadedLevelName);
	}

	[Fact]
	public void J3_funny_out_of_fuel_stops_the_craft_and_dead_removes_it_both_on_the_death_camera()
	{
		funny jet = Jet(out GameObject play, out GameObject death, out GameObject finish);
		Engine.Frame();
		// Running out of Fuel shows the death camera and destroys the funny component and the
		// finish camera, yet the craft's GameObject remains; the dead trigger below instead also
		// destroys the whole craft and the play camera.
		jet.Fuel = 0;
		Engine.Frame();
		Assert.True(death.active);
		Assert.False(play.active);
		Assert.True(finish == null && jet == null);
		Assert.True(jet.gameObject != null);

		Engine.Reset();
		jet = Jet(out play, out death, out finish);
		Engine.Frame();
		jet.SendMessage("OnTriggerEnter", Body("lava", "dead"));
		Engine.Frame();
		Assert.True(death.active);
		Assert.True(play == null && finish == null && jet == null && jet.gameObject == null);
	}

	/// <summary>A craft of the given kind with its controller, its sound and a fresh object in every
	/// GameObject slot (player, cameras).</summary>
	static MonoBehaviour Craft(System.Type kind)
	{
		// Type.GetFields without binding flags lists only public fields, so only public GameObject
		// slots are filled, each with an object named after its field.
		var body = new GameObject(kind.Name);
		body.AddComponent<CharacterController>();
		body.AddComponent<AudioSource>();
		var craft = (MonoBehaviour)body.AddComponent(kind);
		foreach (FieldInfo f in kind.GetFields())
			if (f.FieldType == typeof(GameObject)) f.SetValue(craft, new GameObject(f.Name));
		return craft;
	}

	static object Field(object o, string name)
	{
		// Throws NullReferenceException when the type has no public field of that name, which
		// fails the test for that craft.
		return o.GetType().GetField(name).GetValue(o);
	}

	[Fact]
	public void J3_every_craft_banks_the_way_of_its_arrow_boosts_only_on_space_and_a_hit_tilts_it_18_degrees()
	{
		foreach (System.Type kind in new[] { typeof(funny), typeof(funny2), typeof(funny3), typeof(funny4), typeof(funny5) })
		{
			Engine.Reset();
			MonoBehaviour craft = Craft(kind);
			Engine.Frame();
			// Thirty frames of right and five released frames must leave the bank angle obli
			// between 11.9 and 12.7.
			Input.SetKey("right", true);
			Engine.Frames(30);
			Input.SetKey("right", false);
			Engine.Frames(5);
			float obli = (float)Field(craft, "obli");
			Assert.InRange(obli, 11.9f, 12.7f);

			// With Fuel at 1 and space not held, three frames leave Fuel unchanged and the death
			// camera hidden, so fuel is spent only while boosting.
			craft.GetType().GetField("Fuel").SetValue(craft, 1);
			Engine.Frames(3);
			Assert.Equal(1, Field(craft, "Fuel"));
			Assert.False(((GameObject)Field(craft, "DeathCamera")).active);

			craft.SendMessage("OnTriggerEnter", Body("rock", "boum"));
			// The expected up vector after boum is pitch -18 and roll obli minus 18 about the
			// craft's current yRotation; 0.001 absorbs float error, and kind.Name labels a
			// failure.
			Vector3 tilted = Quaternion.Euler(-18, (float)Field(craft, "yRotation"), obli - 18) * Vector3.up;
			Assert.True(Vector3.Distance(tilted, craft.transform.up) < 0.001f, kind.Name);
		}
	}

	[Fact]
	public void J4_Maseter2_and_AIMaster_without_a_body_move_by_their_speed_per_second()
	{
		foreach (System.Type kind in new[] { typeof(Maseter2), typeof(AIMaster) })
		{
			Engine.Reset();
			var waypoint = new GameObject("wp").transform;
			waypoint.position = new Vector3(0, 0, 10);
			var rival = new GameObject("rival");
			// Set through reflection so the same line serves both types.
			kind.GetField("waypoints").SetValue(rival.AddComponent(kind), new[] { waypoint });
			Engine.Frame();
			Assert.InRange(rival.transform.position.z, 0.04f, 0.06f);
			Engine.Frames(49);
			Assert.InRange(rival.transform.position.z, 5f, 9f);
		}
	}

	[Fact]
	public void J4_Maseter2_takes_its_waypoints_in_turn_and_Finish5_hands_over_to_SecondCamera()
	{
		var wp1 = new GameObject("wp1").transform;
		wp1.position = new Vector3(0, 0, 10);
		var wp2 = new GameObject("wp2").transform;
		wp2.position = new Vector3(10, 0, 10);
		var rival = new GameObject("rival");
		rival.AddComponent<Rigidbody>();
		rival.AddComponent<cam_score>();
		Maseter2 ai = rival.AddComponent<Maseter2>();
		ai.waypoints = new[] { wp1, wp2 };
		ai.FirstCamera = new GameObject("first");
		ai.SecondCamera = new GameObject("second");
		ai.SecondCamera.active = false;
		ai.ThirdCamera = new GameObject("third");
		ai.hero = new GameObject("hero");
		// Speed rises as asserted, to 2 after 50 frames and 3 after 70, by which time the rival
		// has passed wp1 and is heading toward wp2 at x 10.
		Engine.Frames(50);
		Assert.Equal(2f, ai.speed);
		Assert.InRange(rival.transform.position.z, 5f, 9f);
		Engine.Frames(20);
		Assert.Equal(3f, ai.speed);
		Assert.True(rival.transform.position.x > 0.5f);
		// nospeed drops speed to 1.2; after 220 more frames the rival is within 3 units of wp2 and
		// has switched itself off.
		ai.SendMessage("OnTriggerEnter", Body("mud", "nospeed"));
		Assert.Equal(1.2f, ai.speed);
		Engine.Frames(220);
		Assert.False(ai.enabled);
		Assert.True(Vector3.Distance(rival.transform.position, wp2.position) < 3f);

		// Finish5 shows SecondCamera, which starts hidden, and destroys the first and third
		// cameras, the hero and the rival's cam_score.
		ai.SendMessage("OnTriggerEnter", Body("line", "Finish5"));
		Engine.Frame();
		Assert.True(ai.SecondCamera.active);
		Assert.True(ai.FirstCamera == null && ai.ThirdCamera == null && ai.hero == null);
		Assert.True(rival.GetComponent<cam_score>() == null);
	}

	[Fact]
	public void J4_Maseter2_without_waypoints_logs_it_and_switches_itself_off()
	{
		Maseter2 ai = Make<Maseter2>("rival");
		// With an empty waypoints array, two frames are enough for the log line naming the object
		// and for the component to disable itself.
		ai.waypoints = new Transform[0];
		Engine.Frames(2);
		Assert.False(ai.enabled);
		Assert.Contains("No waypoints on rival", Debug.logged);
	}

	[Fact]
	public void J4_WaypointSteering_drives_its_body_to_the_waypoint_stops_within_one_unit_and_only_when_told()
	{
		var target = new GameObject("wp").transform;
		target.position = new Vector3(0, 0, 5);
		var car = new GameObject("car");
		Rigidbody body = car.AddComponent<Rigidbody>();
		WaypointSteering steer = car.AddComponent<WaypointSteering>();
		steer.waypoint = target;
		// ShouldSteer is an int flag: at 1 the body moves at 20 along z on the first frame, and
		// within 20 frames it stops less than one unit from a waypoint 5 units away.
		steer.ShouldSteer = 1;
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0, 20), body.velocity);
		Engine.Frames(20);
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.True(Vector3.Distance(car.transform.position, target.position) < 1f);

		// At 0 the component leaves the body's velocity as it was set.
		steer.ShouldSteer = 0;
		body.velocity = Vector3.right;
		Engine.Frame();
		Assert.Equal(Vector3.right, body.velocity);
	}

	[Fact]
	public void J4_AI_test_drives_and_steers_for_the_waypoint_of_its_container_tilts_and_slows_on_boum_and_ove_loads_Over()
	{
		var route = new GameObject("route");
		Transform waypoint = new GameObject("a").transform;
		waypoint.parent = route.transform;
		waypoint.position = new Vector3(100, 0, 100);
		var car = new GameObject("car");
		car.AddComponent<CharacterController>();
		car.AddComponent<AudioSource>();
		AI_test ai = car.AddComponent<AI_test>();
		// Only the container is assigned, with child a as its waypoint; after ten frames speed is
		// 9 and the car has yawed between 8 and 20 degrees toward (100, 0, 100).
		ai.waypointContainer = route;
		Engine.Frames(10);
		Assert.Equal(9f, ai.speed, 3);
		Assert.True(car.transform.position.z > 20f);
		Assert.InRange(car.transform.eulerAngles.y, 8f, 20f);
		float x = car.transform.position.x;
		// boum sets the roll to 312 degrees, shifts x back by 48 and takes speed from 9 to -11.
		ai.SendMessage("OnTriggerEnter", Body("rock", "boum"));
		Assert.Equal(312f, car.transform.eulerAngles.z, 1);
		Assert.Equal(x - 48f, car.transform.position.x, 3);
		Assert.Equal(-11f, ai.speed, 3);
		ai.SendMessage("OnTriggerEnter", Body("hole", "ove"));
		Engine.Frame();
		Assert.Equal("Over", Application.loadedLevelName);
	}

	static PlayerCar_Script Car(params float[] gears)
	{
		var car = new GameObject("car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		PlayerCar_Script driver = car.AddComponent<PlayerCar_Script>();
		driver.FrontLeftWheel = Make<WheelCollider>("fl");
		driver.FrontRightWheel = Make<WheelCollider>("fr");
		// GearRatio holds one entry per gear, and CurrentGear indexes it from 0.
		driver.GearRatio = gears;
		return driver;
	}

	[Fact]
	public void J5_PlayerCar_Script_drives_on_Vertical_moves_Fini_on_milieu_and_Finish_loads_win()
	{
		var fini = new GameObject("Fini");
		PlayerCar_Script driver = Car(4f, 2f);
		// Full Vertical in gear 0 with ratios 4 and 2 gives 75 torque on both front wheels;
		// Horizontal -1 gives a -10 steer angle, and the centre of mass sits at y -1.5.
		Input.SetAxis("Vertical", 1f);
		Input.SetAxis("Horizontal", -1f);
		Engine.Frame();
		Assert.Equal(75f, driver.FrontLeftWheel.motorTorque);
		Assert.Equal(75f, driver.FrontRightWheel.motorTorque);
		Assert.Equal(-10f, driver.FrontLeftWheel.steerAngle);
		Assert.Equal(-1.5f, driver.rigidbody.centerOfMass.y);
		// milieu moves Fini to (-120.6, -0.56, -129.7); Finish loads win one frame later.
		driver.SendMessage("OnTriggerEnter", Body("gate", "milieu"));
		Assert.Equal(new Vector3(-120.6f, -0.56f, -129.7f), fini.transform.position);
		driver.SendMessage("OnTriggerEnter", Body("line", "Finish"));
		Engine.Frame();
		Assert.Equal("win", Application.loadedLevelName);
	}

	[Fact]
	public void J5_PlayerCar_Script_shifts_up_past_max_rpm_and_down_below_min_and_dead_loads_Over()
	{
		PlayerCar_Script driver = Car(4f, 2f, 1f);
		Input.SetAxis("Vertical", 1f);
		// At rpm 1000 the car moves into gear 1, where torque is 150 and the engine pitch is 2; as
		// asserted, rpm 100 then keeps gear 1 while rpm 400 returns it to gear 0.
		driver.FrontLeftWheel.rpm = driver.FrontRightWheel.rpm = 1000;
		Engine.Frame();
		Assert.Equal(1, driver.CurrentGear);
		Assert.Equal(150f, driver.FrontLeftWheel.motorTorque);
		Assert.Equal(2f, driver.audio.pitch);
		driver.FrontLeftWheel.rpm = driver.FrontRightWheel.rpm = 100;
		Engine.Frame();
		Assert.Equal(1, driver.CurrentGear);
		driver.FrontLeftWheel.rpm = driver.FrontRightWheel.rpm = 400;
		Engine.Frame();
		Assert.Equal(0, driver.CurrentGear);
		driver.SendMessage("OnTriggerEnter", Body("cliff", "dead"));
		Engine.Frame();
		Assert.Equal("Over", Application.loadedLevelName);
	}

	[Fact]
	public void J6_RaceWinner2_shows_WINNER_sends_its_stat_takes_the_sign_in_and_K_loads_niv4()
	{
		var panel = new GameObject("MyUnityObject");
		panel.AddComponent<temp>();
		RaceWinner2 winner = panel.AddComponent<RaceWinner2>();
		Engine.Frame();
		// Request 1 is the race2 stat of 1000, request 2 registers the OnKongregateUserSignedIn
		// callback, and GUI.shown lists the four lines in draw order.
		Assert.Equal("kongregate.stats.submit('race2',1000)", Application.pageRequests[1]);
		Assert.Contains("OnKongregateUserSignedIn", Application.pageRequests[2]);
		Assert.Equal(new[] { "WINNER", "Camera Finish Line", "Seconds ... 0", "Press K Continu" }, GUI.shown);
		// The sign-in string splits on | into user id, name and token.
		panel.SendMessage("OnKongregateUserSignedIn", "9|bob|tk");
		Assert.Equal(9, winner.userId);
		Assert.Equal("bob", winner.username);
		Assert.Equal("tk", winner.gameAuthToken);
		Input.SetKey(KeyCode.K, true);
		Engine.Frame();
		Assert.Equal("niv4", Application.loadedLevelName);
	}

	[Fact]
	public void J6_win_shows_its_code_sends_race22_takes_the_sign_in_and_K_loads_405()
	{
		var panel = new GameObject("MyUnityObject");
		panel.AddComponent<temp>();
		win w = panel.AddComponent<win>();
		Engine.Frame();
		Assert.Equal("kongregate.stats.submit('race22',1000)", Application.pageRequests[1]);
		Assert.Equal(new[] { "WINNER", "KODE : 575", "Seconds ... 0", "Press K Continu" }, GUI.shown);
		panel.SendMessage("OnKongregateUserSignedIn", "5|amy|zz");
		Assert.Equal(5, w.userId);
		Assert.Equal("amy", w.username);
		Assert.Equal("zz", w.gameAuthToken);
		// win loads 405 on a tap of k, where RaceWinner2 loads niv4 on a held K key code.
		Tap("k");
		Assert.Equal("405", Application.loadedLevelName);
	}

	[Fact]
	public void J6_panel_seconds_are_the_time_since_the_level_loaded_when_it_started_and_then_stay()
	{
		// 175 frames pass before the panel exists and 100 after it; the line reads 3 seconds, and
		// temp.startTime stays 0.
		Engine.Frames(175);
		var panel = new GameObject("MyUnityObject");
		panel.AddComponent<temp>();
		panel.AddComponent<RaceWinner2>();
		Engine.Frames(100);
		Assert.Contains("Seconds ... 3", GUI.shown);
		Assert.Equal(0f, temp.startTime);
	}

	[Fact]
	public void J6_sign_in_without_three_parts_throws_and_a_bad_id_reads_as_0_or_throws_in_win()
	{
		RaceWinner2 winner = Make<RaceWinner2>("MyUnityObject");
		win w = winner.gameObject.AddComponent<win>();
		// SendMessage reaches both RaceWinner2 and win on this object. A two-part string throws.
		// With a non-numeric id, RaceWinner2 records 0 and still keeps the token, while win throws
		// FormatException.
		Assert.ThrowsAny<System.Exception>(() => winner.SendMessage("OnKongregateUserSignedIn", "9|bob"));
		Assert.Throws<System.FormatException>(() => winner.SendMessage("OnKongregateUserSignedIn", "x|bob|tk"));
		Assert.Equal(0, winner.userId);
		Assert.Equal("tk", winner.gameAuthToken);
		Assert.Equal(0, w.userId);
	}

	[Fact]
	public void J7_RetryNiv3Screen_shows_Try_Again_and_K_loads_niv3()
	{
		Make<RetryNiv3Screen>("retry");
		// Two frames show only the Try Again line and load nothing; the k tap then loads niv3.
		Engine.Frames(2);
		Assert.Equal(new[] { "Try Again! Press K" }, GUI.shown);
		Assert.Equal("", Application.loadedLevelName);
		Tap("k");
		Assert.Equal("niv3", Application.loadedLevelName);
	}
}
