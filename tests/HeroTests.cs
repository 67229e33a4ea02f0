/*
 * Tests the farm heroes, the sprite-facing scripts and the robot level. Farm builds two heroes
 * that share one score text, one sparkle transform and one rope CharacterMotor: red with crazy and
 * blue with crazy_blue. It cross-links their hero fields so either script can hand control to the
 * other, and Fill supplies every GameObject field left empty. Robot builds a robot whose AI_test,
 * ChaseBehavior, WanderBehavior and Rigidbody states Mode reads back. Said lists, in order, the
 * clip names that femm_robot's AudioSource has played.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class HeroTests : GameTest
{
	/// <summary>
	/// A sprite carries a Renderer, sprite_compo (whose rowNumber Row reads) and sprite_crazy.
	/// </summary>
	static GameObject Sprite(string name)
	{
		var go = new GameObject(name);
		go.AddComponent<Renderer>();
		go.AddComponent<sprite_compo>();
		go.AddComponent<sprite_crazy>();
		return go;
	}

	static int Row(GameObject sprite)
	{
		return sprite.GetComponent<sprite_compo>().rowNumber;
	}

	static GameObject Hero(string name, string tag)
	{
		var go = new GameObject(name) { tag = tag };
		go.AddComponent<FPSInputController>();
		go.AddComponent<AudioSource>();
		go.AddComponent<fade3>().enabled = false;
		return go;
	}

	/// <summary>The level's other objects: every GameObject field still empty gets one of that name.</summary>
	static void Fill(MonoBehaviour script)
	{
		// GetFields with no binding flags returns only public fields. Fields that Farm has already
		// set keep their objects.
		foreach (FieldInfo f in script.GetType().GetFields())
			if (f.FieldType == typeof(GameObject) && f.GetValue(script) == null) f.SetValue(script, new GameObject(f.Name));
	}

	/// <summary>The farm: the red hero with crazy, the blue one with crazy_blue, one score text.</summary>
	static crazy Farm(out crazy_blue blue)
	{
		// The score starts at 100 so that the first frame's drop to 0 can be seen.
		KongAPI.toad = 100;
		KongAPI.scoreSubmitPending = false;
		GameObject red = Hero("hero_red", "Player"), blueHero = Hero("hero_blue", "k4");
		// The blue hero starts with input and controller off, so at first only red is controlled.
		blueHero.GetComponent<FPSInputController>().enabled = false;
		blueHero.GetComponent<CharacterController>().enabled = false;
		crazy farm = red.AddComponent<crazy>();
		blue = blueHero.AddComponent<crazy_blue>();
		// One GUIText is the score display for both scripts, so points from either hero appear in
		// the same text.
		farm.rep = blue.ReplyText = Make<GUIText>("score").gameObject;
		farm.PlayerObject = Sprite("red");
		farm.main = Sprite("red_hand");
		farm.moich = Sprite("red_dirty");
		blue.PlayerObject = Sprite("blue");
		blue.main = Sprite("blue_hand");
		blue.moich = Sprite("blue_dirty");
		farm.LevelBanner = Make<Renderer>("banner").gameObject;
		farm.gagne = blue.gagne = new GameObject("sparkle").transform;
		// In both scripts, hero is the script's own hero and hero2 is the other one, which is the
		// link used when control is handed over.
		farm.hero = blue.hero2 = red;
		farm.hero2 = blue.hero = blueHero;
		farm.contro = red.GetComponent<CharacterController>();
		farm.fps = red.GetComponent<FPSInputController>();
		blue.contro = blueHero.GetComponent<CharacterController>();
		blue.fps = blueHero.GetComponent<FPSInputController>();
		farm.SecondFirstPersonScript = blue.SecondFpsScript = Make<CharacterMotor>("rope");
		Fill(farm);
		Fill(blue);
		// New objects start active. These two are hidden so the tests can see the carried cow and
		// the end message appear.
		farm.vachemoi.active = farm.messfin.active = false;
		return farm;
	}

	[Fact]
	public void J18_crazy_pickups_score_a_cow_is_carried_and_dropped_and_the_star_wants_150()
	{
		crazy farm = Farm(out _);
		GameObject red = farm.gameObject;
		Engine.Frame();
		Assert.Equal(0, KongAPI.toad);
		Assert.True(KongAPI.scoreSubmitPending);
		Collider star = Body("star", "a");
		red.SendMessage("OnTriggerEnter", star);
		// Star a adds 10 to the text at once. The star is destroyed on the next frame, and the red
		// sprite shows row 3 until it returns to 0 after 50 frames.
		Assert.Equal("10 % ", farm.rep.guiText.text);
		Engine.Frame();
		Assert.True(star == null);
		Assert.Equal(3, Row(farm.PlayerObject));
		Engine.Frames(50);
		Assert.Equal(0, Row(farm.PlayerObject));

		// Touching the goal this early only shows messfin, which is hidden again within 151
		// frames.
		red.SendMessage("OnTriggerEnter", Body("goal", "etoile"));
		Assert.True(farm.messfin.active);
		Engine.Frames(151);
		Assert.False(farm.messfin.active);

		Collider cow = Body("cow", "b");
		// Cow b hides the player sprite and shows the carried cow. A second cow adds nothing to
		// the final score. Pen d drops the cow: it spawns a vache clone, adds 10 and sets
		// CodeValue to 1.
		red.SendMessage("OnTriggerEnter", cow);
		Assert.True(farm.vachemoi.active);
		Assert.False(farm.PlayerObject.active);
		red.SendMessage("OnTriggerEnter", Body("cow2", "b"));
		red.SendMessage("OnTriggerEnter", Body("pen", "d"));
		Assert.False(farm.vachemoi.active);
		Assert.True(farm.PlayerObject.active);
		Assert.NotNull(GameObject.Find("vache(Clone)"));
		Assert.Equal("20 % ", farm.rep.guiText.text);
		Assert.Equal(1, farm.CodeValue);

		// Tag h loads nothing by itself, but after it the goal loads crazyB and leaves 70 in
		// KongAPI.toad.
		red.SendMessage("OnTriggerEnter", Body("big", "h"));
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		red.SendMessage("OnTriggerEnter", Body("goal", "etoile"));
		Engine.Frame();
		Assert.Equal("crazyB", Application.loadedLevelName);
		Assert.Equal(70, KongAPI.toad);
	}

	[Fact]
	public void J18_k4_and_k1_hand_control_between_the_heroes_and_the_blue_hero_scores_for_the_red()
	{
		crazy farm = Farm(out crazy_blue blue);
		GameObject red = farm.gameObject, blueHero = blue.gameObject;
		Engine.Frame();
		// Touching the other hero's CharacterController hands control over. The toucher's input
		// and controller turn off, the other hero's turn on, the cameras swap and blue is retagged
		// cil. After 151 frames red is tagged k1.
		red.SendMessage("OnTriggerEnter", blueHero.GetComponent<CharacterController>());
		Assert.False(red.GetComponent<FPSInputController>().enabled || red.GetComponent<CharacterController>().enabled);
		Assert.True(blueHero.GetComponent<FPSInputController>().enabled && blueHero.GetComponent<CharacterController>().enabled);
		Assert.True(farm.FinalCamera.active && !farm.IntroCamera.active);
		Assert.Equal("cil", blueHero.tag);
		Engine.Frames(151);
		Assert.Equal("k1", red.tag);

		// Blue's star k3 adds 5 to the shared text and sets blue's sprite row to 3.
		blueHero.SendMessage("OnTriggerEnter", Body("star", "k3"));
		Engine.Frame();
		Assert.Equal("5 % ", farm.rep.guiText.text);
		Assert.Equal(3, Row(blue.PlayerObject));

		// The same touch from blue gives control back to red and turns blue's first-person camera
		// on.
		blueHero.SendMessage("OnTriggerEnter", red.GetComponent<CharacterController>());
		Assert.True(red.GetComponent<FPSInputController>().enabled && red.GetComponent<CharacterController>().enabled);
		Assert.False(blueHero.GetComponent<FPSInputController>().enabled || blueHero.GetComponent<CharacterController>().enabled);
		Assert.True(blue.FirstPersonCamera.active && !blue.OverviewCamera.active);
		Engine.Frames(151);
		Assert.Equal("k4", blueHero.tag);
	}

	[Fact]
	public void J18_hurts_take_3_from_either_hero_the_score_stops_at_0_and_the_row_shows_the_hurt()
	{
		crazy farm = Farm(out crazy_blue blue);
		Engine.Frame();
		// The two k2 contacts leave 2 %. The mort4 hurt then takes 3 and shows -1 %, and the next
		// frame clamps the text to 0 %.
		farm.SendMessage("OnTriggerEnter", Body("star", "k2"));
		blue.SendMessage("OnTriggerEnter", Body("spike", "k2"));
		Engine.Frame();
		Assert.Equal("2 % ", farm.rep.guiText.text);
		Assert.Equal(2, Row(blue.PlayerObject));
		farm.SendMessage("OnTriggerEnter", Body("spike", "mort4"));
		Assert.Equal("-1 % ", farm.rep.guiText.text);
		Engine.Frame();
		Assert.Equal("0 % ", farm.rep.guiText.text);
		Assert.Equal(2, Row(farm.PlayerObject));
		// After 100 frames both sprites are back from the hurt row 2 to row 0.
		Engine.Frames(100);
		Assert.Equal(0, Row(farm.PlayerObject));
		Assert.Equal(0, Row(blue.PlayerObject));
	}

	[Fact]
	public void J18_the_blue_hero_takes_the_rope_in_hand_holds_it_and_lets_it_go()
	{
		Farm(out crazy_blue blue);
		// The motor on the blue hero is assigned to mott so its grano value can be read.
		var motor = blue.GetComponent<CharacterMotor>();
		blue.mott = motor;
		Behaviour walk = (Behaviour)blue.fps, rope = (Behaviour)blue.SecondFpsScript;
		Engine.Frame();
		// Tag j shows the hand. The rope i swaps it for the rope hand, enables the rope script
		// instead of walking and sets grano to 2. Leaving the rope undoes each of these and sets
		// grano to 1.
		blue.SendMessage("OnTriggerEnter", Body("rope_end", "j"));
		Assert.True(blue.main.active);
		blue.SendMessage("OnTriggerEnter", Body("rope", "i"));
		Assert.True(blue.maincorde.active && !blue.main.active);
		Assert.True(rope.enabled && !walk.enabled);
		Assert.Equal(2, motor.grano);
		blue.SendMessage("OnTriggerExit", Body("rope", "i"));
		Assert.False(blue.maincorde.active);
		Assert.True(walk.enabled && !rope.enabled && blue.PlayerObject.active);
		Assert.Equal(1, motor.grano);
	}

	[Fact]
	public void J18_vache_c_starts_the_level_with_the_cow_carried()
	{
		crazy farm = Farm(out _);
		var start = new GameObject("start");
		// vache_c and moncode are set while the object is inactive. CodeValue is 2 right after
		// activation, before any frame, so the script acted on becoming active.
		start.SetActive(false);
		start.AddComponent<vache_c>().moncode = farm.gameObject;
		start.SetActive(true);
		Assert.Equal(2, farm.CodeValue);
		Engine.Frame();
		Collider cow = Body("cow", "b");
		farm.SendMessage("OnTriggerEnter", cow);
		Engine.Frame();
		// With the cow already carried, touching cow b leaves that cow in place. Dropping at d
		// then adds 10 and sets CodeValue to 1.
		Assert.True(cow != null);
		farm.SendMessage("OnTriggerEnter", Body("pen", "d"));
		Assert.Equal("10 % ", farm.rep.guiText.text);
		Assert.Equal(1, farm.CodeValue);
	}

	[Fact]
	public void J21_sprite_cochon_and_sprite_coc_face_the_way_held_each_with_its_own_sign()
	{
		sprite_cochon pig = Make<sprite_cochon>("pig");
		sprite_coc piglet = Make<sprite_coc>("piglet");
		Input.SetKey("left", true);
		Engine.Frame();
		// Holding left gives the pig a positive x scale and the piglet a negative one, each at its
		// own size, with y at 1. Holding d reverses both signs.
		Assert.Equal(0.1279525f, pig.transform.localScale.x);
		Assert.Equal(-0.01242464f, piglet.transform.localScale.x);
		Assert.Equal(1f, pig.transform.localScale.y);
		Input.SetKey("left", false);
		Input.SetKey("d", true);
		Engine.Frame();
		Assert.Equal(-0.1279525f, pig.transform.localScale.x);
		Assert.Equal(0.01242464f, piglet.transform.localScale.x);
	}

	[Fact]
	public void J21_vache_cra_arrows_and_wasd_set_the_row_and_facing_and_modes_2_3_pin_the_row()
	{
		vache_cra cow = Make<vache_cra>("cow");
		cow.gameObject.AddComponent<Renderer>();
		sprite_compo sheet = cow.gameObject.AddComponent<sprite_compo>();
		Engine.Frame();
		// With no key the row is 0. D sets row 1 and a negative x scale, and left gives a positive
		// one. W keeps row 1 and the facing. In ControlMode 3, d shows row 3 and leaves the facing
		// as it was.
		Assert.Equal(0, sheet.rowNumber);
		Input.SetKey("d", true);
		Engine.Frame();
		Assert.Equal(1, sheet.rowNumber);
		Assert.Equal(-0.0197f, cow.transform.localScale.x);
		Input.SetKey("d", false);
		Input.SetKey("left", true);
		Engine.Frame();
		Assert.Equal(0.0197f, cow.transform.localScale.x);
		Input.SetKey("left", false);
		Input.SetKey("w", true);
		Engine.Frame();
		Assert.Equal(1, sheet.rowNumber);
		Assert.Equal(0.0197f, cow.transform.localScale.x);
		cow.ControlMode = 3;
		Input.SetKey("d", true);
		Engine.Frame();
		Assert.Equal(3, sheet.rowNumber);
		Assert.Equal(0.0197f, cow.transform.localScale.x);
	}

	static femm_robot Robot(out GameObject robot, out Collider hero)
	{
		robot = new GameObject("cube_robot");
		robot.AddComponent<Rigidbody>();
		robot.AddComponent<CharacterController>();
		var route = new GameObject("route");
		new GameObject("wp").transform.parent = route.transform;
		route.transform.position = new Vector3(0, 0, 50);
		robot.AddComponent<AI_test>().waypointContainer = route;
		robot.AddComponent<ChaseBehavior>();
		robot.AddComponent<WanderBehavior>();
		femm_robot her = Make<femm_robot>("femme");
		her.gameObject.AddComponent<AudioSource>();
		foreach (FieldInfo f in typeof(femm_robot).GetFields())
			if (f.FieldType == typeof(AudioClip)) f.SetValue(her, new AudioClip { name = f.Name });
		// The hero starts tagged a, and femm_robot moves the tag through b, c, e and f as the
		// zones are entered and left.
		hero = Body("hero", "a");
		her.hero = hero.gameObject;
		her.door = new GameObject("door");
		Engine.Frame();
		return her;
	}

	static string Said(femm_robot her)
	{
		return string.Join(" ", her.audio.played.ConvertAll(c => c.name));
	}

	static string Mode(GameObject robot)
	{
		// Adds one word for each enabled behaviour and pause for a kinematic body, so all three
		// behaviours on gives drivechasewander.
		return (robot.GetComponent<AI_test>().enabled ? "drive" : "") + (robot.GetComponent<ChaseBehavior>().enabled ? "chase" : "")
			+ (robot.GetComponent<WanderBehavior>().enabled ? "wander" : "") + (robot.rigidbody.isKinematic ? "pause" : "");
	}

	[Fact]
	public void J31_femm_robot_zones_walk_the_hero_tags_and_key_1_while_following_starts_her_driving()
	{
		femm_robot her = Robot(out GameObject robot, out Collider hero);
		her.SendMessage("OnTriggerEnter", hero);
		// Two entries move the tag from a to b. After 455 frames a third entry gives c.
		her.SendMessage("OnTriggerEnter", hero);
		Assert.Equal("b", hero.tag);
		Engine.Frames(455);
		her.SendMessage("OnTriggerEnter", hero);
		Assert.Equal("c", hero.tag);
		Tap("1");
		// By this point unson and deuxson have played, in that order.
		Assert.Equal("unson deuxson", Said(her));
		Engine.Frames(455);
		her.SendMessage("OnTriggerEnter", hero);
		// The next entry sets IsFollowing to 1 with all three behaviours on. Key 1 then leaves
		// only driving.
		Assert.Equal(1, her.IsFollowing);
		Assert.Equal("drivechasewander", Mode(robot));
		Tap("1");
		Assert.Equal("drive", Mode(robot));
		Engine.Frames(100);
		// After 100 frames three more clips have played and the tag is e. Leaving 360 frames later
		// gives f, with cinqson last, and exit l loads femme_robotB.
		Assert.Equal("unson deuxson troisson troissson troissson", Said(her));
		Assert.Equal("e", hero.tag);
		Engine.Frames(360);
		her.SendMessage("OnTriggerExit", hero);
		Assert.Equal("f", hero.tag);
		Assert.EndsWith("cinqson", Said(her));
		her.SendMessage("OnTriggerEnter", Body("exit", "l"));
		Engine.Frame();
		Assert.Equal("femme_robotB", Application.loadedLevelName);
	}

	[Fact]
	public void J31_femm_robot_after_the_door_1_pauses_2_drives_and_after_boum_3_wanders()
	{
		femm_robot her = Robot(out GameObject robot, out Collider hero);
		// Key 3 before the bomb changes nothing: all three behaviours stay on.
		Tap("3");
		Assert.Equal("drivechasewander", Mode(robot));
		her.SendMessage("OnTriggerEnter", Body("bomb", "boum"));
		// After boum, entering h hides the door and plays presss3 and then porte.
		her.SendMessage("OnTriggerEnter", Body("gate", "h"));
		Assert.False(her.door.active);
		Assert.Equal("presss3 porte", Said(her));
		// Key 1 then pauses the robot, 2 makes it drive and 3 makes it wander, and each mode holds
		// across later frames.
		Tap("1");
		Assert.Equal("pause", Mode(robot));
		Engine.Frames(140);
		Assert.Equal("pause", Mode(robot));
		Tap("2");
		Assert.Equal("drive", Mode(robot));
		Engine.Frames(200);
		Assert.Equal("drive", Mode(robot));
		Tap("3");
		Assert.Equal("wander", Mode(robot));
		// Leaving h shows the door again and plays porte a second time.
		her.SendMessage("OnTriggerExit", Body("gate", "h"));
		Assert.True(her.door.active);
		Assert.Equal("presss3 porte porte", Said(her));
	}
}
