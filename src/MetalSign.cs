/*
 * Plays the Metal animation on the selected hand of the spawned character object, then queues Idle
 * to follow once Metal completes.
 */
using UnityEngine;

public class MetalSign : MonoBehaviour
{
    public static void playHandAnimation()
    {
        FPSInputController fpsController = GameObject.Find("Character(Clone)").GetComponent<FPSInputController>();
        Animation anim = fpsController.characterView.hands[CharacterView.selectedHand].GetComponentInChildren<Animation>();

        anim.Stop();
        anim.Play("Metal", PlayMode.StopAll);
        anim.PlayQueued("Idle", QueueMode.CompleteOthers);
    }
}
