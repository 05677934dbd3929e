/*
 * Plays day six through to the last day, checking that its Next day button quits.
 */
using UnityEngine;
using Xunit;

public class NextDayTests : Play {
  [Fact]
  public void DaySixGoesOnToTheLastDayWhichQuits(){
    Do("dayselect", "day6");
    PlayDay();
    SceneControl.sceneNum = 5;
    Do("OnClick");
    Assert.Equal(6, Engine.scene); //sceneNum equal to localScene loads nothing
    Do("OnClick");
    Assert.Equal(0, Engine.scene);
    Assert.Equal(7, SceneControl.sceneNum);
    Assert.Equal(7, Find("Manager").GetComponent<SceneControl>().localScene);
    PlayDay();
    Assert.Contains("quit", Do("OnClick"));
    Assert.True(Engine.quit);
  }
}
