/*
 * Plays the named state on this GameObject's Animator, which must exist.
 */
using UnityEngine;

public class PlayAnimationScript : MonoBehaviour
{
    public void PlayThisAnimationNow(string animationName)
    {
        GetComponent<Animator>().Play(animationName);
    }
}
