/// <summary>
/// Spins the object about its local x axis by rotationSpeed degrees each frame while ok is 1.
/// </summary>
[System.Serializable]
public class Rotator : UnityEngine.MonoBehaviour
{
    public float rotationSpeed;
    public int ok;

    public Rotator() => rotationSpeed = 3f;

    public virtual void Update()
    {
        if (ok == 1)
            transform.Rotate(new UnityEngine.Vector3(rotationSpeed, 0f, 0f));
    }
}
