using System;
using System.IO;
using UnityEngine;

// the scripts keep static state, so the tests run one at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, with the static state a new run has.
public class Play {
  protected Game game;

  public Play(){
    Restart();
  }
  protected void Restart(){
    SceneControl.sceneNum = 0;
    AudioControl.audio = true;
    AudioControl.music = true;
    game = new Game(Path.Combine(AppContext.BaseDirectory, "court.json"));
    game.Start();
  }
  protected string Do(params string[] commands){
    string output = "";
    foreach (string command in commands){
      output += string.Join("\n", game.Command(command)) + "\n";
    }
    return output;
  }
  // opens the verdict menu, sets both verdicts (1 guilty) and delivers them
  protected string Judge(int plaintiff, int defendant){
    return Do("Click2", "Click1", plaintiff == 1 ? "Click1" : "Click2", "Click2", defendant == 1 ? "Click1" : "Click2", "Click3");
  }
  // gives the five cases their verdicts as they stand, up to the final screen
  protected void PlayDay(){
    Do("wait 4");
    for (int i = 0; i < 5; i++){
      Do("Click2", "Click3", "wait 9");
    }
  }
  protected GameObject Find(string name){
    return Engine.objects.Find(o => o.name == name);
  }
  protected bool Shown(string name){
    return Find(name).activeInHierarchy;
  }
  protected string Said(string bubble){
    return Find(bubble).GetComponent<UnityEngine.UI.Text>().text;
  }
  protected ConversationControl Cases(){
    return Find("Case manager").GetComponent<ConversationControl>();
  }
}
