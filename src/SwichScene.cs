/*
 * Update counts time and shows defaultUI once, after 3 s (uiOn stops repeats). The other methods
 * swap between scene and desk with a sound.
 */
using UnityEngine; //needed for unity objects

public class SwichScene : MonoBehaviour {
  public AudioSource crinkle;
  public GameObject scene;
  public GameObject desk;
  public GameObject start;
  public GameObject defaultUI;
  private bool uiOn;
  private float timer;
  void Update () {
    if (timer <= 3){
      timer += Time.deltaTime;
    }
    else if (uiOn == false){
      defaultUI.SetActive(true);
      uiOn = true;
    }
  }
  public void OpenScene(){
    scene.SetActive(true);
    desk.SetActive(false);
    crinkle.Play();
  }
  public void OpenDesk(){
    scene.SetActive(false);
    desk.SetActive(true);
    Debug.Log("dfjhsf");
    // Also hides start, which ConversationControl hides too when a case begins.
    start.SetActive(false);
    crinkle.Play();
  }
}
