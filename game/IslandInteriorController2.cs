/*
 * Runs an island interior puzzle from what this object's trigger touches. Tagged zones it enters,
 * stays in or leaves can play sounds, show or hide objects, load a level, or hold a Rotator
 * wheel's ok flag at 1 while contact lasts. Update plays a jump sound on space and opens door1
 * once all three lever counters equal 1; this class only reads those counters and resets them.
 */
using UnityEngine;

public class IslandInteriorController2 : MonoBehaviour
{
	public AudioClip saut;
	
	public int toad;
	
    public GameObject roue;
    public GameObject roue2b;
    public GameObject roue3;

    public AudioClip roue2;

    public AudioClip chainn;

    public GameObject hache;
    public GameObject AxeReplacement;

    public GameObject door1;

    public int LeverOne;
    public int LeverTwo;
    public int LeverThree;

    public GameObject rouee;

    public GameObject bbok;

    public GameObject ThunderObject;
	public GameObject Platform;
	
	void Start () 
	{
	}
	
	
	void Update () 
	{
		if(Input.GetKeyDown("space"))
			audio.PlayOneShot(saut);
		
		// All three counters must be exactly 1 in the same frame. Resetting them to 0 keeps the
		// door and chain sound from firing again on the next frame.
		if (LeverOne == 1 && LeverTwo == 1 && LeverThree == 1)
		{
			Destroy(door1);
			audio.PlayOneShot(chainn);
			LeverOne=0;
			LeverTwo=0;
			LeverThree=0;
		}
	}
	
	void OnTriggerEnter(Collider objetInfo)
	{		
        thunder thunderScript = ThunderObject.GetComponent<thunder>();
		
         // thunder.Update starts its Strike coroutine while StrikeEnabled is 1, so setting it here
         // sets off one strike.
         if(objetInfo.gameObject.tag == ("mons"))
            thunderScript.StrikeEnabled = 1;

        if (objetInfo.gameObject.tag == ("cil3"))
            audio.PlayOneShot(roue2);

        if (objetInfo.gameObject.tag == ("cil6"))
		{
			Platform.active = true;
			bbok.active = true;
			// toad is always 5 here. It is copied into KongAPI's static toad before
			// scoreSubmitPending is raised there.
			toad = 5;
			KongAPI.toad = toad;
			KongAPI.scoreSubmitPending = true;
		}

        if (objetInfo.gameObject.tag == ("nono"))
            audio.PlayOneShot(roue2);

        if (objetInfo.gameObject.tag == ("boum"))
            audio.PlayOneShot(roue2);

        if (objetInfo.gameObject.tag == ("mort2"))
            Application.LoadLevel("ile_in");

        // Retags rouee as b. OnTriggerStay and OnTriggerExit treat b like cil3 for the first
        // wheel, so this adds a second zone that drives wheel1.
        if (objetInfo.gameObject.tag == ("c"))
            rouee.tag = ("b");
	}
	
	/// <summary>
	/// Runs on each physics step while a contact lasts, keeping a wheel's ok at 1; OnTriggerExit
	/// sets the same flag back to 0.
	/// </summary>
	void OnTriggerStay(Collider objetInfo)
	{
        Rotator wheel1 = roue.GetComponent<Rotator>();
        Rotator wheel2 = roue2b.GetComponent<Rotator>();
        Rotator wheel3 = roue3.GetComponent<Rotator>();
		
		// E is read as held, so any physics step during the press sees it.
		if(Input.GetKey("e") && objetInfo.gameObject.tag == ("h"))
        {
            Destroy(hache);
            AxeReplacement.active = true;
        }

        if (objetInfo.gameObject.tag == (("cil3")))
            wheel1.ok = 1;

        if (objetInfo.gameObject.tag == ("nono"))
            wheel2.ok = 1;

        if (objetInfo.gameObject.tag == ("boum"))
            wheel3.ok = 1;


        if (objetInfo.gameObject.tag == ("b"))
            wheel1.ok = 1;
	}
	
	void OnTriggerExit(Collider objetInfo)
	{
        Rotator wheel1 = roue.GetComponent<Rotator>();
        Rotator wheel2 = roue2b.GetComponent<Rotator>();
        Rotator wheel3 = roue3.GetComponent<Rotator>();

        if (objetInfo.gameObject.tag == ("cil3"))
            wheel1.ok = 0;

        if (objetInfo.gameObject.tag == ("nono"))
            wheel2.ok = 0;

        if (objetInfo.gameObject.tag == ("boum"))
            wheel3.ok = 0;
        
		if (objetInfo.gameObject.tag == ("b"))
            wheel1.ok = 0;
			
        // Leaving cil6 hides bbok again, but Platform stays active.
        if (objetInfo.gameObject.tag == ("cil6"))
			bbok.active = false;
	}
}
