/*
 * Each frame shows the day's recorded verdicts beside the expected ones, and switches to the final
 * UI once ConversationControl reports that all cases are done. It reads the answers and
 * correctAnswers arrays of ConversationControl on caseManager, and SceneControl on its own object.
 */
using UnityEngine; //needed for unity objects

public class FinalScreen : MonoBehaviour {
  public GameObject caseManager;
  public GameObject normaUI;
  public GameObject finalUI;
  public int[] answers = new int[10];
  public int[] correctAnswers = new int[10];
  public GameObject[] right = new GameObject[10];
  public GameObject[] wrong = new GameObject[10];
  public GameObject[] kill = new GameObject[10];
  public GameObject[] live = new GameObject[10];

  void Update () {
    // This assigns the same array objects, not copies, so later verdicts show up at once.
    answers = caseManager.GetComponent<ConversationControl>().answers;
    correctAnswers = caseManager.GetComponent<ConversationControl>().correctAnswers;
    if (gameObject.GetComponent<SceneControl>().localScene == 7){
      // The last day's court fills only slots 7 to 0 (four cases), since its fifth case hangs the
      // judge.
      for(int x = 7; x > -1; x--){
        if (answers[x] == 1){
          kill[x].SetActive(true);
          live[x].SetActive(false);
        }
        else{
          live[x].SetActive(true);
          kill[x].SetActive(false);
        }
        // Each slot shows right or wrong by comparing against correctAnswers.
        if (answers[x] == correctAnswers[x]){
          right[x].SetActive(true);
          wrong[x].SetActive(false);
        }
        else {
          right[x].SetActive(false);
          wrong[x].SetActive(true);
        }
      }
    }
    else{
      for(int x = 9; x > -1; x--){
        if (answers[x] == 1){
          kill[x].SetActive(true);
          live[x].SetActive(false);
        }
        else{
          live[x].SetActive(true);
          kill[x].SetActive(false);
        }
        if (answers[x] == correctAnswers[x]){
          right[x].SetActive(true);
          wrong[x].SetActive(false);
        }
        else {
          right[x].SetActive(false);
          wrong[x].SetActive(true);
        }
      }
    }
    // Raising caseNum to 7 makes this switch run once.
    if (caseManager.GetComponent<ConversationControl>().caseNum == 6){
      caseManager.GetComponent<ConversationControl>().caseNum = 7;
      normaUI.SetActive(false);
      finalUI.SetActive(true);
    }
  }
}
