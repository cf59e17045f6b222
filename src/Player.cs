/*
 * Copies InputController values into the Actor fields each frame, then updates direction, movement
 * and animator in that order, all from the same frame's input.
 */
using System;
using UnityEngine;

[Serializable]
public class Player : Actor {
  InputController input;

  public virtual void Awake() {
    input = (InputController) gameObject.GetComponent(typeof(InputController));
    animator = (Animator) gameObject.GetComponent(typeof(Animator));
  }

  public virtual void Update() {
    ControlInput();
    ControlDirection();
    ControlMovement();
    ControlAnimator();
  }

  public virtual void ControlInput() {
    horizontal = input.horizontal;
    vertical = input.vertical;
  }
}
