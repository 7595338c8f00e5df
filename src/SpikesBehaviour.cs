using UnityEngine;




/// <summary>
/// Copies the time parameter into the timer on entering the state, then counts the timer down by
/// deltaTime every update.
/// </summary>
public class SpikesBehaviour : StateMachineBehaviour {

    public string timeParameter;
    public string timerParameter;
    
    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        float timeValue = animator.GetFloat(timeParameter);
        animator.SetFloat(timerParameter, timeValue);
    }

    // OnStateUpdate is called right after Animator.OnAnimatorMove(). Code that processes and affects root motion should be implemented here
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        // Get the time
        float elapsedTime = animator.GetFloat(timerParameter);

        // time count
        elapsedTime -= Time.deltaTime;

        // Update the time
        animator.SetFloat(timerParameter, elapsedTime);
    }
        
}
