using UnityEngine; //needed for unity objects
using UnityEngine.SceneManagement;
using UnityEngine.UI; //needed for UI object control

public class SceneControl : MonoBehaviour {
  public int localScene;
  public static int sceneNum;

  /// <summary>
  /// The scene with localScene 7 reloads itself each frame while sceneNum is 0.
  /// </summary>
  void Update () {
    if (localScene == 7 && sceneNum == 0){
      SceneManager.LoadScene(7);
    }
  }
  public void OnClick(){
    // sceneNum counts days: values 1 to 7 load that scene, and 8 quits after the last day.
    sceneNum++;
    if (localScene != sceneNum){
      if (sceneNum > 0 && sceneNum < 7){
        SceneManager.LoadScene(sceneNum);
      }
      if (sceneNum == 7){
        SceneManager.LoadScene(7);
      }
      if (sceneNum == 8){
        Application.Quit();
      }
    }
  }
}
