/*
 * Shakes the object each frame while the static Enabled flag is on. It adds an offset to the
 * position, and the offset eases each frame toward a random target inside a sphere whose radius is
 * diametre.
 */
using UnityEngine;

public class seismeScript : MonoBehaviour
{
	[System.NonSerialized]
	public static  bool Enabled = true;

	public Vector3  tremblement;
	
	public Vector3  positionInitiale;
	
	public float  diametre = 0.35f;
	
	public Vector3  target;
	
	void Update()
	{
		if(Enabled==true)
		{//alors
		positionInitiale.x=transform.position.x;
	positionInitiale.y=transform.position.y;
	positionInitiale.z=transform.position.z;
	Vector3 position = transform.position;
	position.x=positionInitiale.x+tremblement.x;
	position.y=positionInitiale.y+tremblement.y;
	position.z=positionInitiale.z+tremblement.z;
	transform.position = position;
		// A new target is picked only when the offset's length is within 0.1 of the target's
		// length. When both are zero, the first frame picks one.
		if(!((	tremblement.magnitude) > (	target.magnitude+0.1f)) && !((tremblement.magnitude) < (target.magnitude-0.1f)))
		target=Random.insideUnitSphere * (	diametre);
		tremblement.x=Mathf.SmoothStep(	tremblement.x, target.x, Time.deltaTime*200);
		tremblement.y=Mathf.SmoothStep(tremblement.y, target.y, Time.deltaTime*200);
		tremblement.z=Mathf.SmoothStep(tremblement.z, target.z, Time.deltaTime*200);
		}
	}
}
