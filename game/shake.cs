using UnityEngine;

/// <summary>
/// Bobs the object up and down, moving 85 frames each way.
/// </summary>
public class shake : MonoBehaviour
{
	
	public int to_up;
	
	public int  timer_up = 85;
	
	public int timer_down = 85;
	// Update is called once per frame
	void Update ()
	{//on fonction Update à chaque frame
		
		if(to_up==1 ) 
		{
			// Speed is one sixth of a unit per second, so the distance of each 85-frame leg
			// depends on frame rate.
			transform.Translate( Vector3.up * (  Time.deltaTime /6) );
			timer_up--;
		}
		else if(to_up==0) 
		{
			transform.Translate( Vector3.up * (  -Time.deltaTime /6 ) );
			timer_down--;
		}
		
		// Each counter only runs in its own direction, so the legs alternate strictly.
		if (timer_up == 0)
			{
			to_up = 0;
			timer_up = 85;
		}
		if (timer_down == 0)
			{
			to_up = 1;
			timer_down = 85;
		}	
		
		
	}
}
