/*
 * A spinning pickup, optionally on a timer, that unlocks one vehicle when the player touches it.
 * Awake picks the target vehicle from PlayerPrefs flags, and removes the pickup at once if that
 * choice ends at zero. Update spins the pickup and runs the countdown. A Player trigger calls
 * Unlockvehicle, which sets the flag, raises the unlocked count, and refreshes the on-screen
 * message and the power-up button.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class extra_unlockvehicle : MonoBehaviour
{
public float rotateSpeed = 90;
/// <summary>
/// Awake overwrites this with the raceunlocked preference, so the initializer only matters before
/// then.
/// </summary>
private int unlockedlevels = 35;
/// <summary>
/// Index of the vehicle this pickup unlocks. Awake leaves it at the highest locked index in range.
/// </summary>
private int maxeztazautot = 0;
public float idozito = 60.0f;
public bool idozitett = true;
public string[] vehiclenames;
public void Awake()
{
unlockedlevels =  PlayerPrefs.GetInt("raceunlocked");
 // The upper bound is inclusive. With raceunlocked 3, vehicles 0 to 3 are checked, and if 2 and 3
 // are locked the result is 3.
 for(int a = 0; a<(unlockedlevels+1); ++a)
{
if(PlayerPrefs.GetInt("vehicle"+a+"unlocked")==(0))
{
maxeztazautot = a;
}
}

 //fejezd be, ha mindent feloldottal!
if(maxeztazautot==0){
// Reached when the loop left the index at zero, which includes the case where no vehicle in range
// is locked.
GameObject.Find("GUImessage").GetComponent<message>().szoveg.text = "All Cars Have Been Unlocked!"; 
GameObject.Find("GUImessage").GetComponent<message>().refreshunlockstart = true;
GameObject.Find("powerupbutton").GetComponent<powerupbutton>().refresh = true;
Destroy(this.gameObject);
}
}
public void Update()
{
transform.Rotate(0,rotateSpeed * Time.deltaTime,0);
idozito -= Time.deltaTime; 
if(idozitett)
{
// Shrinks by 1 per second during the last second, so a unit-scale pickup is nearly gone when it
// is destroyed.
if(idozito<=1) transform.localScale -= new Vector3(1f, 1f, 1f) * Time.deltaTime;
if(idozito<=0.001f)Destroy(gameObject);
}
}
public void OnTriggerEnter (Collider other) 
{
if (other.gameObject.CompareTag("Player")) Unlockvehicle();
}

public IEnumerator DisplayAd()
{	
yield return new WaitForSeconds(6);
// Each manager is found by name and reached through SendMessage, so each call is skipped when its
// object is absent.
if (GameObject.Find("AD_Manager")) GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("ShowAdmob");
if (GameObject.Find("TR_Manager")) GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("InterstitialCalled","UnlockVehicle");
}


public void Unlockvehicle () 
{
// If the flag is already set, there is nothing to unlock, so the pickup reports that and is
// destroyed.
if(PlayerPrefs.GetInt("vehicle"+maxeztazautot+"unlocked")==(1))
{
GameObject.Find("GUImessage").GetComponent<message>().szoveg.text = "Win a Race in Career Mode and Try Again Later!";
GameObject.Find("GUImessage").GetComponent<message>().refreshunlockstart = true;
GameObject.Find("powerupbutton").GetComponent<powerupbutton>().refresh = true;
DestroyObject (this.gameObject);
}
 // The flag is read again here, so this branch cannot also run after the branch above has matched.
 if(PlayerPrefs.GetInt("vehicle"+maxeztazautot+"unlocked")==(0))
 {
PlayerPrefs.SetInt("vehicle"+maxeztazautot+"unlocked", 1);
 // vehiclenames must have an entry at this index.
 GameObject.Find("GUImessage").GetComponent<message>().szoveg.text = "New vehicle: "+vehiclenames[maxeztazautot]+" Is Unlocked!"; 
 PlayerPrefs.SetInt("unlockedvehiclesnumber", PlayerPrefs.GetInt("unlockedvehiclesnumber")+1);
GameObject.Find("GUImessage").GetComponent<message>().refreshunlockstart = true;  
 GameObject.Find("powerupbutton").GetComponent<powerupbutton>().refresh = true; 
if (GameObject.Find("TR_Manager")) GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("TractorUnlocked","vehicle"+maxeztazautot);
DestroyObject (this.gameObject);
 }
}
}
