/*
 * Reads the raw Horizontal and Vertical axes each frame into integer fields. While both axes are
 * held, a coroutine takes over the fields and passes only vertical, so the result never moves
 * diagonally.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class InputController : MonoBehaviour {
  public int horizontal;
  public int vertical;
  bool doubleInput;

  public virtual void Update() => ControlMovement();

  public virtual void ControlMovement() {
    if (Input.GetAxisRaw("Horizontal") != 0 || Input.GetAxisRaw("Vertical") != 0)
      if (!doubleInput) StartCoroutine(ControlDoubleInput());

    // While doubleInput is set, the coroutine alone writes the fields.
    if (!doubleInput) {
      // The cast truncates toward zero, so 0.7 becomes 0.
      horizontal = (int) Input.GetAxisRaw("Horizontal");
      vertical = (int) Input.GetAxisRaw("Vertical");
    }
  }

  public virtual IEnumerator ControlDoubleInput() {
    // Ends at once if only vertical is held; otherwise it waits frame by frame while horizontal is
    // held for vertical to join.
    while (Input.GetAxisRaw("Horizontal") != 0) {
      if (Input.GetAxisRaw("Vertical") != 0) {
        while (Input.GetAxisRaw("Horizontal") != 0 && Input.GetAxisRaw("Vertical") != 0) {
          horizontal = 0;
          vertical = (int) Input.GetAxisRaw("Vertical");
          doubleInput = true;
          yield return null;
        }
        // Clearing the flag lets ControlMovement write both axes again on the next frame.
        doubleInput = false;
        yield break;
      }
      yield return null;
    }
  }
}
