/*
 * Moves a character through its Rigidbody and drives its Animator from integer horizontal and
 * vertical inputs that a subclass fills in. A facing code from 1 to 4 is kept in direction and
 * sent to the animator with a walking flag.
 */
using System;
using UnityEngine;

[Serializable]
public class Actor : MonoBehaviour {
  public float speed;
  public int direction;
  [HideInInspector]
  public Animator animator;
  [HideInInspector]
  public int horizontal;
  [HideInInspector]
  public int vertical;

  /// <summary>
  /// Velocity is the input vector scaled by speed, so a diagonal (1,0,1) moves about 1.41 times
  /// faster than a single axis.
  /// </summary>
  public virtual void Move(Vector3 movement) => ((Rigidbody) gameObject.GetComponent(typeof(Rigidbody))).velocity = movement * speed;

  public virtual void ControlMovement() {
    if (horizontal != 0 || vertical != 0)
      Move(new Vector3(horizontal, 0, vertical));
    else
      Move(new Vector3(0, 0, 0));
  }

  public virtual void SetDirection(int inputDirection) => direction = inputDirection;

  /// <summary>
  /// The checks run in order and a later match overwrites an earlier one: vertical 1 with
  /// horizontal -1 ends as 4.
  /// </summary>
  public virtual void ControlDirection() {
    if (vertical == 1)
      SetDirection(1);
    if (horizontal == 1)
      SetDirection(2);
    if (vertical == -1)
      SetDirection(3);
    if (horizontal == -1)
      SetDirection(4);
  }

  public virtual void ControlAnimator() {
    animator.SetInteger("direction", direction);
    if (horizontal != 0 || vertical != 0)
      animator.SetBool("walking", true);
    if (horizontal == 0 && vertical == 0)
      animator.SetBool("walking", false);
  }
}
