using UnityEngine; //needed for unity objects
using UnityEngine.SceneManagement;
using UnityEngine.UI; //needed for UI object control

public class SceneControl : MonoBehaviour {
  public int localScene;
  public static int sceneNum;

  /// <summary>
  /// The last day's court (localScene 7) is build index 0, loaded first; while sceneNum is 0 it
  /// sends the start on to scene 7, the launch menu.
  /// </summary>
  void Update () {
    if (localScene == 7 && sceneNum == 0){
      SceneManager.LoadScene(7);
    }
  }
  public void OnClick(){
    // sceneNum counts days: values 1 to 6 load that scene, 7 loads the last day
    // (scene 0), and 8 quits after the last day.
    sceneNum++;
    if (localScene != sceneNum){
      if (sceneNum > 0 && sceneNum < 7){
        SceneManager.LoadScene(sceneNum);
      }
      if (sceneNum == 7){
        SceneManager.LoadScene(0);
      }
      if (sceneNum == 8){
        Application.Quit();
      }
    }
  }
}
