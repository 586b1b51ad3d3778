/*
 * Each frame while the menu is visible, colors the tab's label with activeColor when the tab is
 * selected and inactiveColor otherwise; a hidden menu keeps the last color set.
 */
using UnityEngine;

public class SetMenuTabTextColor : MonoBehaviour
{
    public Color activeColor;
    public Color inactiveColor;
    UIPanelTab tabButton;
    
    void Awake()
    {
        tabButton = GetComponent<UIPanelTab>();
    }
    
    void Update()
    {
        if (!GlobalPointers.Instance.menuController.IsVisible)
        {
            return;
        }
        if (tabButton.Value)
        {
            tabButton.spriteText.SetColor(activeColor);
        }
        else
        {
            tabButton.spriteText.SetColor(inactiveColor);
        }
    }
}
