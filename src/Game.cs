/*
 * Keeps one gift sprite and its buy button in step with the Player flags. It applies them when the
 * scene starts and again each time the panel is closed, which also restores normal time.
 */
using UnityEngine;

public class Game : MonoBehaviour
{
  public UIPanel panel;
  public UISprite libao_10;
  public UIButton libao_b10;
  /// <summary>
  /// The player is cached in Start, so Init cannot run before Start.
  /// </summary>
  Player player;
  private void Start()
  {
    player = Player.GetInstance();
    Init();
  }
  public void OnClose()
  {
   // Setting the time scale back to 1 undoes any pause that is in effect while the panel is open.
   Time.timeScale = 1;
    panel.transform.localPosition = new Vector3(0, 12000, 0);
    Init();
  }
  private void Init()
  {
    // The sprite gets its "_1" name for isshow "false" and, through the second check, for "true".
    // Only other values keep "libao_10".
    if (player.isshow == "false")
    {
      libao_10.spriteName = "libao_10_1";
    }
    else
    {
      libao_10.spriteName = "libao_10";
    }
    if (player.isshow == "true")
    {
      libao_10.spriteName = "libao_10_1";
    }

    if (player.isBuy == "1")
    {
      libao_b10.normalSprite = "libao_goumai";
    }
    else if (player.isBuy == "0")
    {
      libao_b10.normalSprite = "lingquanniuAYX";
    }
    else
    {
      libao_b10.normalSprite = "lijiqianggou";
    }
  }

}
