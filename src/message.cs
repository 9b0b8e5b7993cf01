using UnityEngine;

[System.Serializable]
public class message : MonoBehaviour
{
	public GUIText szoveg;
	public bool refresh;
	public bool refreshunlockstart;
	public float ido;

	public void Update ()
	{
		// A raised flag shows the text set by the pickup anew for three seconds, then it is cleared.
		if(refresh || refreshunlockstart)
		{
			szoveg.enabled = true;
			ido = 3;
			refresh = false;
			refreshunlockstart = false;
		}
		if(ido > 0)
		{
			ido = ido - Time.deltaTime;
			if(ido <= 0) szoveg.text = string.Empty;
		}
	}
}
