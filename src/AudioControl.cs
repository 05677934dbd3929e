using UnityEngine; //needed for unity objects

/// <summary>
/// Static flags shared by every scene; set from the options menu and applied here each frame to
/// this object's child sound and its own music source.
/// </summary>
public class AudioControl : MonoBehaviour {

	public static bool audio = true;
	public static bool music = true;

	void Update () { // updates every frame
		if (audio == false){ //if mute radio button is true, mute volume
			gameObject.transform.GetChild(0).gameObject.SetActive(false);
		}
		else{
			gameObject.transform.GetChild(0).gameObject.SetActive(true);
		}
		if (music == false){ //if mute radio button is true, mute volume
			gameObject.GetComponent<AudioSource>().enabled = false;
		}
		else{
			gameObject.GetComponent<AudioSource>().enabled = true;
		}
	}
}
