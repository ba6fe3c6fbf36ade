/*
 * Clears the Animator's "on" bool whenever the state carrying this behaviour exits.
 */
using UnityEngine;

public class hitpopupcloser : StateMachineBehaviour
{

    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetBool("on", false);
    }

   
}
