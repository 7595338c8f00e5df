/// <summary>
/// Sets up shared Game state for level 0 in this scene: a fresh transient level container and a
/// forced-open level transition. Pressing Return loads the "Game" scene, and LateUpdate forwards to
/// Game.commonLateUpdate.
/// </summary>
public class PropsDebug : UnityEngine.MonoBehaviour
{
    void Awake()
    {
        Game.commonInit();
        Game.currentLevel = 0;
        Game.transientLevelContainer = new UnityEngine.GameObject();
        Game.transientLevelContainer.name = "TransientLevelContainer";
        
        LevelTransition.forceOpen();
    }

    void Update()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Return))
        {                                         
            UnityEngine.SceneManagement.SceneManager.LoadScene("Game");
        }
    }

    void LateUpdate()
    {
        Game.commonLateUpdate();
    }

}
