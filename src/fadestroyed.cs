/*
 * Turns a static object into a physics object when it is hit by the player, a tagged opponent, an
 * explosion, a shield or a hatraltato object. It adds a Rigidbody with mass suly and a
 * FarObjectDestructorTimed, and can spawn mit. It then removes this script, so the change happens
 * only once.
 */
using UnityEngine;
[System.Serializable]
public class fadestroyed : MonoBehaviour
{
/// <summary>
/// Mass given to the Rigidbody that is added on the first qualifying hit.
/// </summary>
public float suly = 1000.0f;
public Transform mit;
public void OnCollisionEnter(Collision other) {
 if( 
other.gameObject.CompareTag ("Player")
 || other.gameObject.CompareTag ("ellenfel1")
 || other.gameObject.CompareTag ("ellenfel2")
 || other.gameObject.CompareTag ("ellenfel3") 
 || other.gameObject.CompareTag ("ellenfel4")
 || other.gameObject.CompareTag ("ellenfel5")
 || other.gameObject.CompareTag ("ellenfel6")
 || other.gameObject.CompareTag ("ellenfel7")
 || other.gameObject.CompareTag ("ellenfel8")
 || other.gameObject.CompareTag ("ellenfel9")
 || other.gameObject.CompareTag ("ellenfel10")
 || other.gameObject.CompareTag ("ellenfel11")
 || other.gameObject.CompareTag ("ellenfel12")
 || other.gameObject.CompareTag ("ellenfel13")
 || other.gameObject.CompareTag ("ellenfel14")
 || other.gameObject.CompareTag ("ellenfel15")
 || other.gameObject.CompareTag ("ellenfel16")
 || other.gameObject.CompareTag ("ellenfel17")
 || other.gameObject.CompareTag ("ellenfel18")
 || other.gameObject.CompareTag ("explosion")
 || other.gameObject.CompareTag ("shield")
 || other.gameObject.CompareTag ("hatraltato")
)
 {
transform.gameObject.AddComponent(typeof(Rigidbody));
transform.gameObject.GetComponent<Rigidbody>().mass = suly;
transform.gameObject.AddComponent(typeof(FarObjectDestructorTimed));
// The optional object spawns 3 units above this one and takes its rotation.
if(mit) Instantiate(mit, transform.position+new Vector3(0, 3.0f, 0), transform.rotation);
// Only this component is removed, not the GameObject, so later hits cannot add a second Rigidbody.
Destroy(this);
 }
}
}
