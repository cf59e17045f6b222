/*
 * Drives Player and InputController only through Host.Frame, which sets both raw axes and runs one
 * frame, then checks velocity, direction and Animator parameters. Expected velocities follow the
 * speed of 5 set in Host.Load, so a held axis of -1 gives -5 on that axis.
 */
using UnityEngine;
using Xunit;

// One class: the engine stand-in's input and coroutines are shared, so these run one at a time.
public class PlayerTests {
  /// <summary>
  /// xUnit makes a new instance for each test, so each one gets a fresh player; every test sets
  /// both axes in its first Frame, so axis values left by an earlier test are never read.
  /// </summary>
  readonly Player player = Host.Load();

  Vector3 Velocity => ((Rigidbody) player.gameObject.GetComponent(typeof(Rigidbody))).velocity;

  [Fact]
  public void ReadKeysLetsVerticalWinWhileBothAreHeld() {
    var input = (InputController) player.gameObject.GetComponent(typeof(InputController));
    Host.Frame(player, 1, 0);
    Assert.Equal((1, 0), (input.horizontal, input.vertical));
    Host.Frame(player, 1, -1);
    Assert.Equal((0, -1), (input.horizontal, input.vertical));
  }

  [Fact]
  public void MoveIsTheHeldAxisTimesSpeedAndStopsWithNoKeys() {
    Host.Frame(player, 0, -1);
    Assert.Equal(new Vector3(0, 0, -5), Velocity);
    Host.Frame(player, 0, 0);
    Assert.Equal(new Vector3(0, 0, 0), Velocity);
  }

  [Fact]
  public void FaceFollowsTheKeysAndIsKeptWithNone() {
    foreach (var (horizontal, vertical, direction) in new[] { (0, 1, 1), (1, 0, 2), (0, -1, 3), (-1, 0, 4), (0, 0, 4) }) {
      Host.Frame(player, horizontal, vertical);
      Assert.Equal(direction, player.direction);
    }
  }

  [Fact]
  public void AnimatorHoldsThisFramesDirectionAndWalking() {
    Host.Frame(player, 1, 0);
    Assert.Equal((2, true), (player.animator.GetInteger("direction"), player.animator.GetBool("walking")));
    Host.Frame(player, 0, 0);
    Assert.False(player.animator.GetBool("walking"));
  }

  [Fact]
  public void LettingGoOfOneOfTwoKeysHandsTheAxesBackAfterThatFrame() {
    // Trace: both keys give z 5, and the frame that lets go of vertical still gives (0, 0, 5)
    // rather than x or zero; only the frame after it gives (5, 0, 0).
    Host.Frame(player, 1, 1);
    Host.Frame(player, 1, 0);
    Assert.Equal(new Vector3(0, 0, 5), Velocity);
    Host.Frame(player, 1, 0);
    Assert.Equal(new Vector3(5, 0, 0), Velocity);
  }
}
