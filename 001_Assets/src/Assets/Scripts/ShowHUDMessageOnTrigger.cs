/*
 * When a collider tagged Player enters, shows message on the HUD. If time is positive, it hides
 * the message after that many seconds; zero or less leaves it showing.
 */
using UnityEngine;

public class ShowHUDMessageOnTrigger : MonoBehaviour 
{
    public string message;
    public float time;
    
    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            GlobalPointers.Instance.gameUI.hudMessage.SetHUDMessage(message);
            GlobalPointers.Instance.gameUI.hudMessage.ShowHUDMessage();
            if (time > 0f)
            {
                Invoke("DismissMessage", time);
            }
        }
    }
    
    void DismissMessage()
    {
        GlobalPointers.Instance.gameUI.hudMessage.HideHUDMessage();
    }
}
