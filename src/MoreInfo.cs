/*
 * Buttons that open external pages in the browser, go back to build index 7, or jump to a day.
 * day6 and lower load the build index of their number; day7 loads index 0. Each sets
 * SceneControl.sceneNum to the day first, so OnClick counts on from there.
 */
using UnityEngine; //needed for unity objects
using UnityEngine.SceneManagement;

public class MoreInfo : MonoBehaviour {
  public void Divine(){
    Application.OpenURL("https://bit.ly/2TJf3hV");
  }
  public void Natural(){
    Application.OpenURL("https://bit.ly/2SSoqLZ");
  }
  public void contract(){
    Application.OpenURL("https://bit.ly/2H7sXsQ");
  }
  public void kant(){
    Application.OpenURL("https://bit.ly/2Cfvonm");
  }
  public void utility(){
    Application.OpenURL("https://bit.ly/2FoDEW7");
  }
  public void virtue(){
    Application.OpenURL("https://bit.ly/2Nbk7rq");
  }
  public void back(){
    SceneManager.LoadScene(7);
  }
  public void day(){
    SceneControl.sceneNum = 1;
    SceneManager.LoadScene(1);
  }
  public void day2(){
    SceneControl.sceneNum = 2;
    SceneManager.LoadScene(2);
  }
  public void day3(){
    SceneControl.sceneNum = 3;
    SceneManager.LoadScene(3);
  }
  public void day4(){
    SceneControl.sceneNum = 4;
    SceneManager.LoadScene(4);
  }
  public void day5(){
    SceneControl.sceneNum = 5;
    SceneManager.LoadScene(5);
  }
  public void day6(){
    SceneControl.sceneNum = 6;
    SceneManager.LoadScene(6);
  }
  /// <summary>
  /// sceneNum must be 7 here, since the SceneControl in scene 0 loads scene 7 while sceneNum is 0.
  /// </summary>
  public void day7(){
    SceneControl.sceneNum = 7;
    SceneManager.LoadScene(0);
  }
}
