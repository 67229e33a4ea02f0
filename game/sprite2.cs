/*
 * Each frame, sets rowNumber on this object's sprite_compo from the keys held, and flips
 * localScale.x to face left or right.
 */
using UnityEngine;




public class sprite2 : MonoBehaviour

{

	void Update () 

	{

		if(Input.GetKey("left")) 

        {

            var scale = transform.localScale;

            scale.x = 0.09200009f;

            transform.localScale = scale;

            GetComponent<sprite_compo>().rowNumber = 1;

        }

        else

            GetComponent<sprite_compo>().rowNumber = 0;



        if(Input.GetKey("right")) 

        {

            var scale = transform.localScale;

            scale.x = -0.09200009f;

            transform.localScale = scale;

            GetComponent<sprite_compo>().rowNumber = 1;

        }



        if(Input.GetKey("space"))

            GetComponent<sprite_compo>().rowNumber = 2;

        if(Input.GetKey("down"))

 

          GetComponent<sprite_compo>().rowNumber = 1;



        if(Input.GetKey("up")) 

        {

          GetComponent<sprite_compo>().rowNumber = 1;

          

        } 

	}

}
