/*
 * Drives scenery behaviours frame by frame and checks their positions, velocities, spawn counts
 * and loaded levels. The behaviours are waypoint trains, movers that jump on trigger tags, a
 * rotating wheel, a bobbing object, a bombing plane and an asteroid launcher. Each test builds
 * objects with Make or plain GameObjects, advances Engine frames and fires OnTriggerEnter through
 * SendMessage with tagged colliders from Body. The expected numbers assume 0.02 s frames, 50 to a
 * second, which the plane test makes explicit when it turns seconds into frame counts.
 */
using UnityEngine;
using Xunit;

public class SceneryTests : GameTest
{
	/// <summary>
	/// Builds a mover with a Rigidbody and a fresh waypoint object, then sets the mover's public
	/// field named waypoint by reflection, so one helper serves every mover type. A type without
	/// that field makes GetField return null and SetValue fail.
	/// </summary>
	static T Mover<T>(Vector3 waypoint) where T : MonoBehaviour
	{
		T mover = Make<T>("mover");
		mover.gameObject.AddComponent<Rigidbody>();
		var point = new GameObject("waypoint");
		point.transform.position = waypoint;
		mover.GetType().GetField("waypoint").SetValue(mover, point.transform);
		return mover;
	}

	/// <summary>
	/// FindGameObjectsWithTag finds only active objects, and it also finds template objects the
	/// tests tag themselves, so callers subtract one or expect one extra.
	/// </summary>
	static int Count(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).Length;
	}

	[Fact]
	public void J25_ciel_train_heads_for_its_waypoint_at_20_stops_within_1_unit_and_allob_jumps_it_87_back()
	{
		ciel_train train = Mover<ciel_train>(new Vector3(10, 0, 0));
		// After two frames the train moves along +x at 20 units a second. Its x of 0.4 is 20 ×
		// 0.02, one 0.02 s frame of travel, so only one of the two frames moved it.
		Engine.Frames(2);
		Assert.Equal(new Vector3(20, 0, 0), train.rigidbody.velocity);
		Assert.Equal(0.4f, train.transform.position.x, 3);
		// Stepping 0.4 a frame, the train is at 9.2 after 23 moving frames, 0.8 from the waypoint
		// at 10. At 8.8 it was still 1.2 away, so it stops at the first spot less than 1 unit off.
		Engine.Frames(40);
		Assert.Equal(Vector3.zero, train.rigidbody.velocity);
		Assert.Equal(9.2f, train.transform.position.x, 3);
		// The allo tag leaves the train in place. Only allob moves it: 9.2 − 87 = −77.8.
		train.SendMessage("OnTriggerEnter", Body("wall", "allo"));
		Assert.Equal(9.2f, train.transform.position.x, 3);
		train.SendMessage("OnTriggerEnter", Body("wall", "allob"));
		Assert.Equal(-77.8f, train.transform.position.x, 3);
		// Once thrown back, the train heads for its waypoint again at the full 20.
		Engine.Frames(2);
		Assert.Equal(20f, train.rigidbody.velocity.x, 3);
	}

	[Fact]
	public void J25_each_mover_jumps_by_its_own_offset_on_its_own_tag_only()
	{
		var cases = new (System.Type type, string tag, Vector3 jump)[]
		{
			(typeof(ciel_train4), "allob", new Vector3(0, 0, -7)),
			(typeof(foli_file2), "allo", new Vector3(0, 0, 500)),
			(typeof(folie_file4), "allo", new Vector3(0, 0, -40)),
			(typeof(ZeppelinShiftForward), "allob", new Vector3(0, 0, 1000)),
			(typeof(zeppy2), "allob", new Vector3(0, 0, -1000)),
			(typeof(poutre), "allob", new Vector3(0, 200, 0)),
		};
		foreach (var c in cases)
		{
			var go = new GameObject(c.type.Name);
			go.transform.position = new Vector3(1, 2, 3);
			go.AddComponent(c.type);
			// A trigger with the other tag must leave the object at (1, 2, 3). Its own tag must
			// then add exactly the listed offset.
			go.SendMessage("OnTriggerEnter", Body("other", c.tag == "allo" ? "allob" : "allo"));
			Assert.Equal(new Vector3(1, 2, 3), go.transform.position);
			go.SendMessage("OnTriggerEnter", Body("trigger", c.tag));
			Assert.Equal(new Vector3(1, 2, 3) + c.jump, go.transform.position);
		}
	}

	[Fact]
	public void J25_touc_train_drives_to_its_waypoint_and_echel_loads_jouet4_and_WaypointMover_allob_loads_15_1dif()
	{
		touc_train train = Mover<touc_train>(new Vector3(0, 0, -3));
		// Twenty frames take the train from z 0 to within one unit of −3, where its velocity is
		// zero.
		Engine.Frames(20);
		Assert.Equal(Vector3.zero, train.rigidbody.velocity);
		Assert.InRange(train.transform.position.z, -3f, -2f);
		train.SendMessage("OnTriggerEnter", Body("ladder", "echel"));
		Engine.Frame();
		Assert.Equal("jouet4", Application.loadedLevelName);
		// Unity's overloaded equality makes a destroyed component compare equal to null, so this
		// checks that the train is gone after the echel load.
		Assert.True(train == null);

		WaypointMover mover = Mover<WaypointMover>(new Vector3(0, 5, 0));
		Engine.Frames(2);
		// The waypoint is straight up at y 5, so the velocity points along +y at 20 units a
		// second.
		Assert.Equal(new Vector3(0, 20, 0), mover.rigidbody.velocity);
		mover.SendMessage("OnTriggerEnter", Body("end", "allob"));
		Engine.Frame();
		Assert.Equal("15-1dif", Application.loadedLevelName);
	}

	[Fact]
	public void J25_rota5_turns_3_degrees_a_frame_and_shake_bobs_85_frames_down_then_85_up()
	{
		rota5 wheel = Make<rota5>("wheel");
		shake bob = Make<shake>("bob");
		Engine.Frames(30);
		// 270 is −90 wrapped into 0..360, so thirty turns of 3 degrees have gone in the negative z
		// direction.
		Assert.Equal(270f, wheel.transform.eulerAngles.z, 1);
		// This brings the total to 85 frames. The bob sinks 0.02 / 6 per frame, reaching −85 ×
		// 0.02 / 6, and to_up flips to 1 so it climbs back.
		Engine.Frames(55);
		Assert.Equal(-85 * 0.02f / 6, bob.transform.position.y, 3);
		Assert.Equal(1, bob.to_up);
		// Eighty-five frames up bring it back to 0 with to_up at 0 again. Ten more frames take it
		// below 0, so the cycle repeats.
		Engine.Frames(85);
		Assert.Equal(0f, bob.transform.position.y, 3);
		Assert.Equal(0, bob.to_up);
		Engine.Frames(10);
		Assert.True(bob.transform.position.y < 0);
	}

	[Fact]
	public void J25_avion_war_drops_its_bombs_in_three_timed_runs_then_starts_over()
	{
		avion_war plane = Make<avion_war>("plane");
		var bomb = new GameObject("bomb") { tag = "bomb" };
		plane.bombbe = bomb.transform;
		plane.transform.position = new Vector3(0, 50, 0);
		float[] seconds = { 1, 5, 6.5f, 7.5f, 17.5f, 36.5f, 37.5f, 64.5f, 66.5f };
		int[] bombs = { 0, 1, 2, 3, 5, 8, 9, 14, 15 };
		for (int i = 0; i < seconds.Length; i++)
		{
			// Advances to the absolute frame for each time. For example, 6.5 s is frame 325, minus
			// the frames already run.
			Engine.Frames((int)(seconds[i] * 50) - Time.frameCount);
			// The test tags the template bomb too, hence the minus one.
			Assert.Equal(bombs[i], Count("bomb") - 1);
		}
		// A dropped bomb starts at the plane's height of 50.
		Assert.Equal(50f, GameObject.FindGameObjectsWithTag("bomb")[1].transform.position.y);
	}

	[Fact]
	public void J25_vaisso_lance_launches_16_asteroids_from_24_s_to_102_s()
	{
		vaisso_lance ship = Make<vaisso_lance>("ship");
		ship.Asteroid = new GameObject("asteroid") { tag = "rock" };
		// 1195 frames is 23.9 s. Nothing has launched yet, and only the tagged template counts.
		Engine.Frames(1195);
		Assert.Equal(1, Count("rock"));
		Engine.Frames(10);
		Assert.Equal(2, Count("rock"));
		Assert.Equal(1, ship.cont);
		// At frame 5155, about 103 s, 16 asteroids have been launched besides the template and
		// cont is 2. The 2500 frames after that add none.
		Engine.Frames(3950);
		Assert.Equal(17, Count("rock"));
		Assert.Equal(2, ship.cont);
		Engine.Frames(2500);
		Assert.Equal(17, Count("rock"));
	}
}
