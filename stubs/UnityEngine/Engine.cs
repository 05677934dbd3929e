// Stand-in for the Unity engine: the frame loop, coroutines, scene loading and what the engine reports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
  /// <summary>
  /// The engine's own work: the current scene's objects, one frame at a time, and the lines of what
  /// it did (sounds, URLs, logs, scene loads, quitting) for the host and the tests to read.
  /// </summary>
  public static class Engine {
    public static List<GameObject> objects = new List<GameObject>();
    public static List<string> lines = new List<string>();
    public static Action<int> makeScene; //the host's scene list: builds the scene at a build index
    public static int scene = -1;
    public static int nextScene = -1;
    public static bool quit;
    static double time;
    static int frame;
    static List<Routine> routines = new List<Routine>();

    class Routine {
      public IEnumerator steps;
      public double until; //game time it waits for
      public int frame; //frame it last ran in
    }

    public static void Reset(Action<int> sceneList){
      makeScene = sceneList;
      objects.Clear();
      routines.Clear();
      lines.Clear();
      scene = -1;
      nextScene = -1;
      quit = false;
      time = 0;
      frame = 0;
    }
    // the old scene's objects are gone and the host makes the new one
    public static void Load(int index){
      objects.Clear();
      routines.Clear();
      Camera.main = null;
      scene = index;
      nextScene = -1;
      lines.Add("scene " + index + " loaded");
      makeScene(index);
    }
    // input is what the player does at the start of the frame (a click, the mouse)
    public static void Frame(float deltaTime, Action input = null){
      frame++;
      time += deltaTime;
      Time.deltaTime = deltaTime;
      if (input != null){
        input();
      }
      foreach (GameObject o in objects.ToArray()){
        if (!o.activeInHierarchy){
          continue;
        }
        foreach (Component component in o.components.ToArray()){
          MonoBehaviour script = component as MonoBehaviour;
          if (script != null && script.enabled){
            Call(script, "Update");
          }
        }
      }
      foreach (Routine routine in routines.ToArray()){
        if (routine.frame < frame && time >= routine.until){
          Step(routine);
        }
      }
      if (nextScene >= 0){
        Load(nextScene);
      }
    }
    // calls a script's method by name, as the engine calls Update and the mouse events
    public static void Call(MonoBehaviour script, string method){
      MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
      if (m != null){
        m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
      }
    }
    // runs to the first yield at once
    public static void StartCoroutine(IEnumerator steps){
      Step(new Routine { steps = steps });
    }
    static void Step(Routine routine){
      routines.Remove(routine);
      if (routine.steps.MoveNext()){
        WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
        routine.until = time + (wait == null ? 0 : wait.seconds);
        routine.frame = frame;
        routines.Add(routine);
      }
    }
  }

  public static class Time {
    public static float deltaTime;
  }

  public class WaitForSeconds {
    public float seconds;
    public WaitForSeconds(float seconds){
      this.seconds = seconds;
    }
  }

  public static class Debug {
    public static void Log(object message){
      Engine.lines.Add("log: " + message);
    }
  }

  public static class Application {
    // no browser opens: the URL becomes a line
    public static void OpenURL(string url){
      Engine.lines.Add("open URL: " + url);
    }
    public static void Quit(){
      Engine.quit = true;
      Engine.lines.Add("quit");
    }
  }

  public static class Input {
    public static Vector3 mousePosition;
  }
}

namespace UnityEngine.SceneManagement {
  public static class SceneManager {
    // takes effect at the end of the frame
    public static void LoadScene(int sceneBuildIndex){
      Engine.nextScene = sceneBuildIndex;
    }
  }
}
