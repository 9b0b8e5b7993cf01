/*
 * Turns this object each frame to face a target, falling back to the MainCamera-tagged object.
 */
using UnityEngine;
[System.Serializable]
public class facetocamera : MonoBehaviour
{
 public Transform target;
public void Update () 
{
if (!target) target = GameObject.FindWithTag("MainCamera").transform;
transform.LookAt(target);
}
}
