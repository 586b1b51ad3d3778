using UnityEngine;

///<summary>
///What an AttackTarget handed to an enemy: the transform to attack, and where it came from so the count can be given back.
///</summary>
public class AttackTargetInfo
{
	public Transform transChildren;
	public int indexTarget = -1;
	public int indexChild = -1;
}

///<summary>
///The objectives enemies attack (towers, hostages), in groups by index: the children of each target.
///Each attacking enemy gets the child of its group with the fewest attackers.
///</summary>
public class AttackTarget : MonoBehaviour
{
	public Transform[] targets;

	private Transform[][] targetChildren;
	private int[][] attackingCount;

	void Awake()
	{
		targetChildren = new Transform[targets.Length][];
		attackingCount = new int[targets.Length][];

		for(int i = 0; i < targets.Length; i++)
		{
			System.Collections.ArrayList children = new System.Collections.ArrayList();

			foreach(Transform child in targets[i])
			{
				children.Add(child);
			}

			// A target without children is attacked itself
			if(children.Count == 0)
				children.Add(targets[i]);

			targetChildren[i] = (Transform[])children.ToArray(typeof(Transform));
			attackingCount[i] = new int[targetChildren[i].Length];
		}
	}

	public AttackTargetInfo AddAttackingCount(int index)
	{
		AttackTargetInfo info = new AttackTargetInfo();

		int leastBusy = -1;

		for(int i = 0; i < targetChildren[index].Length; i++)
		{
			if(!targetChildren[index][i])
				continue;

			if(leastBusy < 0 || attackingCount[index][i] < attackingCount[index][leastBusy])
				leastBusy = i;
		}

		if(leastBusy < 0)
			return info;

		attackingCount[index][leastBusy]++;

		info.transChildren = targetChildren[index][leastBusy];
		info.indexTarget = index;
		info.indexChild = leastBusy;

		return info;
	}

	public void SubAttackingCount(AttackTargetInfo info)
	{
		if(info == null || info.indexTarget < 0)
			return;

		attackingCount[info.indexTarget][info.indexChild]--;

		info.indexTarget = -1;
		info.indexChild = -1;
	}
}
