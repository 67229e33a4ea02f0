/*
 * Drives a vehicle through a CharacterController, with speed, steering, tilt, jumps and boosts
 * read from the keyboard each frame and fuel spent by jumping and boosting. Update rebuilds the
 * move vector from speed and heading every frame and also sets engine pitch and the shared score
 * from Fuel. OnTriggerEnter runs as a coroutine: tagged triggers move the next checkpoint into
 * place, shake the scene through seismeScript for one second, change speed, or end the run. Main
 * must run before any trigger is hit, because the checkpoint objects are found only there. It also
 * starts the chase camera.
 */
using UnityEngine;
using System;
using System.Collections;
using Boo.Lang.Runtime;

[Serializable]
public class funny5 : MonoBehaviour
{
	public int startingPitch = 2;
	public GameObject Vehicle;
	private GameObject Fini;
	private GameObject ove;
	private GameObject milieu2;
	private GameObject milieu;
	private GameObject plate;
	private GameObject fini_again;
	private GameObject again2;
	public seismeScript ottt;
	public AudioClip contacter;
	public AudioClip folii;
	public AudioClip jeti;
	public AudioClip DeathSound;
	public AudioClip vict;
	public float speed = 10.0f;
	public float yRotation = 5f;
	public float jumpSpeed = 8.0f;
	public float gravity = 20.0f;
	public GameObject ChaseCamera;
	public GameObject DeathCamera;
	public GameObject FinishCamera;
	public int Fuel = 300;
	public float obli = 0f;
	public float ForwardInput = Input.GetAxis("Vertical") + 3;
	
	public virtual void switchCam()
	{
		// Turns on only the chase view; death and finish views are turned on later by fuel loss or
		// by the dead and again2 triggers.
		ChaseCamera.active = true;
		DeathCamera.active = false; 
		FinishCamera.active = false;
	}
	
	public virtual void Start()
	{
		audio.pitch = startingPitch;
		// Enabled is set through the type, so the shake is switched on and off for every
		// seismeScript at once.
		seismeScript.Enabled = false;
	}
	
	public virtual void Update()
	{
		
		
		cam_score.score = Fuel;
		
		// Pitch follows speed, so speed 10 gives pitch 0.25; any negative speed is clamped to
		// pitch 0.
		audio.pitch = speed/40;
		if(!(audio.pitch >= 0))
		{
			audio.pitch = 0;
		}
		
		// Yaw keeps adding the horizontal axis, while obli is written as the z roll on every
		// frame.
		yRotation += Input.GetAxis("Horizontal");
		transform.eulerAngles = new Vector3(0, yRotation, obli);
		
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
		// The local forward vector is turned into world space and then scaled by speed, so a
		// negative speed drives the vehicle backwards.
		Vector3 dir = new Vector3(0, 0, ForwardInput);
		dir = transform.TransformDirection(dir);
		
		dir *= speed;
		
		// Each arrow tilts the vehicle its own way, up to 12 either side.
		if(Input.GetKey("right") && obli < 12)
		{
			obli = obli + 0.6f;
		}
		if(Input.GetKey("left") && obli > -12)
		{
			obli = obli - 0.6f;
		}
		
		if(Input.GetKey(KeyCode.K))
		{Application.LoadLevel("niv6");}
		
		// The jump costs one fuel per frame held and does not check Fuel. Because the boost stops
		// at 1, only this key can take Fuel below 1 in this class.
		if(Input.GetKey(KeyCode.F))
		{
			Fuel--;
			dir.y = jumpSpeed;
		}
		
		if(Input.GetKey("up"))
		{
			speed += Time.deltaTime * 8;
			
			// Speed under -15 is pushed back up by 5, so -16 becomes -11.
			if(!(speed >= -15))
			{
				speed += 5;
			}
		}
		else
		{
			if(!(speed <= 0))
			{
				speed -= Time.deltaTime * 5;
			}
			else
			{
				// With no up key and speed at or below 0, dir.x is replaced by a sideways drift:
				// speed -20 sets dir.x to -2.
				if(!(speed >= 1))
				{
					dir.x = speed/10; 
				}
			}
		}
		
		if(Input.GetKey("down"))
		{
			// Braking removes 55 per second, far faster than the 5 per second of coasting.
			speed -= Time.deltaTime * 55;
			
			if(!(speed >= -15))
			{
				speed += 5;
			}
		}
		
		// The boost needs space held and more than 1 fuel.
		if(Input.GetKey("space") && Fuel > 1)
		{
			Fuel--;
			speed += Time.deltaTime * 78;
		}
		
		if(Input.GetKeyDown("space") && Fuel > 1)
		{
			audio.PlayOneShot(jeti);
		}
		
		// Destroying this component stops Update, so the death switch runs only once.
		if(Fuel < 1)
		{
			DeathCamera.active = true;
			ChaseCamera.active = false;
			Destroy(FinishCamera);
			audio.PlayOneShot(DeathSound);
			Destroy(this);
		}
		
		// dir is rebuilt every frame, so gravity does not build up over time. It only lowers this
		// frame's y velocity, which Move then scales by deltaTime.
		dir.y -= gravity * Time.deltaTime;
		controller.Move(dir * Time.deltaTime);
	}
	
	/// <summary>
	/// Checkpoints form a chain: milieu, ove, milieu2, Finish and again each move the next one into
	/// place and destroy an earlier one. The next one goes to either (534.8, 24.7, 140.9) or
	/// (23.46, 52.3, 869.36), taking turns, and again2 ends the run.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider objetInfo) 
	{
		if(objetInfo.gameObject.tag == "dead")
		{
			DeathCamera.active = true;
			ChaseCamera.active = false;
			Destroy(FinishCamera);
			Destroy(ChaseCamera);
			audio.PlayOneShot(DeathSound);
			Destroy(Vehicle);
		}
		if(objetInfo.gameObject.tag == "milieu")
		{
			// The three assignments set x, y and z one after another, which together place ove at
			// one point.
			ove.transform.position = (new Vector3(534.8f, ove.transform.position.y, ove.transform.position.z));
			ove.transform.position = (new Vector3(ove.transform.position.x, 24.7f, ove.transform.position.z));
			ove.transform.position = (new Vector3(ove.transform.position.x, ove.transform.position.y, 140.9f));
			Destroy(milieu);
			Destroy(plate);
		}
		
		if(objetInfo.gameObject.tag == "ove")
		{
			milieu2.transform.position = (new Vector3(23.46f, milieu2.transform.position.y, milieu2.transform.position.z));
			milieu2.transform.position = (new Vector3(milieu2.transform.position.x, 52.3f, milieu2.transform.position.z));
			milieu2.transform.position = (new Vector3(milieu2.transform.position.x, milieu2.transform.position.y, 869.36f));
			Destroy(ove);
		}
		
		if(objetInfo.gameObject.tag == "milieu2")
		{
			Fini.transform.position = (new Vector3(534.8f, Fini.transform.position.y, Fini.transform.position.z));
			Fini.transform.position = (new Vector3(Fini.transform.position.x, 24.7f, Fini.transform.position.z));
			Fini.transform.position = (new Vector3(Fini.transform.position.x, Fini.transform.position.y, 140.9f));
			Destroy(milieu2);
		}
		
		if(objetInfo.gameObject.tag == "Finish")
		{
			fini_again.transform.position = (new Vector3(23.46f, fini_again.transform.position.y, fini_again.transform.position.z));
			fini_again.transform.position = (new Vector3(fini_again.transform.position.x, 52.3f, fini_again.transform.position.z));
			fini_again.transform.position = (new Vector3(fini_again.transform.position.x, fini_again.transform.position.y, 869.36f));
			Destroy(Fini);
		}
		
		if(objetInfo.gameObject.tag == "again")
		{
			again2.transform.position = (new Vector3(534.8f, again2.transform.position.y, again2.transform.position.z));
			again2.transform.position = (new Vector3(again2.transform.position.x, 24.7f, again2.transform.position.z));
			again2.transform.position = (new Vector3(again2.transform.position.x, again2.transform.position.y, 140.9f));
			Destroy(fini_again);
		}
		if(objetInfo.gameObject.tag == "again2")
		{
			FinishCamera.active = true;
			ChaseCamera.active = false;
			Destroy(DeathCamera);
			Destroy(Vehicle);
			audio.PlayOneShot(vict);
		}
		
		if(objetInfo.gameObject.tag == "boum")
		{
			// The hit tilts the vehicle 18 degrees on z and on x, until Update sets the angles again.
			Vector3 rotation = transform.eulerAngles;
			rotation.z = rotation.z - 18;
			transform.eulerAngles = rotation;
			rotation = transform.eulerAngles;
			rotation.x = rotation.x - 18;
			transform.eulerAngles = rotation;
			// Besides the tilt, a hit costs one unit of speed and shakes the scene for one second.
			speed = speed - 1;
			audio.PlayOneShot(contacter);
			seismeScript.Enabled = true;
			yield return new WaitForSeconds (1);
			seismeScript.Enabled = false;
		}
		
		if(objetInfo.gameObject.tag == "ayy")
		{
			speed = speed - 100;
			audio.PlayOneShot(folii);
			// Speed 120 drops to 20 and is raised to 110; speed 30 drops to -70 and is raised to
			// 20.
			if(!(speed >= 50))
			{
				speed += 90;
			}
		}
		if(objetInfo.gameObject.tag == "dur")
		{
			speed = -90;
			audio.PlayOneShot(contacter);
			seismeScript.Enabled = true;
			yield return new WaitForSeconds (1);
			seismeScript.Enabled = false;
			// Update keeps changing speed during the one-second wait, so this checks the value
			// after the wait: -90 still unchanged becomes -80.
			if(!(speed >= 0))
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
		// ottt gets this object's own seismeScript, looked up by type name.
		ottt = (seismeScript) gameObject.GetComponent("seismeScript");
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
