using System;
using UnityEngine;

[Serializable]
public class Player : Actor {
  InputController input;

  /// <summary>
  /// InputController and Animator must be on the same GameObject; otherwise the lookups yield null.
  /// </summary>
  public virtual void Awake() {
    input = (InputController) gameObject.GetComponent(typeof(InputController));
    animator = (Animator) gameObject.GetComponent(typeof(Animator));
  }

  public virtual void Update() {
    // The animator reads values from the previous frame, before ControlInput refreshes them, so
    // animation trails input by one frame.
    ControlAnimator();
    ControlInput();
    ControlDirection();
    ControlMovement();
  }

  public virtual void ControlInput() {
    horizontal = input.horizontal;
    vertical = input.vertical;
  }
}
