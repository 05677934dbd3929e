/*
 * Drives the launch menu, the more info and day select pages and the options bar, checking scene
 * indexes, URL lines and audio flags.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {
  [Fact]
  public void LaunchMenuOpensItsScreensAndStartsDayOne(){
    Assert.Contains("open URL: https://bit.ly/2RFL0dC", Do("link"));
    Do("moreinif");
    Assert.Equal(8, Engine.scene);
    // Each page's back button returns to the menu before the next button is clicked.
    Do("back", "dayselect");
    Assert.Equal(9, Engine.scene);
    Do("back", "StrtGame");
    Assert.Equal(1, Engine.scene);
    Assert.Equal(1, SceneControl.sceneNum);
  }

  [Fact]
  public void MoreInfoLinksOpenTheirPagesAndBackReturnsToTheMenu(){
    Do("moreinif");
    string[] links = { "Divine", "Natural", "contract", "kant", "utility", "virtue" };
    string[] urls = { "2TJf3hV", "2SSoqLZ", "2H7sXsQ", "2Cfvonm", "2FoDEW7", "2Nbk7rq" };
    for (int i = 0; i < 6; i++){
      // Each link must produce exactly one URL line; the final newline comes from Do.
      Assert.Equal("open URL: https://bit.ly/" + urls[i] + "\n", Do(links[i]));
    }
    Do("back");
    Assert.Equal(7, Engine.scene);
  }

  [Fact]
  public void DaySelectLoadsEachDay(){
    string[] days = { "day", "day2", "day3", "day4", "day5", "day6" };
    for (int i = 0; i < 6; i++){
      Restart();
      Do("dayselect", days[i]);
      Assert.Equal(i + 1, Engine.scene);
      Assert.Equal(i + 1, SceneControl.sceneNum);
    }
    Restart();
    // The seventh day is build index 0 while SceneControl.sceneNum is 7.
    Do("dayselect", "day7", "wait 1");
    Assert.Equal(0, Engine.scene);
    Assert.Equal(7, SceneControl.sceneNum);
  }

  [Fact]
  public void OptionsBarSwapsWithXAndSetsTheFlags(){
    Do("option");
    Assert.True(Shown("Option bar"));
    Assert.False(Shown("X"));
    // Turning each option off clears its flag and hides its check object.
    Do("music", "audio");
    Assert.False(AudioControl.music);
    Assert.False(AudioControl.audio);
    Assert.False(Find("Music check").activeSelf);
    Assert.False(Find("Sound check").activeSelf);
    Do("music");
    Assert.True(Find("Music check").activeSelf);
    Do("close");
    Assert.False(Shown("Option bar"));
    Assert.True(Shown("X"));
    Do("option", "quit");
    Assert.True(Engine.quit);
  }

  [Fact]
  public void MutingHidesTheSoundsAndDisablesTheMusic(){
    // Muting hides the Sounds holder and disables the music source on Audio.
    Do("option", "audio", "music");
    Assert.False(Shown("Sounds"));
    Assert.False(Find("Audio").GetComponent<AudioSource>().enabled);
    Do("audio", "music");
    Assert.True(Shown("Sounds"));
    Assert.True(Find("Audio").GetComponent<AudioSource>().enabled);
  }
}
