/*
 * Each release of space advances ClickCount: TargetRenderer's shared material becomes the first,
 * second, then third material, and the fourth release loads the mush27 scene.
 */
using UnityEngine;

public class bebite : MonoBehaviour {
	
	public Material FirstMaterial;
	public Material SecondMaterial;
	public Material ThirdMaterial;
	public GameObject TargetRenderer;
	
	public int ClickCount;
	
	void Update() 
	{
		 if(Input.GetKeyUp("space"))
        {
            ClickCount += 1;
            if(ClickCount == 1)
				TargetRenderer.renderer.sharedMaterial = FirstMaterial;
            if(ClickCount == 2)
				TargetRenderer.renderer.sharedMaterial = SecondMaterial;
			if(ClickCount == 3)
				TargetRenderer.renderer.sharedMaterial = ThirdMaterial;
			
			if(ClickCount == 4)
				Application.LoadLevel("mush27");
        }
	}
}
