// A plain stand-in for the Unity engine, which can't run here: only what src/ and example/ call.
// A coroutine runs at once up to its first yield, then goes on once a frame in EndFrame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
  public class HideInInspector : Attribute {}

  public struct Vector3 {
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
  }

  public class Component {
    public GameObject gameObject;
  }

  public class GameObject {
    readonly List<Component> components = new();

    /// <summary>
    /// Unlike Unity, which runs Awake on a MonoBehaviour as soon as AddComponent adds it, this stub
    /// only constructs and records the component, so Host.Load calls player.Awake itself.
    /// </summary>
    public T AddComponent<T>() where T : Component, new() {
      var component = new T { gameObject = this };
      components.Add(component);
      return component;
    }

    public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
  }

  public class Rigidbody : Component {
    public Vector3 velocity;
  }

  public class Animator : Component {
    readonly Dictionary<string, object> parameters = new();

    public void SetInteger(string name, int value) => parameters[name] = value;
    public void SetBool(string name, bool value) => parameters[name] = value;
    public int GetInteger(string name) => (int) parameters[name];
    public bool GetBool(string name) => (bool) parameters[name];
  }

  public static class Input {
    static readonly Dictionary<string, float> axes = new();

    public static float GetAxisRaw(string axisName) => axes[axisName];
    public static void SetAxisRaw(string axisName, float value) => axes[axisName] = value;
  }

  public class MonoBehaviour : Component {
    static readonly List<IEnumerator> coroutines = new();

    public void StartCoroutine(IEnumerator routine) {
      if (routine.MoveNext()) coroutines.Add(routine);
    }

    public static void EndFrame() => coroutines.RemoveAll(routine => !routine.MoveNext());
  }
}
