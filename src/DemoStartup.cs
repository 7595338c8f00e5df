/*
 * Quits this instance when Steam asks to relaunch the app; otherwise runs common setup and loads
 * the main menu.
 */
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DemoStartup : MonoBehaviour
{
  private const uint appId = 0;

  private void Start()
  {
    if (SteamAPI.RestartAppIfNecessary(new AppId_t(appId)))
    {
      Application.Quit();
    }
    else
    {
      Game.commonInit();
      SceneManager.LoadScene("MainMenu");
    }
  }
}
