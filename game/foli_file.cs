/*
 * Each frame, sets the rigidbody's velocity to head toward waypoint. Touching an allo-tagged
 * trigger moves the object 500 units down x.
 */
using UnityEngine;

public class foli_file : MonoBehaviour {

public Transform waypoint;
public float speed = 20;

public void OnTriggerEnter(Collider objetInfo) {
if (objetInfo.gameObject.tag == "allo") {
print (transform.position.x);
Vector3 position = transform.position;
position.x = transform.position.x - 500;
transform.position = position;
}
}

public void Update () {
    var direction = waypoint.position - transform.position;

    Vector3 velocity = rigidbody.velocity;

    // Within 1 unit of the waypoint the velocity is zero. Otherwise it is the unit direction times
    // speed, which is 20 units per second by default.
    if(direction.magnitude < 1) {
        velocity = Vector3.zero;
    }
    else {
        velocity = direction.normalized * speed;
    }

    rigidbody.velocity = velocity;
}
}
