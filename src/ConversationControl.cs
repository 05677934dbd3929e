/*
 * Runs the courtroom for one day: up to five cases, each with two people, driven by the integer
 * caseState that the handlers Click1 to Click4 change and that Update reads every frame to set up
 * the four choice buttons and the verdict markers. The Text coroutine types out dialogue from
 * per-case sentence, speaker and section-length arrays. A verdict is stored in answers and then
 * played out by Transition, Punish and Transition2, which hand control back by setting caseState.
 * The flags transition, punishing and transition2 keep Update from starting a coroutine again on
 * every frame while its state lasts. caseNum moves on in Transition2, or in Transition when no one
 * is found guilty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine; //needed for unity objects
using UnityEngine.UI; //needed for UI object control
using UnityEngine.SceneManagement; //for going to other scenes

public class ConversationControl : MonoBehaviour {
  //inputs unity objects
  public bool[] male = new bool[10];
  /// <summary>
  /// Two slots per case: case c uses indices c*2-2 and c*2-1, so case 3 uses 4 and 5. Slot c*2-1
  /// goes to the rope when defVerdict is 1, and slot c*2-2 when only plaVerdict is 1.
  /// </summary>
  public GameObject[] people = new GameObject[10];
  public AudioSource gavelSound;
  public AudioSource deathSound;
  public AudioSource swipeSound;
  public AudioSource maleTalk;
  public AudioSource femaleTalk;
  [Space]
  public GameObject judgeHang;
  public GameObject judge;
  /// <summary>
  /// Verdict markers, shown only in caseState 2 to 4; defVerdict and plaVerdict each pick one
  /// marker of their pair.
  /// </summary>
  public GameObject DefGuilty;
  public GameObject DefInnocent;
  public GameObject PlaGuilty;
  public GameObject PlaInnocent;
  public GameObject manager;
  public Animation gavel;
  /// <summary>
  /// Each flag is set at the start of its coroutine (Transition, Transition2, Punish), so Update,
  /// which sees the same caseState for many frames, starts that coroutine only once.
  /// </summary>
  bool transition;
  bool transition2;
  bool punishing;
  public Sprite xSprite;
  /// <summary>
  /// Transition turns ropeEnable on and ropeDisable off for the hanging, and Punish swaps them back
  /// at its end.
  /// </summary>
  public GameObject ropeEnable;
  public GameObject ropeDisable;
  public float textTime; //time before each character types out
  /// <summary>
  /// 1 is the part started from the case menu at sentence 0. 2 to 4 are the three questions of
  /// caseState 6, starting at sentences 25, 50 and 75. Text reads caseNlength[section-1].
  /// </summary>
  int dialogueSection = 1;
  public Transform hangSingle;
  /// <summary>
  /// Shown by Transition and removed by Punish at the moment the body is released.
  /// </summary>
  public GameObject crate; //crate to step on
  public Text[] speechText = new Text[3]; //text object
  public GameObject[] speechBubbles = new GameObject[3];  //box object
  public GameObject transitionObject; //full screen UI element
  /// <summary>
  /// Cases run 1 to 5. The value 6 means all five are done; FinalScreen waits for it and moves it
  /// to 7.
  /// </summary>
  public int caseNum = 1; //current case monitor
  /// <summary>
  /// Index into the caseNText and caseNSpeaker arrays for the sentence being typed.
  /// </summary>
  int sentNum = -1; //current sentence (int in list) monitor
  /// <summary>
  /// 1 case menu, 2 verdict panel, 3 choosing plaVerdict, 4 choosing defVerdict, 5 dialogue, 6
  /// question menu, 7 verdict transition, 8 punishment, 9 moving to the next case.
  /// </summary>
  public int caseState = 1; //current action monitor
  public GameObject[] playerButtons = new GameObject[4]; //button for dialogue choices
  public Text[] buttonTexts = new Text[4]; //text on button for dialogue choices
  /// <summary>
  /// Labels used per state: 0 and 1 in state 1; 2, 3, 4 and 7 in state 2; 5 to 7 in states 3 and 4;
  /// 8 in state 5; 9 to 11 and 1 in state 6.
  /// </summary>
  public string[] buttonSentences = new string[10]; //text that goes on buttonTexts
  /// <summary>
  /// Sentences of one case, with the four sections starting at indices 0, 25, 50 and 75.
  /// </summary>
  public string[] case1Text = new string[100]; //first list of total sentences (for above)
  public string[] case2Text = new string[100]; //second list of total sentences (for above)
  public string[] case3Text = new string[100];
  public string[] case4Text = new string[100]; //fourth list of total sentences (for above)
  public string[] case5Text = new string[100]; //fifth list of total sentences (for above)
  /// <summary>
  /// Speaker per sentence: 0 judge, 1 defense, 2 plaintiff. The same value picks the speechText and
  /// speechBubbles slot.
  /// </summary>
  public int[] case1Speaker = new int[100]; //defines who speaks what in case 1
  public int[] case2Speaker = new int[100]; //defines who speaks what in case 2
  public int[] case3Speaker = new int[100];
  public int[] case4Speaker = new int[100]; //defines who speaks what in case 4
  public int[] case5Speaker = new int[100]; //defines who speaks what in case 5
  /// <summary>
  /// Last sentence index of each section; Text ends a section once sentNum passes
  /// caseNlength[section-1]. If case1length[1] is 30, section 2 shows sentences 25 to 30, and the
  /// click that makes sentNum 31 returns to the question menu.
  /// </summary>
  public int[] case1length = new int[4];
  public int[] case2length = new int[4];
  public int[] case3length = new int[4];
  public int[] case4length = new int[4];
  public int[] case5length = new int[4];
  /// <summary>
  /// Stored verdicts, two per case: answers[c*2-2] takes plaVerdict and answers[c*2-1] takes
  /// defVerdict, so case 2 fills indices 2 and 3. FinalScreen reads both arrays.
  /// </summary>
  public int[] answers = new int[10];
  public int[] correctAnswers = new int[10];
  /// <summary>
  /// 1 means guilty and 0 not guilty. Both start at 0 and are reset after each case.
  /// </summary>
  public int defVerdict;
  public int plaVerdict;
  /// <summary>
  /// next is true once a sentence has fully typed out, which reveals the continue button; heardCase
  /// records that the current case's dialogue was started.
  /// </summary>
  bool next, heardCase;

  void Update() { //performance scripts
    // In the last day's court, case 5 forces both verdicts to guilty every frame, so answers[8]
    // and answers[9] are stored as 1 whatever is clicked.
    if (manager.GetComponent<SceneControl>().localScene == 7 && caseNum == 5){
      defVerdict = 1;
      plaVerdict = 1;
    }
    if (caseState == 1){
      playerButtons[0].SetActive(true);
      playerButtons[1].SetActive(true);
      playerButtons[2].SetActive(false);
      playerButtons[3].SetActive(false);
      buttonTexts[0].text = buttonSentences[0];
      buttonTexts[1].text = buttonSentences[1];
    }
    if (caseState == 2){
      playerButtons[0].SetActive(true);
      playerButtons[1].SetActive(true);
      playerButtons[2].SetActive(true);
      playerButtons[3].SetActive(true);
      buttonTexts[0].text = buttonSentences[2];
      buttonTexts[1].text = buttonSentences[3];
      buttonTexts[2].text = buttonSentences[4];
      buttonTexts[3].text = buttonSentences[7];
    }
    if (caseState == 3 || caseState == 4){
      playerButtons[0].SetActive(true);
      playerButtons[1].SetActive(true);
      playerButtons[2].SetActive(true);
      playerButtons[3].SetActive(false);
      buttonTexts[0].text = buttonSentences[5];
      buttonTexts[1].text = buttonSentences[6];
      buttonTexts[2].text = buttonSentences[7];
    }
    // In dialogue, the continue button appears only after Text sets next, so the click that
    // advances sentNum comes once the sentence is fully typed.
    if(caseState == 5 && next == false){
      playerButtons[0].SetActive(false);
      playerButtons[1].SetActive(false);
      playerButtons[2].SetActive(false);
      playerButtons[3].SetActive(false);
    }
    else if(caseState == 5 && next == true){
      playerButtons[0].SetActive(true);
      playerButtons[1].SetActive(false);
      playerButtons[2].SetActive(false);
      playerButtons[3].SetActive(false);
      buttonTexts[0].text = buttonSentences[8];
    }
    if (caseState == 6){
      playerButtons[0].SetActive(true);
      playerButtons[1].SetActive(true);
      playerButtons[2].SetActive(true);
      playerButtons[3].SetActive(true);
      buttonTexts[0].text = buttonSentences[9];
      buttonTexts[1].text = buttonSentences[10];
      buttonTexts[2].text = buttonSentences[11];
      buttonTexts[3].text = buttonSentences[1];
    }
    if (caseState == 7){
      playerButtons[0].SetActive(false);
      playerButtons[1].SetActive(false);
      playerButtons[2].SetActive(false);
      playerButtons[3].SetActive(false);
      // transition stays true until Transition ends, so it starts once even though state 7 lasts
      // many frames.
      if (transition == false){
        StartCoroutine(Transition());
      }
    }
    if (caseState == 8 && punishing == false){
      StartCoroutine(Punish());
    }
    if (caseState == 9 && transition2 == false){
      StartCoroutine(Transition2());
    }
    // The markers show the current verdicts only while the verdict panel or a verdict choice is
    // open; they are hidden in every other state.
    if (caseState == 2 || caseState == 3 || caseState == 4){
      if (defVerdict == 1){
        DefGuilty.SetActive(true);
        DefInnocent.SetActive(false);
      }
      else{
        DefGuilty.SetActive(false);
        DefInnocent.SetActive(true);
      }
      if (plaVerdict == 1){
        PlaGuilty.SetActive(true);
        PlaInnocent.SetActive(false);
      }
      else{
        PlaGuilty.SetActive(false);
        PlaInnocent.SetActive(true);
      }
    }
    else{
      DefGuilty.SetActive(false);
      DefInnocent.SetActive(false);
      PlaInnocent.SetActive(false);
      PlaGuilty.SetActive(false);
    }
  }

  public void Click1(){ //whenever button 1 is clicked
    if (caseState == 1){
      caseState = 5;
      // heardCase makes Click4 in the verdict panel open the question menu instead of going back
      // to the case menu.
      heardCase = true;
      sentNum = 0;
      dialogueSection = 1;
      StartCoroutine(Text(dialogueSection));
      // Hides the start element held by the SwichScene component on the manager object.
      manager.GetComponent<SwichScene>().start.SetActive(false);
    }
    else if (caseState == 2){
      caseState = 3;
    }
    else if (caseState == 5){
      next = false;
      // Advances to the next sentence. Text itself decides whether it is past the section's end.
      sentNum++;
      StartCoroutine(Text(dialogueSection));
    }
    else if (caseState == 6){
      // Each question jumps to its section's first sentence: 25, 50 or 75 for buttons 1 to 3.
      dialogueSection = 2;
      caseState = 5;
      sentNum = 25;
      StartCoroutine(Text(dialogueSection));
    }
    else if (caseState == 3){
      // Button 1 in a verdict choice means guilty (1), and button 2 means not guilty (0); both
      // return to the panel.
      caseState = 2;
      plaVerdict = 1;
    }
    else if (caseState == 4){
      caseState = 2;
      defVerdict = 1;
    }
  }
  public void Click2(){ //whenever button 2 is clicked
    if (caseState == 1){
      caseState = 2;
      manager.GetComponent<SwichScene>().start.SetActive(false);
    }
    else if (caseState == 2){
      caseState = 4;
    }
    else if (caseState == 6){
      dialogueSection = 3;
      caseState = 5;
      sentNum = 50;
      StartCoroutine(Text(dialogueSection));
    }
    else if (caseState == 3){
      caseState = 2;
      plaVerdict = 0;
    }
    else if (caseState == 4){
      caseState = 2;
      defVerdict = 0;
    }
  }
  public void Click3(){
    // Button 3 leaves a verdict choice without changing it.
    if (caseState == 3 || caseState == 4){
      caseState = 2;
    }
    else if (caseState == 6){
      dialogueSection = 4;
      caseState = 5;
      sentNum = 75;
      StartCoroutine(Text(dialogueSection));
    }
    else if (caseState == 2){
      caseState = 7;
      // Stores the verdicts. For caseNum 4 this writes answers[6] and answers[7].
      answers[(caseNum*2)-2] = plaVerdict;
      answers[(caseNum*2)-1] = defVerdict;
      // The gavel sound follows the click by 0.4 s, alongside the gavel animation that Transition
      // plays.
      StartCoroutine(gavelSound2());
    }
  }
  public void Click4(){
    // The panel's fourth button returns to whichever menu fits: the case menu before the case was
    // heard, the question menu after.
    if (caseState == 2 && heardCase == false){
      caseState = 1;
    }
    else if (caseState == 2 && heardCase == true){
      caseState = 6;
    }
    else if (caseState == 6){
      caseState = 2;
    }
  }

//Dialogue Script
  IEnumerator Text(int section){
    // Stops any voice still playing from the previous sentence before a new one starts.
    maleTalk.Stop();
    femaleTalk.Stop();
    // The five blocks differ only in which caseN arrays they read; caseNum does not change inside,
    // so only one runs.
    if (caseNum == 1){ //if it's case 1...
      // Past the section's last sentence: the dialogue closes, the question menu opens, and
      // sentNum goes back to 0 until a question sets its start.
      if (case1length[section-1] < sentNum){
        sentNum = 0;
        caseState = 6;
        speechBubbles[0].SetActive(false);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        yield break;
      }
      if(case1Speaker[sentNum] == 0){ //if it's the judge
        speechBubbles[0].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        maleTalk.Play();
      }
      if(case1Speaker[sentNum] == 1){ //if it's defense
        speechBubbles[1].SetActive(true);
        speechBubbles[0].SetActive(false);
        speechBubbles[2].SetActive(false);
        // Defense voice for case c comes from male[c*2-2]; for case 1 that is male[0].
        if(male[(caseNum*2)-2] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      if(case1Speaker[sentNum] == 2){ //if it's plaintiff
        speechBubbles[2].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[0].SetActive(false);
        if(male[(caseNum*2)-1] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      // Typewriter effect: clears the speaker's text, then adds one character every textTime
      // seconds. A 40-character sentence at 0.05 takes 2 s.
      speechText[case1Speaker[sentNum]].text = string.Empty;
      foreach (char character in case1Text[sentNum].ToCharArray()){
          speechText[case1Speaker[sentNum]].text += character;
          yield return new WaitForSeconds(textTime);
        }
        // Lets Update show the continue button.
        next = true;
    }
    if (caseNum == 2){
      if (case2length[section-1] < sentNum){
        sentNum = 0;
        caseState = 6;
        speechBubbles[0].SetActive(false);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        yield break;
      }//if it's case 2...
      if(case2Speaker[sentNum] == 0){ //if it's the judge
        speechBubbles[0].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        maleTalk.Play();
      }
      if(case2Speaker[sentNum] == 1){ //if its defense
        speechBubbles[1].SetActive(true);
        speechBubbles[0].SetActive(false);
        speechBubbles[2].SetActive(false);
        if(male[(caseNum*2)-2] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      if(case2Speaker[sentNum] == 2){ //if its plaintiff'
        speechBubbles[2].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[0].SetActive(false);
        if(male[(caseNum*2)-1] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      speechText[case2Speaker[sentNum]].text = string.Empty;
      foreach (char character in case2Text[sentNum].ToCharArray()){
          speechText[case2Speaker[sentNum]].text += character;
          yield return new WaitForSeconds(textTime);
        }
        next = true;
    }
    if (caseNum == 3){ //if it's case 3...
      if (case3length[section-1] < sentNum){
        sentNum = 0;
        caseState = 6;
        speechBubbles[0].SetActive(false);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        yield break;
      }
      if(case3Speaker[sentNum] == 0){ //if it's the judge
        speechBubbles[0].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        maleTalk.Play();
      }
      if(case3Speaker[sentNum] == 1){ //if its defense
        speechBubbles[1].SetActive(true);
        speechBubbles[0].SetActive(false);
        speechBubbles[2].SetActive(false);
        if(male[(caseNum*2)-2] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      if(case3Speaker[sentNum] == 2){ //if its plaintiff'
        speechBubbles[2].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[0].SetActive(false);
        if(male[(caseNum*2)-1] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      speechText[case3Speaker[sentNum]].text = string.Empty;
      foreach (char character in case3Text[sentNum].ToCharArray()){
          speechText[case3Speaker[sentNum]].text += character;
          yield return new WaitForSeconds(textTime);
        }
        next = true;
    }
    if (caseNum == 4){
      if (case4length[section-1] < sentNum){
        sentNum = 0;
        caseState = 6;
        speechBubbles[0].SetActive(false);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        yield break;
      }//if it's case 4...
      if(case4Speaker[sentNum] == 0){ //if it's the judge
        speechBubbles[0].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        maleTalk.Play();
      }
      if(case4Speaker[sentNum] == 1){ //if its defense
        speechBubbles[1].SetActive(true);
        speechBubbles[0].SetActive(false);
        speechBubbles[2].SetActive(false);
        if(male[(caseNum*2)-2] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      if(case4Speaker[sentNum] == 2){ //if its plaintiff'
        speechBubbles[2].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[0].SetActive(false);
        if(male[(caseNum*2)-1] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      speechText[case4Speaker[sentNum]].text = string.Empty;
      foreach (char character in case4Text[sentNum].ToCharArray()){
          speechText[case4Speaker[sentNum]].text += character;
          yield return new WaitForSeconds(textTime);
        }
        next = true;
    }
    if (caseNum == 5){ //if it's case 5...
      if (case5length[section-1] < sentNum){
        sentNum = 0;
        caseState = 6;
        speechBubbles[0].SetActive(false);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        yield break;
      }
      if(case5Speaker[sentNum] == 0){ //if it's the judge
        speechBubbles[0].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[2].SetActive(false);
        maleTalk.Play();
      }
      if(case5Speaker[sentNum] == 1){ //if its defense
        speechBubbles[1].SetActive(true);
        speechBubbles[0].SetActive(false);
        speechBubbles[2].SetActive(false);
        if(male[(caseNum*2)-2] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      if(case5Speaker[sentNum] == 2){ //if its plaintiff'
        speechBubbles[2].SetActive(true);
        speechBubbles[1].SetActive(false);
        speechBubbles[0].SetActive(false);
        if(male[(caseNum*2)-1] == true){
          maleTalk.Play();
        }
        else{
          femaleTalk.Play();
        }
      }
      speechText[case5Speaker[sentNum]].text = string.Empty;
      foreach (char character in case5Text[sentNum].ToCharArray()){
          speechText[case5Speaker[sentNum]].text += character;
          yield return new WaitForSeconds(textTime);
        }
        next = true;
    }
  }

//Verdict Script
  IEnumerator Transition(){
    transition = true;
    gavel.Play();
    yield return new WaitForSeconds(1f);
    // The overlay appears 1 s into the gavel animation, and the swap below happens 0.67 s later
    // while the screen is covered.
    transitionObject.SetActive(true);
    yield return new WaitForSeconds(0.67f);
    // The last day's final case hangs the judge; the case members are left where they are.
    if (manager.GetComponent<SceneControl>().localScene == 7 && caseNum == 5){
      judge.SetActive(false);
      judgeHang.SetActive(true);
      crate.SetActive(true);
      ropeEnable.SetActive(true);
      ropeDisable.SetActive(false);
    }
    else if(defVerdict == 1){
      people[(caseNum*2)-1].transform.position = hangSingle.transform.position;
      crate.SetActive(true);
      ropeEnable.SetActive(true);
      ropeDisable.SetActive(false);
    }
    else if(defVerdict != 1 && plaVerdict == 1){
      people[(caseNum*2)-2].transform.position = hangSingle.transform.position;
      crate.SetActive(true);
      ropeEnable.SetActive(true);
      ropeDisable.SetActive(false);
    }
    // This empty branch keeps the judge case out of the steps below, so it always goes on to
    // Punish.
    if (caseNum == 5 && manager.GetComponent<SceneControl>().localScene == 7){}
    else if(defVerdict == 1 && plaVerdict == 1){
      people[(caseNum*2)-2].SetActive(false);
    }
    else if(defVerdict == 0 && plaVerdict == 0){
      people[(caseNum*2)-1].SetActive(false);
      people[(caseNum*2)-2].SetActive(false);
      caseNum++;
      // After case 5, caseNum is 6, and indices 11 and 10 lie beyond the ten-slot people array, so
      // the next pair is shown only for cases up to 5.
      if (caseNum < 6){
        people[(caseNum*2)-1].SetActive(true);
        people[(caseNum*2)-2].SetActive(true);
      }
      sentNum = 0;
      heardCase = false;
      defVerdict = 0;
      plaVerdict = 0;
      caseState = 1;
      yield return new WaitForSeconds(1f);
      transitionObject.SetActive(false);
      transition = false;
      yield break;
    }
    yield return new WaitForSeconds(1f);
    transitionObject.SetActive(false);
    transition = false;
    // Hands over to Punish, which Update starts on seeing state 8.
    caseState = 8;
  }
  /// <summary>
  /// Timeline of about 4 s: 0.7 s, swipe sound, 0.3 s, death sound and release, 0.3 s, sprite
  /// change, 2.7 s, rope swap, then state 9.
  /// </summary>
  IEnumerator Punish(){
    punishing = true;
    Debug.Log("Punish");
    yield return new WaitForSeconds(0.7f);
    swipeSound.Play();
    yield return new WaitForSeconds(0.3f);
    deathSound.Play();
    if (manager.GetComponent<SceneControl>().localScene == 7 && caseNum == 5){
      // The body is released by turning on its spring joint and making its Rigidbody2D
      // non-kinematic, so physics now moves it; the crate is removed at the same time.
      judgeHang.GetComponent<SpringJoint2D>().enabled = true;
      judgeHang.GetComponent<Rigidbody2D>().isKinematic = false;
      crate.SetActive(false);
    }
    else if(defVerdict == 1){
      people[(caseNum*2)-1].GetComponent<SpringJoint2D>().enabled = true;
      people[(caseNum*2)-1].GetComponent<Rigidbody2D>().isKinematic = false;
      crate.SetActive(false);
    }
    else if(plaVerdict == 1){
      people[(caseNum*2)-2].GetComponent<SpringJoint2D>().enabled = true;
      people[(caseNum*2)-2].GetComponent<Rigidbody2D>().isKinematic = false;
      crate.SetActive(false);
    }
    yield return new WaitForSeconds(0.3f);
    if (manager.GetComponent<SceneControl>().localScene == 7 && caseNum == 5){
      // Sets the sprite of the first child under each of the first two children to xSprite.
      judgeHang.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = xSprite;
      judgeHang.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sprite = xSprite;
    }
    else if(defVerdict == 1){
      people[(caseNum*2)-1].transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = xSprite;
      people[(caseNum*2)-1].transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sprite = xSprite;
    }
    else if(plaVerdict == 1){
      people[(caseNum*2)-2].transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite = xSprite;
      people[(caseNum*2)-2].transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sprite = xSprite;
    }
    yield return new WaitForSeconds(2.7f);
    ropeEnable.SetActive(false);
    ropeDisable.SetActive(true);
    punishing = false;
    caseState = 9;
  }
  /// <summary>
  /// Same next-case step as the no-guilty branch of Transition, run after a punishment.
  /// </summary>
  IEnumerator Transition2(){
    transition2 = true;
    transitionObject.SetActive(true);
    yield return new WaitForSeconds(0.67f);
    people[(caseNum*2)-1].SetActive(false);
    people[(caseNum*2)-2].SetActive(false);
    // caseNum 6 after the last case is the value FinalScreen waits for.
    caseNum++;
    if (caseNum < 6){
      people[(caseNum*2)-1].SetActive(true);
      people[(caseNum*2)-2].SetActive(true);
    }
    yield return new WaitForSeconds(1f);
    transitionObject.SetActive(false);
    caseState = 1;
    transition2 = false;
    sentNum = 0;
    heardCase = false;
    defVerdict = 0;
    plaVerdict = 0;
  }
  IEnumerator gavelSound2(){
    yield return new WaitForSeconds(0.4f);
    gavelSound.Play();
  }
}
