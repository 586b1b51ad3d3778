/*
 * Shows short text banners. ShowNotification brings the panel in and schedules HideNotification
 * after 5 seconds, and tapping the window cancels that and hides at once.
 * QueueNotificationForNextLevelLoad stores the text and a flag; OnLevelWasLoaded then shows it for
 * about two seconds.
 */
using UnityEngine;
using System.Collections;

public class NotificationWindow : MonoBehaviour 
{
    public SpriteText notificationText;
    public UIPanel notificationPanel;
    public UIButton notificationWindow;

    /// <summary>
    /// Set by QueueNotificationForNextLevelLoad and cleared once the queued banner is shown after a
    /// scene load.
    /// </summary>
    private bool queued = false;

	// Use this for initialization
	void Start () 
    {
        notificationWindow.SetValueChangedDelegate(NotificationWindowPressed);
	}

    public void ShowNotification(string text)
    {
        notificationText.Text = text;
        notificationPanel.BringIn();

        // Invoke runs on scaled time, so while Time.timeScale is 0 the delayed hide waits; a tap
        // still hides the banner.
        Invoke("HideNotification", 5);
    }
    
    public void HideNotification()
    {
        notificationPanel.Dismiss();
    }

    /// <summary>
    /// Only sets the text now; the panel is brought in after the next scene load.
    /// </summary>
    public void QueueNotificationForNextLevelLoad(string text)
    {
        notificationText.Text = text;
        queued = true;
    }

    /// <summary>
    /// Keeps the banner up for two seconds plus one frame, then dismisses it.
    /// </summary>
    IEnumerator NotificationCoroutine()
    {
        notificationPanel.BringIn();
        yield return new WaitForSeconds(2f);
        yield return null;
        HideNotification();
    }

    void OnLevelWasLoaded(int level)
    {
        if (queued)
        {
            StartCoroutine("NotificationCoroutine");
            queued = false;
        }
    }

    /// <summary>
    /// Cancels any pending timed hide from ShowNotification, so it cannot fire after a later banner
    /// appears, and hides now.
    /// </summary>
    void NotificationWindowPressed(IUIObject control)
    {
        CancelInvoke("HideNotification");
        HideNotification();
    }

    [ContextMenu("Show Notification test")]
    void TestNotification()
    {
        ShowNotification("test");
    }

}
