/*
 * Drives a robot's voice lines, its movement scripts and a door from trigger events and number
 * keys. Trigger enters and exits play clips, retag hero, toggle door and raise the DoorOpened and
 * BoomTriggered flags. Update turns keys and those flags into an enfinsuis code and maps that code
 * to foll, which picks the behaviour that is enabled on robot. Most replies wait on ouison, which
 * ReplyCooldown holds at 0.
 */
using UnityEngine;
using System.Collections;

public class femm_robot : MonoBehaviour {

						public AudioClip 				unson;
						public AudioClip		deuxson;
						public AudioClip		troisson;
						public AudioClip		troissson;
						public AudioClip		quatson;
						public AudioClip		cinqson;
						public AudioClip		cinqqson;
						public AudioClip			ccson;
						public AudioClip			sixson;
						public AudioClip			setson;
						public AudioClip			settson;
						public AudioClip			huison;
						public AudioClip			huisson;
						public AudioClip			calc;
						public AudioClip			calcc;

						public GameObject 				hero;
						public GameObject 				door;

						public AudioClip 				porte;

						public AudioClip 				namson2;
						public AudioClip 				namson3;
						public AudioClip 				presss3;

						/// <summary>
						/// A value of 1 lets a gated reply play. Every ReplyCooldown start sits
						/// behind an ouison==1 check, so at most one cooldown runs at a time.
						/// </summary>
						public		int					ouison=1;
						/// <summary>
						/// Movement mode: 1 enables AI_test alone, 2 disables all three behaviours,
						/// and 3 enables WanderBehavior alone. A value of 0 or any other value
						/// leaves them as they are.
						/// </summary>
						public		int					foll;
						public		int					IsFollowing;
						public		int					unef;

						/// <summary>
						/// Request code set by keys and jetesuis. Update maps 1 and 3 to foll 1, 2
						/// to foll 2 and 4 to foll 3.
						/// </summary>
						public		int					enfinsuis;

						public 			int				DoorOpened;
						public			bool	BoomTriggered;

						
						/// <summary>
						/// robot is assigned in Main, which Unity calls once before Start;
						/// Update dereferences it every frame.
						/// </summary>
						private GameObject robot;



						void Update () {
										// These are looked up by type name every frame, and all
										// three must exist on robot whenever foll is 1, 2 or 3.
										Behaviour  	script_ia 	= (Behaviour)robot.GetComponent("ChaseBehavior");
										Behaviour  	script_ia2 	= (Behaviour)robot.GetComponent("WanderBehavior");
										Behaviour  	script_voiture 	= (Behaviour)robot.GetComponent("AI_test");
										// unef is set here and never cleared, so holding key 1 on
										// later frames does not start jetesuis again.
										if(IsFollowing==1&&Input.GetKey (KeyCode.Alpha1)&&unef==0)
										{
														StartCoroutine(jetesuis());
														audio.PlayOneShot(troissson);
														foll=1;
														unef=1;

										}
										if(enfinsuis==1){
														foll=1;
														unef=1;
										}

										if(enfinsuis==2){
														foll=2;
										}

										if(enfinsuis==3){
														foll=1;
										}
										if(enfinsuis==4){
														foll=3;
										}
										if(foll==1){
														script_voiture.enabled=true;
														script_ia.enabled=false;
														script_ia2.enabled=false;
										}
										if(foll==2){
														script_voiture.enabled=false;
														script_ia.enabled=false;
														script_ia2.enabled=false;
														// Started on every frame while foll is 2; from 3 s on,
														// the pause begun 3 s earlier clears isKinematic after
														// each Update, so only the first 3 s hold the body.
														StartCoroutine(KinematicPause());
										}
										if(foll==3){
														script_voiture.enabled=false;
														script_ia.enabled=false;
														script_ia2.enabled=true;
										}

										// With DoorOpened at 1, key 2 requests foll 1 and clears
										// isKinematic at once, and key 1 requests foll 2 with a
										// settson reply if ouison allows.
										if(DoorOpened==1){
														if(Input.GetKey (KeyCode.Alpha2)){
																		robot.rigidbody.isKinematic=false;
																		enfinsuis=3;
														}
													
														if(Input.GetKey (KeyCode.Alpha1))
														{
																		enfinsuis=2;

																		if(ouison==1){
																						StartCoroutine(ReplyCooldown());
																						audio.PlayOneShot(settson);}
										}
										}

										// Key 3 counts only after a boum trigger, and enfinsuis 4
										// enables WanderBehavior alone.
										if(BoomTriggered){
														if(Input.GetKey (KeyCode.Alpha3)){
																		enfinsuis=4;
														}
										}
						}

						/// <summary>
						/// After two seconds this replays troissson, retags hero as e, which the
						/// exit e branch matches, and sets enfinsuis to 1 so foll stays 1.
						/// </summary>
						IEnumerator jetesuis (){
										yield return new WaitForSeconds(2);
										audio.PlayOneShot(troissson);
										hero.tag="e";
										
										enfinsuis=1;
						}
						/// <summary>
						/// StartCoroutine runs this body up to its first yield right away, so
						/// ouison is already 0 when the caller goes on, and it returns to 1 nine
						/// seconds later.
						/// </summary>
						IEnumerator ReplyCooldown (){
										ouison=0;
										yield return new WaitForSeconds(9);
										ouison=1;
						}
						IEnumerator KinematicPause (){
										robot.rigidbody.isKinematic=true;
										yield return new WaitForSeconds(3);
										robot.rigidbody.isKinematic=	false;
						}
						/// <summary>
						/// Each tag block is tested in turn. After one gated block starts a
						/// cooldown, later gated blocks in the same call are skipped, while h, l
						/// and n always act.
						/// </summary>
						void OnTriggerEnter(Collider objetInfo) {
										
										if(objetInfo.gameObject.tag=="a"&&ouison==1){
														StartCoroutine(ReplyCooldown());
														hero.tag="b";
														audio.PlayOneShot(unson);
										}
										if(objetInfo.gameObject.tag=="b"&&ouison==1){
														StartCoroutine(ReplyCooldown());
														hero.tag="c";
														audio.PlayOneShot(deuxson);
										}
										if(objetInfo.gameObject.tag=="c"&&ouison==1){
														StartCoroutine(ReplyCooldown());
														audio.PlayOneShot(troisson);
														IsFollowing=1;

										}
										if(objetInfo.gameObject.tag=="d"&&ouison==1){
														StartCoroutine(ReplyCooldown());
														audio.PlayOneShot(quatson);
														IsFollowing=1;
										}
										// The door hides and DoorOpened is set even during a
										// cooldown; only the sixson reply waits on ouison.
										if(objetInfo.gameObject.tag=="h"){
														door.active=false;
														audio.PlayOneShot(porte);
														DoorOpened=1;
														if(ouison==1){
																		StartCoroutine(ReplyCooldown());
																		audio.PlayOneShot(sixson);}
										}
										if(objetInfo.gameObject.tag=="k"&&ouison==1){
														StartCoroutine(ReplyCooldown());
														audio.PlayOneShot(huison);
										}
										if(objetInfo.gameObject.tag=="l"){
														Application.LoadLevel("femme_robotB");
										}
										if(objetInfo.gameObject.tag=="m"&&ouison==1){
														StartCoroutine(ReplyCooldown());
														audio.PlayOneShot(calc);
										}
										if(objetInfo.gameObject.tag=="q"&&ouison==1){
														StartCoroutine(ReplyCooldown());
														audio.PlayOneShot(ccson);
														DoorOpened=1;
										}
										if(objetInfo.gameObject.tag=="n"){
														Application.LoadLevel("femme_porteE");
										}
										if(objetInfo.gameObject.tag=="boum"&&ouison==1){
														StartCoroutine(ReplyCooldown());
														audio.PlayOneShot(presss3);
														BoomTriggered=true;
										}

		}
		/// <summary>
		/// The e, f, p and o blocks retag hero in a cycle from e to f to p to o and back to e, with
		/// one clip for each step.
		/// </summary>
		void OnTriggerExit(Collider objetInfo){
						if(objetInfo.gameObject.tag=="e"&&ouison==1){
										StartCoroutine(ReplyCooldown());
										audio.PlayOneShot(cinqson);
										hero.tag="f";
						}
						if(objetInfo.gameObject.tag=="boum"&&ouison==1){
										StartCoroutine(ReplyCooldown());
										audio.PlayOneShot(presss3);
										BoomTriggered=true;
						}
						if(objetInfo.gameObject.tag=="f"&&ouison==1){
										StartCoroutine(ReplyCooldown());
										audio.PlayOneShot(cinqqson);
										hero.tag="p";
						}
						if(objetInfo.gameObject.tag=="p"&&ouison==1){
										StartCoroutine(ReplyCooldown());
										audio.PlayOneShot(namson2);
										hero.tag="o";
						}
						if(objetInfo.gameObject.tag=="o"&&ouison==1){
										StartCoroutine(ReplyCooldown());
										audio.PlayOneShot(namson3);
										hero.tag="e";
						}
						// Leaving h shows the door again, but DoorOpened stays 1.
						if(objetInfo.gameObject.tag=="h"){
										door.active=true;
													audio.PlayOneShot(porte);
						}
						if(objetInfo.gameObject.tag=="j"){
										door.active=false;
										audio.PlayOneShot(porte);
										if(ouison==1){
														StartCoroutine(ReplyCooldown());
														audio.PlayOneShot(sixson);}
						}
						if(objetInfo.gameObject.tag=="k"&&ouison==1){
										StartCoroutine(ReplyCooldown());
										audio.PlayOneShot(huisson);
						}
						if(objetInfo.gameObject.tag=="m"&&ouison==1){
										StartCoroutine(ReplyCooldown());
										audio.PlayOneShot(calcc);
						}
						if(objetInfo.gameObject.tag=="q"&&ouison==1){
										StartCoroutine(ReplyCooldown());
										audio.PlayOneShot(ccson);
										DoorOpened=1;
						}

		}

	/// <summary>
	/// GameObject.Find returns null when no active object is named cube_robot, and Update would
	/// then fail on its first GetComponent call.
	/// </summary>
	void Main () {
						robot = GameObject.Find("cube_robot");
	}
}
