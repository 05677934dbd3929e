/*
 * Checks that starting the game ends in the launch menu.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play {
  [Fact]
  public void StartGoesOnToTheLaunchMenu(){
    Assert.Equal(7, Engine.scene);
    Assert.NotNull(Find("Launch menu"));
  }
}
