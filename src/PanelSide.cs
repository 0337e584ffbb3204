/*
 * The base for side panels. It starts inactive, Show activates the object and plays the "Show"
 * animation, and Hide only plays "Hide". HideSilent deactivates the object with no animation.
 */
using UnityEngine;

public class PanelSide : MonoBehaviour
{
    [System.NonSerialized]
    public Animator mAnimator;

    public virtual void Awake()
    {
        mAnimator = GetComponent<Animator>();
        gameObject.SetActive(false);
    }

    public virtual void Show()
    {
        gameObject.SetActive(true);
        mAnimator.Play("Show");
    }

    public virtual void Hide()
    {
        mAnimator.Play("Hide");
    }

    public virtual void HideSilent()
    {
        gameObject.SetActive(false);
    }
}
