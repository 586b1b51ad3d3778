/*
 * Shows or hides this object's hierarchy from saved story progress and the current level state.
 * Two frames after Start, it registers with the level state controller for refresh and checks
 * once. The Refresh message repeats the check. A progress rule runs first, then state locks can
 * only hide. This object itself is always set active at the end.
 */
using UnityEngine;
using System.Collections;

public class SetChildrenActiveWithGameProgress : MonoBehaviour {

	public int unlockedAtProgLevel;
	public bool lockAtGreaterProg;
	public int[] lockForThisLevels;
	public MapLocationSettings[] lockForStates;
	private GameObject myGameObject;
	private Transform myTransform;

	void Awake()
	{
			myGameObject = this.gameObject;
			myTransform = GetComponent<Transform>();
	}
	
	IEnumerator Start () {
		yield return null;
		yield return null;
		if(GlobalPointers.Instance.levelStateController)
		{
				GlobalPointers.Instance.levelStateController.RegisterMonoBehaviourForRefresh(this);
				CheckProgress();
		}
	}

	void Refresh()
	{
		CheckProgress();
	}

	public void CheckProgress()
	{
			if(!myGameObject)
			{
					myGameObject = this.gameObject;
			}

			int progress = LoadSaveController.Instance.gameData.storyProgress;

			// With lockAtGreaterProg, the children show only at exactly unlockedAtProgLevel.
			// Example: with 3, progress 3 shows them, while 2 or 4 hides them.
			if(lockAtGreaterProg)
			{
				if(progress == unlockedAtProgLevel)
				{
						RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, true);
				}
				else
				{
						RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, false);
				}
			}
			else
			{
				// A progress listed in lockForThisLevels hides the children and returns at once,
				// so the state locks below are skipped. Otherwise the children show from
				// unlockedAtProgLevel upward.
				for(int i = 0; i < lockForThisLevels.Length; i++)
				{
					if(progress == lockForThisLevels[i])
					{
							RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, false);
							myGameObject.active = true;
							return;
					}
				}

				if(progress >= unlockedAtProgLevel)
				{
						RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, true);
				}
				else
				{
						RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, false);
				}
			}

			// Checked after the progress rule, so a matching state hides even unlocked content. A
			// matching state other than Story, MiniGame or Bounty hides it without any index
			// check.
			for(int i = 0; i < lockForStates.Length; i++)
			{
				if(lockForStates[i].levelState == GlobalPointers.Instance.levelStateController.currentState)
				{
						if(GlobalPointers.Instance.levelStateController.currentState == Mission.MISION_TYPE.Story)
						{
								if(lockForStates[i].storyStateIndex == GlobalPointers.Instance.levelStateController.storyStateIndex)
								{
										RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, false);
								}
						}
						else if(GlobalPointers.Instance.levelStateController.currentState == Mission.MISION_TYPE.MiniGame)
						{
								if(lockForStates[i].miniGameStateIndex == GlobalPointers.Instance.levelStateController.miniGameStateIndex)
								{
										RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, false);
								}
						}
						else if(GlobalPointers.Instance.levelStateController.currentState == Mission.MISION_TYPE.Bounty)
						{
								if(lockForStates[i].bountyStateIndex == GlobalPointers.Instance.levelStateController.bountyIndex)
								{
										RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, false);
								}
						}
						else
						{
								RecursiveDeepActivation.SetActivateRecursivelyDeep(myTransform, false);
						}

				}
			}

			// Whatever the recursive calls did, this object ends active, as it also does on the
			// early return above.
			myGameObject.active = true;
	}
}
