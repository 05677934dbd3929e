/*
 * Options panel. The music and audio buttons flip the static flags of AudioControl, which applies
 * them every frame. Update shows each flag as a check mark.
 */
using UnityEngine; //needed for unity objects

public class Options : MonoBehaviour {
  public GameObject optionbar;
  public GameObject X;
  public GameObject aCheck;
  public GameObject aX;
  public GameObject mCheck;
  public GameObject mX;

  /// <summary>
  /// Opening the bar hides X, and closing it shows X again.
  /// </summary>
  public void option(){
    optionbar.SetActive(true);
    X.SetActive(false);
  }
  public void close(){
    optionbar.SetActive(false);
    X.SetActive(true);
  }
  public void music(){
    AudioControl.music = !AudioControl.music;
  }
  public void audio(){
    AudioControl.audio = !AudioControl.audio;
  }
  public void quit(){
    Application.Quit();
  }
  void Update () { // updates every frame
    if (AudioControl.audio == true){
      aCheck.SetActive(true);
    }
    else{
      aCheck.SetActive(false);
    }
    if (AudioControl.music == true){
      mCheck.SetActive(true);
    }
    else{
      mCheck.SetActive(false);
    }
  }
}
