// Stand-in for iTween (Bob Berkebile, Pixelplacement): MoveTo, RotateTo and ShakePosition.
// A tween is an iTween component on the moved object that runs on scaled time (Update,
// Time.deltaTime) and is removed when done; MoveTo/RotateTo work in world space. When it
// ends, "oncomplete" is sent to "oncompletetarget" (default: the moved object). A new tween
// of the same kind on the same object replaces the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private enum Kind { Move, Rotate, Shake }

	private Kind kind;
	private float time = 1f;
	private float elapsed;
	private bool finished;
	private Vector3 fromPosition;
	private Vector3 toPosition;
	private Quaternion fromRotation;
	private Quaternion toRotation;
	private Vector3 shakeAmount;
	private string onComplete;
	private GameObject onCompleteTarget;

	// Pairs of key and value: iTween.Hash("position", p, "time", 2f, ...).
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	// Keys: "position" (Vector3), "time", "oncomplete" (a method name), "oncompletetarget".
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, Kind.Move, args);
		if (tween == null)
			return;
		tween.fromPosition = target.transform.position;
		tween.toPosition = args.ContainsKey("position") ? (Vector3)args["position"] : target.transform.position;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		MoveTo(target, Hash("position", position, "time", time));
	}

	public static void RotateTo(GameObject target, Vector3 rotation, float time)
	{
		iTween tween = Launch(target, Kind.Rotate, Hash("time", time));
		if (tween == null)
			return;
		tween.fromRotation = target.transform.rotation;
		tween.toRotation = Quaternion.Euler(rotation);
	}

	// Jitters the position by up to amount, fading out, then puts it back.
	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		iTween tween = Launch(target, Kind.Shake, Hash("time", time));
		if (tween == null)
			return;
		tween.fromPosition = target.transform.position;
		tween.shakeAmount = amount;
	}

	private static iTween Launch(GameObject target, Kind kind, Hashtable args)
	{
		if (target == null)
			return null;
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running.kind == kind && !running.finished)
				running.Cancel();
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		if (args.ContainsKey("time"))
			tween.time = Convert.ToSingle(args["time"]);
		if (args.ContainsKey("oncomplete"))
			tween.onComplete = (string)args["oncomplete"];
		if (args.ContainsKey("oncompletetarget"))
			tween.onCompleteTarget = (GameObject)args["oncompletetarget"];
		return tween;
	}

	// Stops without completing (a shake puts the object back).
	private void Cancel()
	{
		finished = true;
		if (kind == Kind.Shake)
			transform.position = fromPosition;
		Destroy(this);
	}

	void Update()
	{
		if (finished)
			return;
		elapsed += Time.deltaTime;
		float t = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
		switch (kind)
		{
			case Kind.Move:
				transform.position = fromPosition + (toPosition - fromPosition) * t;
				break;
			case Kind.Rotate:
				transform.rotation = Quaternion.Slerp(fromRotation, toRotation, t);
				break;
			case Kind.Shake:
				if (t < 1f)
				{
					float fade = 1f - t;
					transform.position = fromPosition + new Vector3(
						UnityEngine.Random.Range(-shakeAmount.x, shakeAmount.x) * fade,
						UnityEngine.Random.Range(-shakeAmount.y, shakeAmount.y) * fade,
						UnityEngine.Random.Range(-shakeAmount.z, shakeAmount.z) * fade);
				}
				else
				{
					transform.position = fromPosition;
				}
				break;
		}
		if (t < 1f)
			return;
		finished = true;
		Destroy(this);
		if (!string.IsNullOrEmpty(onComplete))
		{
			GameObject receiver = onCompleteTarget != null ? onCompleteTarget : gameObject;
			receiver.SendMessage(onComplete, SendMessageOptions.DontRequireReceiver);
		}
	}
}
