/*
 * Steps through a three-line question each time space is released, and takes the answer from
 * number keys. Keys 1 and 3 load arab_w1; key 2 sets feary on the dont2 component of the object
 * named musi and loads arab_w3.
 */
using UnityEngine;

public class QuestionGuide : MonoBehaviour
{
    private GameObject mus;

    public int conv;
    public GameObject GuiText;
	
	// Update is called once per frame
	void Update () 
	{
		var music = mus.GetComponent<dont2>();
		
		if(Input.GetKey(KeyCode.Alpha1))
			Application.LoadLevel("arab_w1");
		
		if(Input.GetKey(KeyCode.Alpha2))
        {
            music.feary = true;
			Application.LoadLevel("arab_w3");
        }

		if(Input.GetKey(KeyCode.Alpha3))
			Application.LoadLevel("arab_w1");
		
		if(Input.GetKeyUp("space")) 
        {
            conv += 1;
            if(conv == 1)
                GuiText.GetComponent<GUIText>().text = "I'll ask a question. If you're wrong, you die! ";
            if(conv == 2)
                GuiText.GetComponent<GUIText>().text = "What is the most beautiful thing? ";
            if(conv == 3)
                GuiText.GetComponent<GUIText>().text = "1- Jewell  2- Dream  3- Throne";
            // The fourth release resets conv to 0 without changing the text, so the fifth release
            // shows the first line again.
            if(conv == 4)
                conv = 0;
        }
	}
	
	/// <summary>
	/// Finds musi once before Update runs. A GameObject with that name and a dont2 component must
	/// exist, because Update reads it every frame.
	/// </summary>
	void Awake () 
    {
       mus = GameObject.Find("musi");
    }
}
