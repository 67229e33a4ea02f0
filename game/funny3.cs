/*
 * Moves a player vehicle every frame with a CharacterController, driven by keyboard input and
 * spending Fuel on boosts and jumps. Update rebuilds the move vector from speed, heading and tilt,
 * and switches to the death camera once Fuel drops below 1. OnTriggerEnter reacts to tagged
 * triggers: it advances a chain of markers, ends the run on the death or victory camera, or cuts
 * speed and turns seismeScript on for one second. Main must run before any marker trigger, because
 * it fills the private marker fields by name.
 */
using System;
using UnityEngine;

[Serializable]
public class funny3 : MonoBehaviour
{
	public int startingPitch;
	
	public GameObject PlayerBody;
	
	public seismeScript ottt;
	
	public AudioClip contacter;
	
	public AudioClip folii;
	
	public AudioClip jeti;
	
	public AudioClip DeathSound;
	
	public AudioClip vict;
	
	public float speed;
	
	public float yRotation;
	
	public float jumpSpeed;
	
	public float gravity;
	
	public int Fuel;
	
	public float obli;
	
	public float VerticalInput;
	
	private GameObject Fini;
	
	private GameObject ove;
	
	private GameObject milieu2;
	
	private GameObject milieu;
	
	private GameObject plate;
	
	private GameObject fini_again;
	
	private GameObject again2;
	
	public GameObject GameplayCamera;
	
	public GameObject DeathCamera;
	
	public GameObject VictoryCamera;

	public funny3()
	{
		startingPitch = 2;
		speed = 10f;
		yRotation = 5;
		jumpSpeed = 8f;
		gravity = 20f;
		Fuel = 300;
		VerticalInput = (Input.GetAxis("Vertical") + 3);
	}

	public virtual void switchCam()
	{
		GameplayCamera.active = true;
		DeathCamera.active = false;
		VictoryCamera.active = false;
	}

	public virtual void Start()
	{
		audio.pitch = startingPitch;
		seismeScript.Enabled = false;
	}

	public virtual void Update()
	{
		cam_score.score = Fuel;
		// Pitch follows speed: 10 gives 0.25 and 40 gives 1, while reverse speeds are clamped to 0
		// below.
		audio.pitch = (speed / 40);
		if (!(audio.pitch >= 0))
		{
			audio.pitch = 0;
		}
		yRotation += Input.GetAxis("Horizontal");
		transform.eulerAngles = new Vector3(0, yRotation, obli);
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		// The vector is rebuilt every frame, so vertical velocity is not carried over. With
		// VerticalInput 3 and speed 10, the controller moves 30 units per second along the facing
		// direction.
		Vector3 moveDirection = new Vector3(0, 0, VerticalInput);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		// Tilt grows by 0.6 per frame while it is under 12, so it can pass 12 by up to one step.
		// Left mirrors this toward -12.
		if ((Input.GetKey("right") && obli < 12))
		{
			obli += 0.6f;
		}
		if ((Input.GetKey("left") && obli > -12))
		{
			obli -= 0.6f;
		}
		if (Input.GetKey(KeyCode.K))
		{
			Application.LoadLevel("niv4");
		}
		if (Input.GetKey(KeyCode.F))
		{
			Fuel--;
			moveDirection.y = jumpSpeed;
		}
		// Up adds 8 per second. With no key held, speed decays by 5 per second while positive; at
		// 0 or below, the world-x component is replaced by speed / 10, so -90 drifts sideways at
		// -9.
		if (Input.GetKey("up"))
		{
			speed += (Time.deltaTime * 8);
			if (!(speed >= -15))
			{
				speed += 5;
			}
		}
		else if (!(speed <= 0))
		{
			speed -= (Time.deltaTime * 5);
		}
		else if (!(speed >= 1))
		{
			moveDirection.x = (speed / 10);
		}
		if (Input.GetKey("down"))
		{
			speed -= (Time.deltaTime * 55);
			if (!(speed >= -15))
			{
				speed += 5;
			}
		}
		// Boost costs one Fuel per frame held and stops at Fuel 1, so it cannot reach the death
		// branch on its own; F has no guard and can. The sound plays only on the press frame.
		if ((Input.GetKey("space") && Fuel > 1))
		{
			Fuel--;
			speed += (Time.deltaTime * 78);
		}
		if ((Input.GetKeyDown("space") && Fuel > 1))
		{
			audio.PlayOneShot(jeti);
		}
		if (Fuel < 1)
		{
			DeathCamera.active = true;
			GameplayCamera.active = false;
			UnityEngine.Object.Destroy(VictoryCamera);
			audio.PlayOneShot(DeathSound);
			UnityEngine.Object.Destroy(this);
		}
		// Gravity is taken once from a fresh vector each frame, so a jump frame gives 8 minus 20
		// times deltaTime.
		moveDirection.y = (moveDirection.y - (gravity * Time.deltaTime));
		controller.Move(moveDirection * Time.deltaTime);
	}

	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "dead")
		{
			DeathCamera.active = true;
			GameplayCamera.active = false;
			UnityEngine.Object.Destroy(VictoryCamera);
			UnityEngine.Object.Destroy(GameplayCamera);
			audio.PlayOneShot(DeathSound);
			UnityEngine.Object.Destroy(PlayerBody);
		}
		// Each marker, once touched, moves the next one to one of two fixed points, alternating
		// between them, and is then destroyed. This leads the player back and forth until again2
		// brings up the victory camera.
		if (objetInfo.gameObject.tag == "milieu")
		{
			ove.transform.position = new Vector3(534.8f, 24.7f, 140.9f);
			UnityEngine.Object.Destroy(milieu);
			UnityEngine.Object.Destroy(plate);
		}
		if (objetInfo.gameObject.tag == "ove")
		{
			milieu2.transform.position = new Vector3(23.46f, 52.3f, 869.36f);
			UnityEngine.Object.Destroy(ove);
		}
		if (objetInfo.gameObject.tag == "milieu2")
		{
			Fini.transform.position = new Vector3(534.8f, 24.7f, 140.9f);
			UnityEngine.Object.Destroy(milieu2);
		}
		if (objetInfo.gameObject.tag == "Finish")
		{
			fini_again.transform.position = new Vector3(23.46f, 52.3f, 869.36f);
			UnityEngine.Object.Destroy(Fini);
		}
		if (objetInfo.gameObject.tag == "again")
		{
			again2.transform.position = new Vector3(534.8f, 24.7f, 140.9f);
			UnityEngine.Object.Destroy(fini_again);
		}
		if (objetInfo.gameObject.tag == "again2")
		{
			VictoryCamera.active = true;
			GameplayCamera.active = false;
			UnityEngine.Object.Destroy(DeathCamera);
			UnityEngine.Object.Destroy(PlayerBody);
			audio.PlayOneShot(vict);
		}
		if (objetInfo.gameObject.tag == "boum")
		{
			// The -18 degree tilts on z and x last only one frame, because Update resets
			// eulerAngles from yRotation and obli.
			Vector3 rotation = transform.eulerAngles;
			rotation.z = (transform.eulerAngles.z - 18);
			transform.eulerAngles = rotation;
			rotation = transform.eulerAngles;
			rotation.x = (transform.eulerAngles.x - 18);
			transform.eulerAngles = rotation;
			speed = speed - 1;
			audio.PlayOneShot(contacter);
			seismeScript.Enabled = true;
			yield return new UnityEngine.WaitForSeconds(1);
			seismeScript.Enabled = false;
		}
		if (objetInfo.gameObject.tag == "ayy")
		{
			// Speeds under 150 lose a net 10 (30 becomes -70, then 20). Speeds of 150 or more lose
			// the full 100.
			speed = speed - 100;
			audio.PlayOneShot(folii);
			if (!(speed >= 50))
			{
				speed = speed + 90;
			}
		}
		if (objetInfo.gameObject.tag == "dur")
		{
			// After the one-second wait, a speed that is still negative gets 10 back, so with no
			// input -90 ends at -80.
			speed = -90;
			audio.PlayOneShot(contacter);
			seismeScript.Enabled = true;
			yield return new UnityEngine.WaitForSeconds(1);
			seismeScript.Enabled = false;
			if (!(speed >= 0))
			{
				speed = speed + 10;
			}
		}
	}

	public virtual void Main()
	{
		print(transform.eulerAngles.x);
		print(transform.eulerAngles.y);
		print(transform.eulerAngles.z);
		ottt = (seismeScript)gameObject.GetComponent("seismeScript");
		Fini = GameObject.Find("Fini");
		ove = GameObject.Find("ove");
		milieu2 = GameObject.Find("milieu2");
		milieu = GameObject.Find("milieu");
		plate = GameObject.Find("plate");
		fini_again = GameObject.Find("fini_again");
		again2 = GameObject.Find("again2");
		switchCam();
	}
}
