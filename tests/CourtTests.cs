/*
 * Plays day one from the launch menu and checks the court against what the scripts should do:
 * shown objects, bubble texts, hanging poses, the final screen, dragging the paper, and
 * ConversationControl's case and answer fields. Waits are in game seconds, and the verdict menu is
 * driven through the Judge and PlayDay helpers.
 */
using UnityEngine;
using Xunit;

public class CourtTests : Play {
  public CourtTests(){
    // Play's constructor has already restarted the game into the launch menu, so this click starts
    // day one.
    Do("StrtGame");
  }

  [Fact]
  public void DefaultUiShowsAfterThreeSecondsAndTheDeskSwapsWithTheScene(){
    // The default UI must appear between 3 and 3.1 seconds after the day starts.
    Do("wait 3");
    Assert.False(Shown("Default UI"));
    Do("wait 0.1");
    Assert.True(Shown("Default UI"));
    Assert.Contains("sound: Crinkle", Do("OpenDesk"));
    Assert.True(Shown("Desk"));
    Assert.False(Shown("Court"));
    Assert.False(Shown("Start prompt"));
    Do("OpenScene");
    Assert.True(Shown("Court"));
    Assert.False(Shown("Desk"));
  }

  [Fact]
  public void HearingACaseTypesItsLinesAndOpensTheQuestions(){
    ConversationControl cases = Cases();
    Do("wait 4");
    Assert.Contains("sound: Male voice", Do("Click1"));
    // Just after the click only the first character has been typed; the full line is there three
    // seconds later.
    Assert.Equal("T", Said("Judge bubble"));
    Assert.False(Shown("Plaintiff bubble"));
    Assert.False(Shown("Button 1"));
    Do("wait 1");
    Assert.False(Shown("Button 1"));
    Do("wait 2");
    Assert.Equal(cases.case1Text[0], Said("Judge bubble"));
    Assert.True(Shown("Button 1"));
    Assert.Contains("sound: Female voice", Do("Click1")); //the plaintiff, male[1] false
    Assert.True(Shown("Plaintiff bubble"));
    Assert.False(Shown("Judge bubble"));
    Do("wait 3", "Click1", "wait 3", "Click1");
    // caseState must come back to the same value after every question asked below.
    Assert.Equal(6, cases.caseState);
    Assert.False(Shown("Defense bubble"));
    string[] questions = { "Click1", "Click2", "Click3" };
    string[] bubbles = { "Plaintiff bubble", "Defense bubble", "Judge bubble" };
    for (int i = 0; i < 3; i++){
      Do(questions[i], "wait 3");
      // The answers to the three questions sit at case1Text 25, 50 and 75, spoken in turn by the
      // plaintiff, the defense and the judge.
      Assert.Equal(cases.case1Text[25 * (i + 1)], Said(bubbles[i]));
      Do("Click1");
      Assert.Equal(6, cases.caseState);
    }
    Do("Click4");
    Assert.Equal(2, cases.caseState);
    Do("Click4");
    Assert.Equal(6, cases.caseState);
    Do("Click4", "Click3", "wait 3", "Click2", "Click4"); //the next case is not heard yet
    Assert.Equal(1, cases.caseState);
  }

  [Fact]
  public void VerdictsAreShownInTheMenusAndRecordedPlaintiffFirst(){
    ConversationControl cases = Cases();
    Do("wait 4", "Click2");
    Assert.True(Shown("Plaintiff innocent"));
    Do("Click4");
    Assert.Equal(1, cases.caseState);
    Assert.False(Shown("Plaintiff innocent"));
    Judge(1, 0);
    // Judge(1, 0) records the plaintiff first: answers[0] is 1 and answers[1] is 0.
    Assert.Equal(new[] { 1, 0 }, cases.answers[0..2]);
    Restart();
    Do("StrtGame", "wait 4");
    // Both acquitted: after three seconds the next pair, Person 2 and Person 3, is shown and no
    // punishment line appears.
    string output = Judge(0, 0) + Do("wait 3");
    Assert.False(Shown("Person 1"));
    Assert.True(Shown("Person 2") && Shown("Person 3"));
    Assert.Equal(1, Cases().caseState);
    Assert.DoesNotContain("Punish", output);
  }

  [Fact]
  public void TheGuiltyAreHangedThenTheNextCaseComes(){
    ConversationControl cases = Cases();
    Do("wait 4");
    // Case i puts Person 2i and Person 2i+1 on trial. Verdict {0,1} hangs Person 1, {1,1} hangs
    // Person 3 and removes the plaintiff Person 2, and {1,0} hangs Person 4.
    int[,] verdicts = { { 0, 1 }, { 1, 1 }, { 1, 0 } };
    int[] hanged = { 1, 3, 4 };
    for (int i = 0; i < 3; i++){
      Judge(verdicts[i, 0], verdicts[i, 1]);
      Do("wait 2");
      GameObject person = Find("Person " + hanged[i]);
      Assert.Equal(Find("Gallows").transform.position, person.transform.position);
      Assert.Equal(i != 1, Shown("Person " + (i * 2))); //both guilty: the plaintiff is removed
      Do("wait 3");
      Assert.True(person.GetComponent<SpringJoint2D>().enabled);
      Assert.False(person.GetComponent<Rigidbody2D>().isKinematic);
      // The hanged person's two eyes both get the shared X sprite.
      Assert.Same(cases.xSprite, person.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sprite);
      Assert.Same(cases.xSprite, person.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sprite);
      Do("wait 4");
      Assert.Equal(i + 2, cases.caseNum);
      Assert.True(Shown("Button 1"));
    }
  }

  [Fact]
  public void TheFinalScreenMarksEachSlotAndNextDayFollows(){
    Restart();
    // On day five only the first case has a guilty verdict, so answer 1 sits in slot 1 alone.
    Do("dayselect", "day5", "wait 4");
    Judge(0, 1);
    Do("wait 9");
    for (int i = 0; i < 4; i++){
      Judge(0, 0);
      Do("wait 9");
    }
    Assert.False(Shown("Default UI"));
    Assert.True(Shown("Final UI"));
    int[] correct = Cases().correctAnswers;
    for (int x = 0; x < 10; x++){
      int answer = x == 1 ? 1 : 0;
      // Kill and Live follow the answer, while Right and Wrong follow whether it matches
      // correctAnswers at the same slot.
      Assert.Equal(answer == 1, Shown("Kill " + x));
      Assert.Equal(answer != 1, Shown("Live " + x));
      Assert.Equal(answer == correct[x], Shown("Right " + x));
      Assert.Equal(answer != correct[x], Shown("Wrong " + x));
    }
    Do("OnClick");
    Assert.Equal(6, Engine.scene);
    Assert.Equal(6, SceneControl.sceneNum);
  }

  [Fact]
  public void OnTheLastDayTheJudgeHangsAndTheLastPairIsNotMarked(){
    Restart();
    Do("dayselect", "day7");
    PlayDay();
    GameObject judge = Find("Hanging judge");
    Assert.False(Shown("Judge"));
    Assert.True(Shown("Hanging judge"));
    Assert.True(judge.GetComponent<SpringJoint2D>().enabled);
    // Only the second eye, child 1, is checked for the X sprite on the hanging judge.
    Assert.Same(Cases().xSprite, judge.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sprite);
    Assert.False(Find("Person 9").GetComponent<SpringJoint2D>().enabled);
    Assert.Equal(new[] { 1, 1 }, Cases().answers[8..10]);
    Assert.True(Shown("Final UI"));
    // Slot 8's markers both stay shown as they were made.
    Assert.True(Shown("Kill 8") && Shown("Live 8"));
  }

  [Fact]
  public void DraggingKeepsTheGrabOffset(){
    Do("wait 4", "OpenDesk");
    // The press at the screen centre maps to world (0, 0), and the move to (1068, 432) maps to (1,
    // -1), at 10/1080 units per pixel. Keeping Paper's offset of (1, 1) gives a target of (2, 0).
    Assert.Contains("target: 2, 0", Do("drag 960 540 1068 432"));
    Vector2 target = Find("Paper").GetComponent<TargetJoint2D>().target;
    Assert.Equal(2, target.x, 3);
    Assert.Equal(0, target.y, 3);
  }
}
