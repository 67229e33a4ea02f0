/*
 * Sets this object's shared material when an object tagged Player enters its trigger, picking one
 * of three materials by MaterialIndex.
 */
using UnityEngine;

public class touche_color : MonoBehaviour {

						public 		Material 		FirstMaterial;
						public 		Material 		SecondMaterial;
						public		Material		ThirdMaterial;

						/// <summary>
						/// Only 1, 2 and 3 select a material; any other value leaves the renderer
						/// unchanged.
						/// </summary>
						public		int				MaterialIndex=1;

						void Start () {

						}
						
						void Update () {

						}
	
						void OnTriggerEnter(Collider objetInfo){
						if(objetInfo.gameObject.tag=="Player"){
										if(MaterialIndex==1)
														renderer.sharedMaterial=FirstMaterial;
										if(MaterialIndex==2)
														renderer.sharedMaterial=SecondMaterial;
										if(MaterialIndex==3)
														renderer.sharedMaterial=ThirdMaterial;
										}
				       }	
}
