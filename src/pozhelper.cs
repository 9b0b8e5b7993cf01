/*
 * Only holds a Transform array and one Transform; Start does nothing.
 */
using UnityEngine;

[System.Serializable]
public class pozhelper : MonoBehaviour
{
	
	public Transform[] poziciok;
	public Transform kezdetiitany;

	public void Start ()
	{

	}
}
