/*
 * Plays the "FlipFront" or "FlipBack" state on this object's Animator when asked. The Animator is
 * fetched once in Awake, so flip calls need Awake to have run first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class PictureAction : MonoBehaviour {

    private Animator animator;
    [HideInInspector] public int number;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void flipFront()
    {
        animator.Play("FlipFront");
    }

    public void flipBack()
    {
        animator.Play("FlipBack");
    }
}
