// Stand-in for the Unity engine: objects, components and the hierarchy that the game's scripts use.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
  public class Object {
    public string name;
  }

  public class Component : Object {
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
    public T GetComponent<T>() where T : Component {
      return gameObject.GetComponent<T>();
    }
  }

  public class Behaviour : Component {
    public bool enabled = true;
  }

  public class MonoBehaviour : Behaviour {
    public void StartCoroutine(IEnumerator routine){
      Engine.StartCoroutine(routine);
    }
  }

  /// <summary>
  /// A named object of the current scene, under a parent or at the root, holding its components.
  /// </summary>
  public class GameObject : Object {
    public List<Component> components = new List<Component>();
    public Transform transform;
    public bool activeSelf = true;

    public GameObject(string name, GameObject parent = null){
      this.name = name;
      transform = AddComponent<Transform>();
      if (parent != null){
        transform.parent = parent.transform;
        parent.transform.children.Add(transform);
      }
      Engine.objects.Add(this);
    }
    // a child of a hidden object is hidden
    public bool activeInHierarchy {
      get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }
    public void SetActive(bool value){
      activeSelf = value;
    }
    public T AddComponent<T>() where T : Component, new() {
      T component = new T();
      component.gameObject = this;
      components.Add(component);
      return component;
    }
    public T GetComponent<T>() where T : Component {
      foreach (Component component in components){
        if (component is T){
          return (T)component;
        }
      }
      return null;
    }
  }

  public class Transform : Component {
    public Vector3 position;
    public Transform parent;
    public List<Transform> children = new List<Transform>();
    public Transform GetChild(int index){
      return children[index];
    }
  }
}
