/*
 * Modal message box. A caller passes a receiver GameObject with the text; the OK and Cancel
 * buttons send DialogOkButtonPress or CancelButtonPress to it by SendMessage and then close the
 * dialog. HideMessageDialog restores both buttons and the labels captured in Start, so
 * customisations last for one showing. In hide-on-tap mode, Update closes the visible dialog on
 * any mouse press without notifying the receiver.
 */
using UnityEngine;
using System.Collections;

public class MessageDialog : MonoBehaviour {

    public UIPanel dialogPanel;
    public SpriteText messageText;
    public UIButton okButton;
    public UIButton cancelButton;
    public UIButton bgButton;

    private GameObject messageListener;
    private bool hideOnTap;
    private bool visible;

    /// <summary>
    /// Default button texts read in Start, so labels changed with the setters revert when the
    /// dialog hides.
    /// </summary>
    private string okButtonLabel;
    private string cancelButtonLabel;

    void Start()
    {
        okButton.SetValueChangedDelegate(OkButtonPress);
        cancelButton.SetValueChangedDelegate(CancelButtonPress);
        
        okButtonLabel = okButton.spriteText.Text;
        cancelButtonLabel = cancelButton.spriteText.Text;
    }

    /// <summary>
    /// Hide-on-tap is switched off for each new message, so EnableHideOnTap has to be called after
    /// this to allow tap-to-close.
    /// </summary>
    public void ShowMessageDialog(string message, GameObject messageReciever)
    {
        messageText.Text = message;
        dialogPanel.BringIn();
        messageListener = messageReciever;
        visible = true;
        hideOnTap = false;
    }

    /// <summary>
    /// Clears the receiver before dismissing, so presses after closing reach no one; all button and
    /// label customisations are reset.
    /// </summary>
    public void HideMessageDialog()
    {
        messageListener = null;
        ShowOkButton();
        ShowCancelButton();
        dialogPanel.Dismiss();
        visible = false;
        hideOnTap = true;
        okButton.spriteText.Text = okButtonLabel;
        cancelButton.spriteText.Text = cancelButtonLabel;
    }

    public void ShowOkButton()
    {
        okButton.Hide(false);
        okButton.controlIsEnabled = true;
    }

    public void HideOkButton()
    {
        okButton.Hide(true);
        okButton.controlIsEnabled = false;
    }

    public void SetOkButtonLabel(string label)
    {
        okButton.spriteText.Text = label;
    }

    public void ShowCancelButton()
    {
        cancelButton.Hide(false);
        cancelButton.controlIsEnabled = true;
    }

    public void HideCancelButton()
    {
        cancelButton.Hide(true);
        cancelButton.controlIsEnabled = false;
    }

    public void SetCancelButtonLabel(string label)
    {
        cancelButton.spriteText.Text = label;
    }

    void OkButtonPress(IUIObject control)
    {
        // Ignores presses while the button is hidden and disabled by HideOkButton.
        if (!okButton.controlIsEnabled) return;

        if (messageListener)
        {
            // DontRequireReceiver lets a receiver without this method ignore the message without
            // an error.
            messageListener.SendMessage("DialogOkButtonPress", SendMessageOptions.DontRequireReceiver);
        }

        HideMessageDialog();
    }

    void CancelButtonPress(IUIObject control)
    {
        if (!cancelButton.controlIsEnabled) return;

        if (messageListener)
        {
            messageListener.SendMessage("CancelButtonPress", SendMessageOptions.DontRequireReceiver);
        }

        HideMessageDialog();
    }

    /// <summary>
    /// A background tap counts as Cancel, notifying the receiver, but only while hide-on-tap is on.
    /// </summary>
    void BGButtonPress(IUIObject control)
    {
        if (hideOnTap)
        {
            if (messageListener)
            {
                messageListener.SendMessage("CancelButtonPress", SendMessageOptions.DontRequireReceiver);
            }

            HideMessageDialog();
        }
    }

    public void EnableHideOnTap()
    {
        hideOnTap = true;
        StartCoroutine("HideOnTap");
    }

    public void DisableHideOnTap()
    {
        hideOnTap = false;
    }

    /// <summary>
    /// Sets the flag again one frame after EnableHideOnTap starts it.
    /// </summary>
    IEnumerator HideOnTap()
    {
        yield return null;
        hideOnTap = true;
    }

    /// <summary>
    /// Closes on any primary mouse press while visible. Unlike the buttons, no message is sent to
    /// the receiver.
    /// </summary>
    void Update()
    {
        if (hideOnTap)
        {
            if (visible)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    HideMessageDialog();
                    hideOnTap = false;
                }
            }
        }
    }
}
