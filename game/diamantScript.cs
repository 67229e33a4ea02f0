/*
 * Shows the diamond count as a GUITexture that Start hides and sets back to 0; each frame Update
 * picks one of ten textures by the shared static count.
 */
using System;
using UnityEngine;
[Serializable]
public class diamantScript : MonoBehaviour
{
    [NonSerialized]
    public static int diamants;
    public Texture2D dia0;
    public Texture2D dia1;
    public Texture2D dia2;
    public Texture2D dia3;
    public Texture2D dia4;
    public Texture2D dia5;
    public Texture2D dia6;
    public Texture2D dia7;
    public Texture2D dia8;
    public Texture2D dia9;
    public virtual void Start()
    {
        GetComponent<GUITexture>().enabled = false;
        diamants = 0;
    }
    public virtual void Update()
    {
        // The texture is switched on only in a frame where the count is exactly 1, and nothing
        // here hides it again; 9 and above all show dia9, and 0 or a negative count shows dia0.
        if (diamants == 1)
        {
            GetComponent<GUITexture>().texture = dia1;
            GetComponent<GUITexture>().enabled = true;
        }
        else if (diamants == 2) GetComponent<GUITexture>().texture = dia2;
        else if (diamants == 3) GetComponent<GUITexture>().texture = dia3;
        else if (diamants == 4) GetComponent<GUITexture>().texture = dia4;
        else if (diamants == 5) GetComponent<GUITexture>().texture = dia5;
        else if (diamants == 6) GetComponent<GUITexture>().texture = dia6;
        else if (diamants == 7) GetComponent<GUITexture>().texture = dia7;
        else if (diamants == 8) GetComponent<GUITexture>().texture = dia8;
        else if (diamants >= 9) GetComponent<GUITexture>().texture = dia9;
        else GetComponent<GUITexture>().texture = dia0;
    }
}
