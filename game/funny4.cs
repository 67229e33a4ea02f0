/*
 * Runs the player vehicle with a CharacterController. Each Update turns arrow, space and F input
 * into speed, tilt and a fresh move vector, publishes Fuel to cam_score.score, and shows the death
 * camera when Fuel falls below 1. Tagged triggers advance a marker chain that alternates between
 * two fixed points, or switch to the death or victory camera, or slow the vehicle while
 * seismeScript is on for a second. Main fills the marker fields and activates only the gameplay
 * camera, and OnTriggerEnter depends on both.
 */
using System;
using UnityEngine;

[Serializable]
public class funny4 : MonoBehaviour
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

	public funny4()
	{
		startingPitch = 2;
		speed = 10f;
		yRotation = 5;
		jumpSpeed = 8f;
		gravity = 20f;
		Fuel = 300;
		// Read once, at construction, so the forward factor stays fixed afterwards; with no
		// vertical input it is 3.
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
		audio.pitch = (speed / 40);
		if (!(audio.pitch >= 0))
		{
			audio.pitch = 0;
		}
		yRotation += Input.GetAxis("Horizontal");
		// Any x tilt, or z tilt set elsewhere, is overwritten here every frame.
		transform.eulerAngles = new Vector3(0, yRotation, obli);
		CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
		Vector3 moveDirection = new Vector3(0, 0, VerticalInput);
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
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
			Application.LoadLevel("niv5");
		}
		// Holding F spends one Fuel per frame with no lower bound, so it can bring Fuel to 0 and
		// trigger the death branch.
		if (Input.GetKey(KeyCode.F))
		{
			Fuel--;
			moveDirection.y = jumpSpeed;
		}
		// The else branches run only when up is not held. Positive speed decays by 5 per second,
		// and at speed 0 or below the world-x component becomes speed / 10.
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
			// Down brakes at 55 per second, and the check adds 5 back whenever speed drops below
			// -15.
			speed -= (Time.deltaTime * 55);
			if (!(speed >= -15))
			{
				speed += 5;
			}
		}
		if ((Input.GetKey("space") && Fuel > 1))
		{
			Fuel--;
			speed += (Time.deltaTime * 78);
		}
		if ((Input.GetKeyDown("space") && Fuel > 1))
		{
			audio.PlayOneShot(jeti);
		}
		// Destroying this component ends later Updates, but the move below still applies for this
		// frame.
		if (Fuel < 1)
		{
			DeathCamera.active = true;
			GameplayCamera.active = false;
			UnityEngine.Object.Destroy(VictoryCamera);
			audio.PlayOneShot(DeathSound);
			UnityEngine.Object.Destroy(this);
		}
		moveDirection.y = (moveDirection.y - (gravity * Time.deltaTime));
		controller.Move(moveDirection * Time.deltaTime);
	}

	/// <summary>
	/// Runs as a coroutine so that boum and dur can wait one second before turning seismeScript
	/// off. A collider carries one tag, so only one branch applies.
	/// </summary>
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
		// Markers appear at the two fixed points in turn (milieu, ove, milieu2, Finish, again,
		// again2), and each one is destroyed once touched.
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
			// 30 becomes -70 and then 20, a net loss of 10. A speed of 150 or more keeps the full
			// loss of 100.
			speed = speed - 100;
			audio.PlayOneShot(folii);
			if (!(speed >= 50))
			{
				speed = speed + 90;
			}
		}
		if (objetInfo.gameObject.tag == "dur")
		{
			// Set to -90, then after one second raised by 10 if still negative, giving -80 with no
			// input.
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

	/// <summary>
	/// GameObject.Find returns null for a name not in the scene, and the matching trigger branch
	/// then uses that null.
	/// </summary>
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
