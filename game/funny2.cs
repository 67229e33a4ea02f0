/*
 * Drives a player craft each frame through a CharacterController: keys change speed, tilt, turn
 * and fuel, speed sets engine pitch and forward motion, and Fuel is copied to cam_score.score.
 * Update and OnTriggerEnter share speed and the checkpoint objects, and trigger contacts switch
 * cameras, move checkpoints along and change speed. Main must run before any checkpoint is
 * touched, because it finds Fini, ove, milieu2, milieu and plate by name and the trigger branches
 * move or destroy them.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class funny2 : MonoBehaviour {
    public  int startingPitch = 2 ;
		public  GameObject PlayerObject ;
		public seismeScript ottt ;
    public  AudioClip contacter ;
    public  AudioClip folii ;
    public  AudioClip jeti ;
    public  AudioClip DeathSound ;
    public  AudioClip vict ;
    public  float speed = 10.0f;
    public  float yRotation =5 ;
    public  float jumpSpeed = 8.0f;
    public  float gravity = 20.0f;
    public  int Fuel = 300;

    public  float obli;
    public  float ForwardSpeed = Input.GetAxis("Vertical")+ 3;
    
    private  GameObject Fini;
    private  GameObject ove;
    private  GameObject milieu2;
    private  GameObject milieu;
    private  GameObject plate;
		
		public GameObject PlayCamera ;
		public GameObject DeathCamera ;
		public GameObject FinishCamera ;

  public  void  switchCam() {
      PlayCamera.active = true;
      DeathCamera.active = false;
      FinishCamera.active = false;
  }

    public void  Start() {
        // Update replaces this with speed/40 on its first frame, so startingPitch lasts only until
        // then.
        audio.pitch = startingPitch;     
        seismeScript.Enabled = false;        
    }
    public void  Update() {
        cam_score.score = Fuel;
		audio.pitch = speed/40;
		if (!(audio.pitch >=0 )){ 
		audio.pitch = 0 ; 
		}
	

       
		// The turn per frame is the raw axis value in degrees, not scaled by deltaTime.
		yRotation += Input.GetAxis("Horizontal");       
		transform.eulerAngles = new Vector3(0,yRotation, obli);
		

        // ForwardSpeed lies on local z and is turned into world space, then scaled by speed:
        // ForwardSpeed 3 at speed 10 gives 30 units per second forward.
        CharacterController controller = (CharacterController)GetComponent (typeof (CharacterController));Vector3 moveDirection =new Vector3( 0 , 0, ForwardSpeed );
      moveDirection = transform.TransformDirection(moveDirection);
     moveDirection = moveDirection * speed; 
     
      if(Input.GetKey("right") && obli < 12 ) obli = obli + 0.6f ;
      if(Input.GetKey("left") && obli > -12) obli = obli - 0.6f ;
      

		 // Holding K here loads niv3 instead of the level the start screen loads.
		 if(Input.GetKey(KeyCode.K)){
        Application.LoadLevel("niv3");
    } 


       // Each held frame costs 1 fuel; y is set here before gravity is taken off further down.
       if(Input.GetKey(KeyCode.F)){
		Fuel --;	
       moveDirection.y = jumpSpeed;
     }

// The comparisons read inverted: speed >= -15 == false means speed is below -15. Up adds 8 per
// second, and without up a positive speed coasts down by 5 per second.
if (Input.GetKey("up") == true) {
speed+= Time.deltaTime * 8;  
if (speed >= -15 == false ){  
 speed+=5;
}
}
else if (speed <= 0 == false ){
speed-=Time.deltaTime* 5;

}
else if(speed >= 1 == false ) {
    moveDirection.x = speed/10;
   
    

}



      // Braking is 55 per second; a speed below -15 gets 5 back each frame, so -16 becomes -11.
      if(Input.GetKey("down")){
      speed-=Time.deltaTime * 55;  
      if (speed >= -15 == false ){  
        speed+=5;
      }
      }
      
       // The boost needs space held and more than 1 fuel.
       if(Input.GetKey("space") && Fuel > 1)   {
		 Fuel --;	
       speed+= Time.deltaTime * 78;
		   
        
       
        
      }
      
     // GetKeyDown is true only on the press frame, so the jet sound plays once while fuel drains
     // every held frame.
     if(Input.GetKeyDown("space") && Fuel > 1) { 
         audio.PlayOneShot(jeti);} 
      
       // Running dry switches to the death camera and removes this component, so control stops.
       if(Fuel< 1) {
		   // Destroy is deferred to the end of the frame, so the Move call below still runs this
		   // frame.
		   DeathCamera.active = true;
		   PlayCamera.active = false;
		   
		   Destroy(FinishCamera);
		  audio.PlayOneShot(DeathSound); 
         Destroy(this);
       }
    
       
     moveDirection.y -= gravity * Time.deltaTime;
     // Move the controller
     controller.Move(moveDirection * Time.deltaTime);
         


    }
    
    /// <summary>
    /// Unity runs this as a coroutine because it returns IEnumerator; each tag is tested in turn,
    /// not as else-if.
    /// </summary>
    public  IEnumerator OnTriggerEnter( Collider objetInfo ) {
      if(objetInfo.gameObject.tag == "dead"){
      DeathCamera.active = true;
		   PlayCamera.active = false;
		   
		   Destroy(FinishCamera);
		   Destroy(PlayCamera);
		  audio.PlayOneShot(DeathSound); 
        Destroy(PlayerObject);
        
     }
       
   // Checkpoint chain for this level: milieu moves ove forward, ove moves milieu2, milieu2 moves
   // Fini.
   if(objetInfo.gameObject.tag == "milieu"){
      
      Vector3 ovePosition = ove.transform.position;
      ovePosition.x = 293 ;
      ovePosition.y = 0 ;
      ovePosition.z = 33 ;
      ove.transform.position = ovePosition;
      Destroy(milieu); 
      Destroy(plate);
 
 
}
// ove now places milieu2 as the next goal instead of Fini.
if(objetInfo.gameObject.tag == "ove"){
      Vector3 milieu2Position = milieu2.transform.position;
      milieu2Position.x = -162.5f ;
      milieu2Position.y = 2.68f ;
      milieu2Position.z = 803.8f ;
      milieu2.transform.position = milieu2Position;
      Destroy(ove);
 
 
}
   // The last checkpoint places Fini and removes itself so it triggers only once.
   if(objetInfo.gameObject.tag == "milieu2"){
      Vector3 finiPosition = Fini.transform.position;
      finiPosition.x = 293 ;
      finiPosition.y = 0 ;
      finiPosition.z = 33 ;
      Fini.transform.position = finiPosition;
      Destroy(milieu2);
 
 }
     
     	if(objetInfo.gameObject.tag == "Finish"){
		   FinishCamera.active = true;
		   PlayCamera.active = false;
		   
		   Destroy(DeathCamera);
		   Destroy(PlayerObject);
		  audio.PlayOneShot(vict); 
      }
     
 // The x and z tilt lasts until the next Update rebuilds eulerAngles from yRotation and obli.
 if(objetInfo.gameObject.tag == "boum"){
        Vector3 rotation = transform.eulerAngles;
        rotation.z = transform.eulerAngles.z -18;
        transform.eulerAngles = rotation;
        rotation = transform.eulerAngles;
        rotation.x = transform.eulerAngles.x-18;
        transform.eulerAngles = rotation;
        speed -= 1 ;
      audio.PlayOneShot(contacter); 
       seismeScript.Enabled = true;
       yield return new WaitForSeconds (1);
       seismeScript.Enabled = false;
        
        
      } 
      // A result below 50 gets 90 back, so 120 ends at 110, while 200 ends at 100.
      if(objetInfo.gameObject.tag == "ayy"){  
      speed -= 100;
      audio.PlayOneShot(folii);
      if (speed >= 50 == false ){  
        speed+=90; 
    
      }
      }
      
   // A hard hit sets speed to -90; once the one second shake ends, 10 is added, leaving -80.
   if (objetInfo.gameObject.tag == "dur" ){
     speed = -90;
     audio.PlayOneShot(contacter); 
     seismeScript.Enabled = true;
       yield return new WaitForSeconds (1);
       seismeScript.Enabled = false;
      // Speed is still negative after the wait, so this always applies.
      if (speed >= 0 == false ){  
        speed+=10; 
    
      }
      }
    }

    /// <summary>
    /// Prints the current angles, caches the seismeScript component in ottt, then finds the
    /// checkpoint objects; GameObject.Find returns null when no object has the name.
    /// </summary>
    public void  Main() {
    print (transform.eulerAngles.x);
    print (transform.eulerAngles.y);
    print (transform.eulerAngles.z);
    ottt =  (seismeScript)gameObject.GetComponent("seismeScript");
     
    
    Fini = GameObject.Find("Fini");
    ove = GameObject.Find("ove");
    milieu2 = GameObject.Find("milieu2");
    milieu = GameObject.Find("milieu");
    plate = GameObject.Find("plate");
    switchCam() ;
     
     
    }
}
