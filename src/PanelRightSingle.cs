/*
 * A side panel that offers to cancel the current game through the shared question prompt.
 * Answering yes shuts down the game's visible pieces and resets the tutorial if it is running.
 */
using UnityEngine;

public class PanelRightSingle : PanelSide
{
    public void onClick()
    {
        // "No" just closes the prompt.
        Interface.mPanelQuestion.Set(TranslateState.CancelGame, onYes, Interface.mPanelQuestion.Hide);
        Interface.mPanelQuestion.Show();
    }

    private void onYes()
    {
        Hide();

        // The screw view and the detached panel are hidden only when they are active in the
        // hierarchy.
        if (Player.mNorrotoScrew.gameObject.activeInHierarchy)
        {
            Player.mNorrotoScrew.Hide();
        }

        if (Interface.mPanelDetached.gameObject.activeInHierarchy)
        {
            Interface.mPanelDetached.Hide();
        }

        Player.mNorrotoGame.Hide();

        if (Tutorial.mActive)
        {
            Tutorial.Reset();
        }
    }
}
