/*
 * Turns pointer drags around a screw's on-screen centre into rotation for the repair minigame. Set
 * must run first: it looks up the renderer, direction icon and collider once and resets progress,
 * then SetCanUse arms the screw. Six turns of accepted dragging end in the SetNext coroutine,
 * which hands over to Player.mNorrotoScrew.SetNextScrew. A screw flagged mDestroyed ignores drags
 * until repeated Clean calls fade it back to its base colour.
 */
using UnityEngine;

public class Screw : MonoBehaviour
{
    [System.NonSerialized]
    public bool mDestroyed = false;
    [System.NonSerialized]
    public Collider mCollider;

    private bool mCanUse = false;

    private RaycastHit mHit;
    /// <summary>
    /// Six full turns (2160 degrees) of accepted dragging finish the screw; the progress call in
    /// Update passes one degree more than this as its total.
    /// </summary>
    private float mAngleComplete = 360 * 6;
    private float mAngle = 0;
    private float mTime = 0;

    private bool mScrewing = true;
    private float mCleaningTime = 2f;

    private Vector3 mCenter = Vector3.zero;
    private Vector2 mBegin = Vector2.zero;
    private Vector2 mEnd = Vector2.zero;

    private Color mBaseColor = Color.clear;
    private Color mDestroyedColor = new Color32(200, 55, 5, 255);

    private Transform mDirectionIcon;
    private Renderer mRenderer;

    /// <summary>
    /// The lookups run only on the first call, while mRenderer is still null, so mBaseColor is
    /// captured once from the untinted material; Update and SetCanUse use the references found
    /// here, so this must run before them.
    /// </summary>
    public void Set(bool screwing)
    {
        mScrewing = screwing;

        if (mRenderer == null)
        {
            mDirectionIcon = transform.Find("Direction");
            mRenderer = GetComponent<Renderer>();
            mBaseColor = mRenderer.material.color;
            mCollider = transform.Find("Kolizja").GetComponent<Collider>();
        }
        mRenderer.material.color = mBaseColor;

        if (mDestroyed)
        {
            mRenderer.material.color = mDestroyedColor;
            Interface.mPanelLeftRepair.Set(Content.GetIcon("UseSpray"));
        }
        else
            Interface.mPanelLeftRepair.Set(mScrewing ? Content.GetIcon("RotateLeft") : Content.GetIcon("RotateRight"));

        mTime = 0;
        mAngle = 0f;
        // Screwing in starts small and grows, unscrewing starts large and shrinks, matching the 1
        // to 1.3 clamp in Update.
        transform.localScale = (mScrewing ? Vector3.one : Vector3.one * 1.3f);
        mDirectionIcon.localScale = new Vector3(mScrewing ? -Mathf.Abs(mDirectionIcon.localScale.x) : Mathf.Abs(mDirectionIcon.localScale.x), mDirectionIcon.localScale.y, mDirectionIcon.localScale.z);
        gameObject.SetActive(true);
        Interface.mPanelLeftRepair.UpdateProgress(0f);
    }

    public void SetCanUse(bool state)
    {
        mCanUse = state;
        mCollider.enabled = state;
        mDirectionIcon.gameObject.SetActive(state);
    }

    public void Clean()
    {
        if (!mDestroyed)
        {
            if (Tutorial.mActive)
                Tutorial.SetNext("EndSpray");
            return;
        }

        // Dividing by mCleaningTime makes mTime reach 1 after two seconds of calls, e.g. at 0.02 s
        // per frame it gains 0.01 per call and finishes after 100 calls; only Set zeroes mTime
        // again.
        mTime += Time.deltaTime / mCleaningTime;

        if (mTime < 1f)
        {
            mRenderer.material.color = Color.Lerp(mDestroyedColor, mBaseColor, mTime);
            Interface.mPanelLeftRepair.UpdateProgress(mTime, 1f);
        }
        else
        {
            mDestroyed = false;
            Interface.mPanelLeftRepair.Set(mScrewing ? Content.GetIcon("RotateLeft") : Content.GetIcon("RotateRight"));
            Interface.mPanelLeftRepair.UpdateProgress(0);
        }
    }
        
    private void Update()
    {
        // Spins the hint icon 2 degrees per frame, about world down or up converted to local
        // space, and it keeps turning even when the checks below stop input.
        mDirectionIcon.transform.Rotate(mDirectionIcon.transform.InverseTransformDirection((mScrewing ? Vector3.down : Vector3.up)) * 2f);

        if (Player.mNorrotoScrew.mSprayDrag ||
            mDestroyed || !mCanUse)
            return;

        if (GameInput.GetDown())
        {
            Physics.Raycast(Camera.main.ScreenPointToRay(GameInput.GetPosition()), out mHit);

            if (mHit.collider != null && mHit.collider == mCollider)
            {
                mCenter = Camera.main.WorldToScreenPoint(transform.position);
                mBegin.x = GameInput.GetPosition().x - mCenter.x;
                mBegin.y = GameInput.GetPosition().y - mCenter.y;
            }
        }
        else if (GameInput.IsDown())
        {
            Physics.Raycast(Camera.main.ScreenPointToRay(GameInput.GetPosition()), out mHit);

            if (mHit.collider != null && mHit.collider == mCollider)
            {
                mEnd.x = GameInput.GetPosition().x - mCenter.x;
                mEnd.y = GameInput.GetPosition().y - mCenter.y;

                // Angle is unsigned (0 to 180), so the sign of the cross product's z gives the
                // direction: begin (1,0) and end (0,1) give 90 degrees and z = 1, which counts
                // only when screwing.
                float rotation = Vector2.Angle(mBegin, mEnd);
                Vector3 cross = Vector3.Cross(mBegin, mEnd);

                if (mScrewing && cross.normalized.z > 0)
                {
                    if (mDirectionIcon.gameObject.activeInHierarchy)
                        mDirectionIcon.gameObject.SetActive(false);

                    transform.Rotate(transform.InverseTransformDirection(-Vector3.up), rotation);
                    transform.localScale += new Vector3(0.003f, 0.003f, 0.003f);
                    mAngle += rotation;
                    Audio.Play(SoundType.Screw);
                }
                else if (!mScrewing && cross.normalized.z < 0)
                {
                    if (mDirectionIcon.gameObject.activeInHierarchy)
                        mDirectionIcon.gameObject.SetActive(false);

                    transform.Rotate(transform.InverseTransformDirection(Vector3.up), rotation);
                    transform.localScale += new Vector3(-0.003f, -0.003f, -0.003f);
                    mAngle += rotation;
                    Audio.Play(SoundType.Screw);
                }
                else
                    Audio.Stop();

                transform.localScale = new Vector3(Mathf.Clamp(transform.localScale.x, 1f, 1.3f), Mathf.Clamp(transform.localScale.y, 1f, 1.3f), Mathf.Clamp(transform.localScale.z, 1f, 1.3f));
                Interface.mPanelLeftRepair.UpdateProgress(mAngle, mAngleComplete + 1);

                if (mAngle >= mAngleComplete)
                {
                    mAngle = mAngleComplete;
                    SetCanUse(false);
                    StartCoroutine(SetNext());

                    if (Tutorial.mActive)
                        Tutorial.SetNext("EndUnscrewRed");

                    Audio.Stop();
                }
            }
            else
                Audio.Stop();

            // Runs on every held frame, hit or miss, so each frame adds only the step since the
            // previous frame rather than the angle from the original press.
            mBegin = mEnd;
        }
        else if (GameInput.GetUp())
            Audio.Stop();
    }

    /// <summary>
    /// A screwed-in screw fades out by 0.02 alpha per frame, about 50 frames from opaque, before
    /// handing over; an unscrewed one pauses 0.8 s, but only while Player.mNorrotoScrew.mScrews is
    /// non-empty.
    /// </summary>
    System.Collections.IEnumerator SetNext()
    {
        if (mScrewing)
            while (mRenderer.material.color.a > 0f)
            {
                mRenderer.material.color -= new Color(0f, 0f, 0f, 0.02f);
                yield return new WaitForEndOfFrame();
            }
        else
        {
            if (Player.mNorrotoScrew.mScrews.Count > 0)
                yield return new WaitForSeconds(0.8f);
        }

        Player.mNorrotoScrew.SetNextScrew();
    }
}
