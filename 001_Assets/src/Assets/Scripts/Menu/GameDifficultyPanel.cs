/*
 * Holds the difficulty panel and lets another menu point its normal and hard buttons at a script
 * and a method name, which the button invokes by name when pressed.
 */
using UnityEngine;

public class GameDifficultyPanel : MonoBehaviour {

    public UIPanel panel;
    public UIBtnChangePanel normalDifficulty;
    public UIBtnChangePanel hardDifficulty;

    public void SetNormalDifficultyBtn(MonoBehaviour targetObject, string eventToTrigger) {
        normalDifficulty.scriptWithMethodToInvoke = targetObject;
        normalDifficulty.methodToInvoke = eventToTrigger;
    }

    public void SetHardDifficultyBtn(MonoBehaviour targetObject, string eventToTrigger) {
        hardDifficulty.scriptWithMethodToInvoke = targetObject;
        hardDifficulty.methodToInvoke = eventToTrigger;
    }
}
