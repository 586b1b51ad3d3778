/*
 * Shows messageText centered on the full-screen message when a StateSetup message reaches this
 * object.
 */
using UnityEngine;

public class ShowFullScreenMessageOnStateSetup : MonoBehaviour 
{
    public string messageText;
    
    void StateSetup()
    {
        GlobalPointers.Instance.gameUI.fullscreenMessage.SetCenterMessage(messageText);
        GlobalPointers.Instance.gameUI.fullscreenMessage.ShowMessage();
    }
}
