/*
 * Drives a craft through a CharacterController. Update turns arrow, space, F and K input into
 * tilt, yaw, speed, fuel use and motion, and ties engine pitch to speed. Trigger contacts, chosen
 * by tag, change speed, move course objects, enable seismeScript for one second or switch to the
 * death or finish camera. Main finds the course objects by name and sets the cameras before the
 * trigger handler relies on them.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class funny : MonoBehaviour {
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
    /// <summary>
    /// Taken from the vertical axis plus 3 when the component is created; Update reads it but never
    /// assigns it.
    /// </summary>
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
        audio.pitch = startingPitch;     
        seismeScript.Enabled = false;        
    }
    public void  Update() {
        cam_score.score = Fuel;
		// Pitch follows speed: a speed of 20 gives 0.5, and negative speeds are held at 0.
		audio.pitch = speed/40;
		if (!(audio.pitch >=0 )){ 
		audio.pitch = 0 ; 
		}
	

       
		// Yaw grows by the raw axis value each frame, whatever the frame time.
		yRotation += Input.GetAxis("Horizontal");       
		transform.eulerAngles = new Vector3(0,yRotation, obli);
		

        CharacterController controller = (CharacterController)GetComponent (typeof (CharacterController));Vector3 moveDirection =new Vector3( 0 , 0, ForwardSpeed );
      moveDirection = transform.TransformDirection(moveDirection);
     // Local forward is scaled by ForwardSpeed and then by speed, so a negative speed drives
     // backward.
     moveDirection = moveDirection * speed; 
     
      // Each arrow tilts the craft its own way, up to 12 either side.
      if(Input.GetKey("right") && obli < 12 ) obli = obli + 0.6f ;
      if(Input.GetKey("left") && obli > -12) obli = obli - 0.6f ;
      

		 if(Input.GetKey(KeyCode.K)){
        Application.LoadLevel("405");
    } 


       // F spends one fuel per frame and sets the vertical velocity before gravity is taken off.
       if(Input.GetKey(KeyCode.F)){
		Fuel --;	
       moveDirection.y = jumpSpeed;
     }

if (Input.GetKey("up") == true) {
speed+= Time.deltaTime * 8;  
// Below -15 the speed is pushed back up by 5.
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



      if(Input.GetKey("down")){
      // Braking at 55 per second, while the check below keeps the speed from staying under -15:
      // -15.5 becomes -10.5.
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
      
     // GetKeyDown is true only on the press frame, so holding space plays the sound once.
     if(Input.GetKeyDown("space") && Fuel > 1) { 
         audio.PlayOneShot(jeti);} 
      
       if(Fuel< 1) {
		   DeathCamera.active = true;
		   PlayCamera.active = false;
		   
		   Destroy(FinishCamera);
		  audio.PlayOneShot(DeathSound); 
         // Removing this component stops Update, so the fuel check never runs twice.
         Destroy(this);
       }
    
       
     // moveDirection is rebuilt every frame, so gravity is not accumulated: holding F gives
     // jumpSpeed minus gravity times frame time.
     moveDirection.y -= gravity * Time.deltaTime;
     // Move the controller
     controller.Move(moveDirection * Time.deltaTime);
         


    }
    
    /// <summary>
    /// Returns IEnumerator so Unity runs it as a coroutine, letting the "boum" and "dur" cases wait
    /// one second.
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
       
   // Chained gates: "milieu" moves ove into place, then touching ove moves Fini; both use the
   // fields that Main fills.
   if(objetInfo.gameObject.tag == "milieu"){
      Destroy(plate);
      Vector3 ovePosition = ove.transform.position;
      ovePosition.x = 293 ;
      ovePosition.y = 0 ;
      ovePosition.z = 33 ;
      ove.transform.position = ovePosition;
      Destroy(milieu); 
 
 
}
if(objetInfo.gameObject.tag == "ove"){
      Vector3 finiPosition = Fini.transform.position;
      finiPosition.x = -138.4f ;
      finiPosition.y = -38.8f ;
      finiPosition.z = 691.7f ;
      Fini.transform.position = finiPosition;
      Destroy(ove);
 
 
}
     
     	if(objetInfo.gameObject.tag == "Finish"){
		   FinishCamera.active = true;
		   PlayCamera.active = false;
		   
		   Destroy(DeathCamera);
		   Destroy(PlayerObject);
		  audio.PlayOneShot(vict); 
      }
     
 // The hit tilts the craft 18 degrees on z and on x, until Update sets the angles again.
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
      if(objetInfo.gameObject.tag == "ayy"){  
      speed -= 100;
      audio.PlayOneShot(folii);
      // Net loss is 10 when the speed ends below 50: 30 becomes -70, then 20.
      if (speed >= 50 == false ){  
        speed+=90; 
    
      }
      }
      
   if (objetInfo.gameObject.tag == "dur" ){
     speed = -90;
     audio.PlayOneShot(contacter); 
     seismeScript.Enabled = true;
       yield return new WaitForSeconds (1);
       seismeScript.Enabled = false;
      // Speed may change in Update during the wait; if it is still -90, it becomes -80.
      if (speed >= 0 == false ){  
        speed+=10; 
    
      }
      }
    }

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
    // Turns on the play camera and turns off the death and finish cameras.
    switchCam() ;
     
     
    }
}
