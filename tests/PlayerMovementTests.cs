/*
 * Holds input axes or taps keys, steps frames, and checks the hero's position, the motor's input
 * direction and voler's state.
 */
using UnityEngine;
using Xunit;

/// <summary>J20: the input controllers drive the CharacterMotor stand-in; voler flies on its own controller.</summary>
public class PlayerMovementTests : GameTest
{
	[Fact]
	public void J20_FpsInputController_moves_the_hero_while_the_forward_axis_is_held_and_stops_on_release()
	{
		FPSInputController hero = Make<FPSInputController>("hero");
		Assert.NotNull(hero.GetComponent<CharacterMotor>());
		// Vertical 1 for ten frames moves the hero more than 0.9 along y and not at all along x.
		// After release, one frame lets it settle and five more leave it still.
		Input.SetAxis("Vertical", 1f);
		Engine.Frames(10);
		Vector3 moved = hero.transform.position;
		Assert.True(moved.y > 0.9f);
		Assert.Equal(0f, moved.x);
		Input.SetAxis("Vertical", 0f);
		Engine.Frame();
		moved = hero.transform.position;
		Engine.Frames(5);
		Assert.Equal(moved, hero.transform.position);
	}

	[Fact]
	public void J20_FpsInputController_turns_the_input_by_the_hero_rotation_and_mode_1_squares_it()
	{
		FPSInputController hero = Make<FPSInputController>("hero");
		// Rolled 90 degrees about z, a forward input of 0.5 turns into x -0.5. Mode 1 squares its
		// length to 0.25, which gives x -0.25 and y 0.
		hero.NormalizeMode = 1;
		hero.transform.rotation = Quaternion.Euler(0f, 0f, 90f);
		Input.SetAxis("Vertical", 0.5f);
		Engine.Frame();
		Vector3 direction = hero.GetComponent<CharacterMotor>().inputMoveDirection;
		Assert.Equal(-0.25f, direction.x, 4);
		Assert.Equal(0f, direction.y, 4);
	}

	[Fact]
	public void J20_fps2b_moves_the_hero_sideways_and_stops_on_release()
	{
		fps2b hero = Make<fps2b>("hero");
		// Only x moves, past -0.9 in ten frames, even though Vertical is held at 1 as well.
		Input.SetAxis("Horizontal", -1f);
		Input.SetAxis("Vertical", 1f);
		Engine.Frames(10);
		Vector3 moved = hero.transform.position;
		Assert.True(moved.x < -0.9f);
		Assert.Equal(0f, moved.y);
		Assert.Equal(0f, moved.z);
		Input.SetAxis("Horizontal", 0f);
		Engine.Frame();
		moved = hero.transform.position;
		Engine.Frames(5);
		Assert.Equal(moved, hero.transform.position);
	}

	[Fact]
	public void J20_voler_flies_sideways_on_the_horizontal_axis_and_space_makes_it_rise()
	{
		GameObject bird = Make<CharacterController>("bird").gameObject;
		voler flight = bird.AddComponent<voler>();
		// Horizontal 1 for ten frames gives x 0.8, while y drops below 0.
		Input.SetAxis("Horizontal", 1f);
		Engine.Frames(10);
		Assert.Equal(0.8f, bird.transform.position.x, 3);
		Assert.True(bird.transform.position.y < 0f);
		Input.SetAxis("Horizontal", 0f);
		// A space tap sets gravity to 90. With no horizontal input, x holds while y rises over
		// five frames.
		Tap("space");
		Assert.Equal(90f, flight.gravity);
		float x = bird.transform.position.x, y = bird.transform.position.y;
		Engine.Frames(5);
		Assert.Equal(x, bird.transform.position.x, 4);
		Assert.True(bird.transform.position.y > y);
	}

	[Fact]
	public void J20_voler_a_flight_runs_its_sequence_once_and_hands_back_to_the_walk_after_5_s()
	{
		GameObject hero = Make<CharacterController>("hero").gameObject;
		voler flight = hero.AddComponent<voler>();
		flight.hero = hero;
		flight.mott = hero.AddComponent<CharacterMotor>();
		flight.voleanim = new GameObject("flying");
		flight.WalkingObject = new GameObject("walking");
		flight.coller = new GameObject("stuck");
		// StartPhase 2 starts the flight: within two frames voleanim shows and WalkingObject
		// hides. By 252 frames voler has disabled itself, hidden voleanim and coller, and shown
		// the walk. Turning coller back on afterward stays on, so the sequence runs only once.
		flight.StartPhase = 2;
		Engine.Frames(2);
		Assert.True(flight.voleanim.active && !flight.WalkingObject.active);
		Engine.Frames(250);
		Assert.False(flight.enabled || flight.voleanim.active || flight.coller.active);
		Assert.True(flight.WalkingObject.active);
		flight.coller.active = true;
		Engine.Frames(5);
		Assert.True(flight.coller.active);
	}
}
