using UnityEngine;

/// <summary>
/// The scene opens fully covered by the overlay and fades in, and trigger tags choose which scene
/// loads next.
/// </summary>
public class LevelFadeLoader : MonoBehaviour {
public GameObject king;
public GameObject queen;
public GameObject horse;
public GameObject tower;
public GameObject fblue;
public GameObject fred;
public GameObject fyellow;
public GameObject fgreen;
public Texture2D fadeOutTexture; // texture that will overlay the screen. This can be a black image or a loading graphic
public float fadeSpeed = 0.3f; // the fading speed
public int drawDepth = -1000; // the texture's order in the draw hierarchy: a low number means it renders on top
private float alpha = 1.0f; // the texture's alpha value between 0 and 1

private int fadeDir = -1; // the direction to fade: in = -1 or out = 1

public void OnGUI() {
// fade out/in the alpha value using a direction, a speed and Time.deltaTime to convert the operation to seconds
     alpha += fadeDir * fadeSpeed * Time.deltaTime;
// force (clamp) the number between 0 and 1 because GUI.color uses alpha values between 0 and 1
     alpha = Mathf.Clamp01(alpha);
// set color of our GUI (in this case our texture). All color values remain the same & the alpha is set to the alpha variable
     Color color = GUI.color;
     // Only alpha changes, so the texture keeps the current GUI tint.
     color.a = alpha;
     GUI.color = color;
// make sure that all future GUI is drawed at the wanted draw depth
     GUI.depth = drawDepth;
// draw the texture to fit the entire screen area
     GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
}

// fadeIn () and fadeOut () will set the direction of the fading according to their name
public void fadeIn () {
     fadeDir = -1;
}
public void fadeOut () {
     fadeDir = 1;
}

public void Start () {
  // Alpha is reset to 1 so the overlay starts opaque; at a fadeSpeed of 0.3 it clears in about 3.3
  // seconds.
  alpha = 1;

  fadeIn();
}

public void OnTriggerEnter(Collider objetInfo) {
 
// Each tag check is independent. Several tags share a scene: "mush2", "arrow" and "mort" all load
// "ga11".
if (objetInfo.gameObject.tag == "echel")
Application.LoadLevel("ga5");

if (objetInfo.gameObject.tag == "aviron")
Application.LoadLevel("ga3");

if (objetInfo.gameObject.tag == "avi")
Application.LoadLevel("ga1");

if (objetInfo.gameObject.tag == "aviron2")
Application.LoadLevel("ga4");

if (objetInfo.gameObject.tag == "allob")
Application.LoadLevel("ga2");


if (objetInfo.gameObject.tag == "encore")
Application.LoadLevel("ga6");

if (objetInfo.gameObject.tag == "ennuiw")
Application.LoadLevel("ga7");

if (objetInfo.gameObject.tag == "flut")
Application.LoadLevel("ga8");

if (objetInfo.gameObject.tag == "endy")
Application.LoadLevel("ga9");

if (objetInfo.gameObject.tag == "mush")
Application.LoadLevel("ga10");

if (objetInfo.gameObject.tag == "mush2")
Application.LoadLevel("ga11");

if (objetInfo.gameObject.tag == "arrow")
Application.LoadLevel("ga11");

if (objetInfo.gameObject.tag == "arrofin")
Application.LoadLevel("ga12");

if (objetInfo.gameObject.tag == "mort")
Application.LoadLevel("ga11");

// Coloured triggers arm the pieces: each one retags a piece to k1 through k4 and destroys its
// matching barrier. The k checks below only fire once a piece carries that tag.
if (objetInfo.gameObject.tag == "blue") {
king.tag = "k1";
Destroy(fblue);
}

if (objetInfo.gameObject.tag == "red") {
queen.tag = "k2";
Destroy(fred);
}

if (objetInfo.gameObject.tag == "yellow") {
horse.tag = "k3";
Destroy(fyellow);
}

if (objetInfo.gameObject.tag == "green") {
tower.tag = "k4";
Destroy(fgreen);
}


if (objetInfo.gameObject.tag == "k1")
Application.LoadLevel("ga13");

if (objetInfo.gameObject.tag == "k2")
Application.LoadLevel("ga14");

if (objetInfo.gameObject.tag == "k3")
Application.LoadLevel("ga15");

if (objetInfo.gameObject.tag == "k4")
Application.LoadLevel("gaend");
}

public void Update () {

// Escape toggles cursor lock. Holding the left button relocks it every frame, so a click takes the
// cursor back after Escape.
if (Input.GetKeyDown(KeyCode.Escape)) {
	Screen.lockCursor = !Screen.lockCursor;
}

if(Input.GetMouseButton(0))
   Screen.lockCursor = true;

}


}
