// Stand-in for the animation helper: hands speed and direction to the Animator's floats.
using UnityEngine;

public class Locomotion
{
    Animator animator;

    public Locomotion(Animator animator)
    {
        this.animator = animator;
    }

    public void Do(float speed, float direction)
    {
        animator.SetFloat("Speed", speed);
        animator.SetFloat("Direction", direction);
    }
}
