/*
 * Shows the current mission inside the pause menu. Level code puts the panel into a start or
 * complete state, which reveals the action button, hides the menu toggle and plays matching music.
 * Pressing the button hides the menu, then either starts the mission or finalizes its completion
 * through levelStateController. A scene load resets the labels, the button and the state.
 */
using UnityEngine;
using System.Collections;

public class MissionMenu : MonoBehaviour 
{

    public SpriteText missionNameLabel;
    public SpriteText missionDescriptionLabel;
    public SpriteText missionRewardLabel;

    public SpriteText missionRewardMoneyLabel;
    public PackedSprite missionCompleteStamp;
    public UIButton startMissionButton;

    public AudioSource missionStartMusic;
    public AudioSource missionCompleteMusic;

    /// <summary>
    /// Decides whether the button completes or starts the mission; it is set by the two state
    /// methods and cleared on level load.
    /// </summary>
    private bool missionComplete = false;

    void Awake()
    {
        startMissionButton.SetValueChangedDelegate(StartMission);
    }

    public void SetMissionName(string missionName)
    {
        missionNameLabel.Text = missionName;
    }

    public void SetMissionDescription(string missionDesc)
    {
        missionDescriptionLabel.Text = missionDesc;
    }

    /// <summary>
    /// Hides the button first so it cannot be pressed again. On completion, the menu toggle is
    /// restored only outside arcade mode and the stamp is hidden again.
    /// </summary>
    void StartMission(IUIObject control)
    {
        startMissionButton.gameObject.SetActiveRecursively(false);
        GlobalPointers.Instance.menuController.HideMenu();
        if (missionComplete)
        {
            if (!GameState.Instance.arcadeMode)
            {
                GlobalPointers.Instance.menuController.ShowMenuToggle();
            }
            GlobalPointers.Instance.levelStateController.MissionCompleted();
            missionCompleteStamp.Hide(true);

        }
        else
        {
            GlobalPointers.Instance.levelStateController.StartMission();
        }
    }

    public void SetMissionStartState()
    {
        startMissionButton.gameObject.SetActiveRecursively(true);
        GlobalPointers.Instance.menuController.HideMenuToggle();
        missionComplete = false;

        startMissionButton.Text = "Start Mission";
        missionStartMusic.Play();
    }

    /// <summary>
    /// Unlike the start state, this shows the completion stamp immediately and relabels the button.
    /// </summary>
    public void SetMissionCompleteState()
    {
        startMissionButton.gameObject.SetActiveRecursively(true);
        GlobalPointers.Instance.menuController.HideMenuToggle();
        missionComplete = true;

        startMissionButton.Text = "Complete";
        missionCompleteMusic.Play();
        missionCompleteStamp.Hide(false);

    }

    /// <summary>
    /// Waits for the completion music clip to finish, shows the stamp, then shows the button one
    /// second later.
    /// </summary>
    IEnumerator MissionCompleteCoroutine()
    {
        yield return new WaitForSeconds(missionCompleteMusic.clip.length);

        missionCompleteStamp.Hide(false);

        yield return new WaitForSeconds(1f);
        startMissionButton.gameObject.SetActiveRecursively(true);
    }

    /// <summary>
    /// Returns the panel to its idle look: no name, a placeholder description and a hidden button.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        missionComplete = false;
        startMissionButton.gameObject.SetActiveRecursively(false);
        startMissionButton.Text = "Start Mission";
        missionNameLabel.Text = string.Empty;
        missionDescriptionLabel.Text = "No Mission in progress";
    }

    /// <summary>
    /// The amount is shown with a dollar prefix, so 250 becomes "$250".
    /// </summary>
    public void SetRewardAmount(int amount)
    {
        missionRewardMoneyLabel.Text = "$" + amount;
    }
}
