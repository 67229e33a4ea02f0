/*
 * Checks the camera scripts against a target built by Target: the follow cameras must settle
 * behind and above it, SmoothLookAt must turn toward it, minimap must place its dot, and
 * CameraSwitcher must toggle cameras by key. Faces and SettledBehind turn the expected pose into
 * assertions rounded to a few decimal places. They therefore pass once the smoothing has
 * converged, without needing exact values.
 */
using UnityEngine;
using Xunit;

public class CameraTests : GameTest
{
	/// <summary>
	/// Places the target at height 2, turned by yaw degrees about the vertical axis.
	/// </summary>
	static Transform Target(float yaw)
	{
		var target = new GameObject("target");
		target.transform.position = new Vector3(0, 2, 0);
		target.transform.eulerAngles = new Vector3(0, yaw, 0);
		return target.transform;
	}

	static void Faces(Component cam, Transform target)
	{
		// A dot product of 1 between the camera's forward vector and the unit direction to the
		// target means both point the same way, checked to three decimal places.
		Assert.Equal(1f, Vector3.Dot(cam.transform.forward, (target.position - cam.transform.position).normalized), 3);
	}

	/// <summary>10 behind the target turned to 90, 5 above its height, looking at it.</summary>
	static void SettledBehind(Component cam, Transform target)
	{
		// Worked example: with yaw 90 the target faces +x. Ten units behind it is x = -10, z = 0,
		// and 5 above its height of 2 is y = 7.
		Assert.Equal(7f, cam.transform.position.y, 2);
		Assert.Equal(-10f, cam.transform.position.x, 1);
		Assert.Equal(0f, cam.transform.position.z, 1);
		Faces(cam, target);
	}

	[Fact]
	public void J26_SmoothFollow2_closes_on_the_target_height_and_heading_and_looks_at_it()
	{
		Transform target = Target(90);
		SmoothFollow2 cam = Make<SmoothFollow2>("camera");
		cam.target = target;
		Engine.Frame();
		// After one frame, SmoothFollow2 has only started rising toward the target height, so y is
		// still between 0.1 and 1.
		Assert.InRange(cam.transform.position.y, 0.1f, 1f);
		Engine.Frames(300);
		SettledBehind(cam, target);
	}

	[Fact]
	public void J26_SmoothFollow_turns_to_face_the_target_and_settles_behind_it()
	{
		Transform target = Target(90);
		SmoothFollow cam = Make<SmoothFollow>("camera");
		cam.target = target;
		Engine.Frame();
		// Unlike SmoothFollow2, SmoothFollow must already face the target after the first frame.
		Faces(cam, target);
		Engine.Frames(300);
		SettledBehind(cam, target);
	}

	[Fact]
	public void J26_SmoothLookAt_turns_by_degrees_or_at_once_and_freezes_a_body_rotation()
	{
		Transform target = Target(0);
		target.position = new Vector3(10, 0, 0);
		SmoothLookAt look = Make<SmoothLookAt>("camera");
		Rigidbody body = look.gameObject.AddComponent<Rigidbody>();
		look.target = target;
		Engine.Frame();
		// The first frame freezes the Rigidbody's rotation and turns the yaw only part way, 5 to
		// 20 degrees, toward the target at +x, which is yaw 90.
		Assert.True(body.freezeRotation);
		Assert.InRange(look.transform.eulerAngles.y, 5f, 20f);
		Engine.Frames(100);
		Assert.Equal(90f, look.transform.eulerAngles.y, 1);
		// With smoothing off, moving the target to -z gives yaw 180 after a single frame.
		look.smooth = false;
		target.position = new Vector3(0, 0, -10);
		Engine.Frame();
		Assert.Equal(180f, look.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void J26_minimap_puts_the_red_dot_at_the_object_place_on_the_map()
	{
		minimap walker = Make<minimap>("walker");
		Collider terrain = Body("terrain", "Untagged");
		// The expected dot follows from this setup: x = 250 is 0.25 of the 1000-wide terrain,
		// which is 0.25 below its middle. Times the map scale of 10, that is 2.5 short of the map
		// centre at 500, giving 497.5. In the same way, z = 750 gives 502.5.
		terrain.transform.localScale = new Vector3(1000, 1, 1000);
		Renderer map = Make<Renderer>("map");
		map.transform.position = new Vector3(500, 0, 500);
		map.transform.localScale = new Vector3(10, 1, 10);
		Renderer dot = Make<Renderer>("dot");
		dot.transform.localScale = new Vector3(0.2f, 0.4f, 0.2f);
		walker.terrain = terrain.transform;
		walker.miniMap = map.transform;
		walker.redDot = dot.transform;
		walker.transform.position = new Vector3(250, 30, 750);
		Engine.Frame();
		Assert.True(new Vector3(497.5f, 0.7f, 502.5f) == dot.transform.position);
	}

	[Fact]
	public void J26_CameraSwitcher_C_shows_the_first_two_cameras_and_V_the_third_alone()
	{
		CameraSwitcher switcher = Make<CameraSwitcher>("switcher");
		switcher.FirstCamera = Make<Camera>("cam1").gameObject;
		switcher.SecondCamera = Make<Camera>("cam2").gameObject;
		switcher.ThirdCamera = Make<Camera>("cam3").gameObject;
		// Pressing V leaves only the third camera active. Pressing C then turns the first two back
		// on and the third off.
		Tap("v");
		Assert.False(switcher.FirstCamera.active);
		Assert.False(switcher.SecondCamera.active);
		Assert.True(switcher.ThirdCamera.active);
		Tap("c");
		Assert.True(switcher.FirstCamera.active);
		Assert.True(switcher.SecondCamera.active);
		Assert.False(switcher.ThirdCamera.active);
	}
}
