// Does Unity's part: builds the player's GameObject as a scene would, then runs a frame for each
// line of standard input, "<Horizontal> <Vertical>", and prints what the Rigidbody and Animator hold.
using System;
using UnityEngine;

public static class Host {
  public static Player Load() {
    var gameObject = new GameObject();
    gameObject.AddComponent<Rigidbody>();
    gameObject.AddComponent<Animator>();
    gameObject.AddComponent<InputController>();
    var player = gameObject.AddComponent<Player>();
    player.speed = 5;
    player.Awake();
    return player;
  }

  public static void Frame(Player player, float horizontal, float vertical) {
    Input.SetAxisRaw("Horizontal", horizontal);
    Input.SetAxisRaw("Vertical", vertical);
    ((InputController) player.gameObject.GetComponent(typeof(InputController))).Update();
    player.Update();
    MonoBehaviour.EndFrame();
  }

  public static void Main() {
    var player = Load();
    for (string line; (line = Console.ReadLine()) != null;) {
      var axes = line.Split();
      Frame(player, float.Parse(axes[0]), float.Parse(axes[1]));
      var v = ((Rigidbody) player.gameObject.GetComponent(typeof(Rigidbody))).velocity;
      Console.WriteLine($"velocity ({v.x}, {v.y}, {v.z}) direction {player.animator.GetInteger("direction")} walking {player.animator.GetBool("walking")}");
    }
  }
}
