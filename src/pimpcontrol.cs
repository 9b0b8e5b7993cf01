/*
 * Switches the add-on objects in pimpek on and off from request flags raised elsewhere, and saves
 * the choices in PlayerPrefs. The flags are handled in code order within one Update, so
 * mindenttorol raised beside bekacsolegyet leaves everything off. eztkapcsolja must index pimpek,
 * and megmutategyet shows an add-on without saving it.
 */
using UnityEngine;

[System.Serializable]
public class pimpcontrol : MonoBehaviour
{
	public GameObject[] pimpek;
	public int eztkapcsolja;
	public bool mindenttorol;
	public bool kapcsoldki;
	public bool megmutategyet;
	public bool bekacsolegyet;
	public bool kikacsolegyet;

	public void Update ()
	{
		// Each request is done once and lowered; an equipped add-on has its "pimp"+N key at 1.
		if(kapcsoldki)
		{
			// This only hides unsaved add-ons and never shows saved ones.
			for(int a = 0; a < pimpek.Length; a++)
				if(PlayerPrefs.GetInt("pimp"+a) == 0) pimpek[a].SetActive(false);
			kapcsoldki = false;
		}
		if(megmutategyet)
		{
			pimpek[eztkapcsolja].SetActive(true);
			megmutategyet = false;
		}
		if(bekacsolegyet)
		{
			pimpek[eztkapcsolja].SetActive(true);
			PlayerPrefs.SetInt("pimp"+eztkapcsolja,1);
			bekacsolegyet = false;
		}
		if(kikacsolegyet)
		{
			pimpek[eztkapcsolja].SetActive(false);
			PlayerPrefs.SetInt("pimp"+eztkapcsolja,0);
			kikacsolegyet = false;
		}
		if(mindenttorol)
		{
			for(int a = 0; a < pimpek.Length; a++)
			{
				pimpek[a].SetActive(false);
				PlayerPrefs.SetInt("pimp"+a,0);
			}
			mindenttorol = false;
		}
	}
}
