// Stand-in for the Unity engine: vectors and the components the game's scripts use. No physics and
// no rendering: joints, bodies and sprites keep the values set on them.
using System;

namespace UnityEngine {
  public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y){
      this.x = x;
      this.y = y;
    }
  }

  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z){
      this.x = x;
      this.y = y;
      this.z = z;
    }
    public static Vector3 operator +(Vector3 a, Vector3 b){
      return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }
    public static Vector3 operator -(Vector3 a, Vector3 b){
      return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }
  }

  public class AudioSource : Behaviour {
    // a source that is disabled or on a hidden object stays silent
    public void Play(){
      if (enabled && gameObject.activeInHierarchy){
        Engine.lines.Add("sound: " + gameObject.name);
      }
    }
    // no sound really plays, so there is nothing to stop
    public void Stop(){
    }
  }

  public class Animation : Behaviour {
    public void Play(){
      Engine.lines.Add("animation: " + gameObject.name);
    }
  }

  public class Sprite : Object {
  }

  public class SpriteRenderer : Component {
    public Sprite sprite;
  }

  public class SpringJoint2D : Behaviour {
  }

  public class TargetJoint2D : Behaviour {
    public Vector2 target;
  }

  public class Rigidbody2D : Component {
    public bool isKinematic;
  }

  /// <summary>
  /// An orthographic camera: the screen's height in pixels spans twice orthographicSize in world
  /// units, centred on the camera.
  /// </summary>
  public class Camera : Behaviour {
    public static Camera main;
    public float orthographicSize = 5;
    public int pixelWidth = 1920;
    public int pixelHeight = 1080;
    public Vector3 ScreenToWorldPoint(Vector3 position){
      float unitsPerPixel = 2 * orthographicSize / pixelHeight;
      Vector3 camera = transform.position;
      return new Vector3(camera.x + (position.x - pixelWidth / 2f) * unitsPerPixel, camera.y + (position.y - pixelHeight / 2f) * unitsPerPixel, camera.z + position.z);
    }
  }

  [AttributeUsage(AttributeTargets.Field)]
  public class SpaceAttribute : Attribute {
  }
}

namespace UnityEngine.UI {
  public class Text : Component {
    public string text = "";
  }
}
