/*
 * Launch-menu buttons: start day one at build index 1 with SceneControl.sceneNum set to 1, open a
 * web page, or load build index 8 or 9.
 */
using UnityEngine; //needed for unity objects
using UnityEngine.SceneManagement;

public class LaunchControl : MonoBehaviour { //when launched

    public void StrtGame() {
      SceneManager.LoadScene(1);
      SceneControl.sceneNum = 1;
    }
    public void link(){
      Application.OpenURL("https://bit.ly/2RFL0dC");
    }
    public void moreinif(){
      SceneManager.LoadScene(8);
    }
    public void dayselect(){
      SceneManager.LoadScene(9);
    }
}
