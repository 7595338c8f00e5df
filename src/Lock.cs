/*
 * Hides the LockBall child while the lock is active and shows it while inactive. Each level
 * restart returns the lock to inactive with the ball shown, and Start runs that reset once after
 * registering it.
 */
using System.Collections.Generic;
using UnityEngine;

public class Lock : MonoBehaviour
{
    bool isActive = false;
    bool restartLevelCallbackCompleted = false;
    private void Start()
    {
        Game.restartLevelCallbacks.Add(RestartLevel);
        restartLevelCallbackCompleted = true;
        RestartLevel();
    }

    private void OnDestroy()
    {
        Game.restartLevelCallbacks.Remove(RestartLevel);
    }

    public void setActive(bool activateState)
    {
        isActive = activateState;

        transform.Find("LockBall").gameObject.SetActive(!isActive);
    }

    public void toggle()
    {
        setActive(!isActive);
    }

    private void RestartLevel()
    {
        // Skips the reset until Start has registered the callback.
        if (!restartLevelCallbackCompleted)
            return;
        isActive = false;
        var block = transform.Find("LockBall");
        block.gameObject.SetActive(true);
    }
}
