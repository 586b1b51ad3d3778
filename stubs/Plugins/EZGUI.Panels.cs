// Stand-in for EZ GUI (Above and Beyond Software): UIPanelBase, UIPanel, UIPanelManager and
// the EZTransition they report. A panel shows or hides its object tree through the
// renderers in it: BringIn shows it at once (activating it if it was deactivated), Dismiss
// hides it when its transition ends. A transition lasts transitionDuration seconds of
// unscaled time (the pause menu sets Time.timeScale to 0); when it ends, the delegates added
// with AddTempTransitionDelegate are called once and dropped.
using System.Collections.Generic;
using UnityEngine;

public class EZTransition
{
}

public class UIPanelBase : MonoBehaviour
{
	public delegate void TransitionCompleteDelegate(UIPanelBase panel, EZTransition transition);

	public int index;
	public float transitionDuration = 0.25f;

	[SerializeField]
	private bool controlsEnabled = true;

	private bool dismissed;
	private List<Renderer> hiddenRenderers = new List<Renderer>();
	private TransitionCompleteDelegate tempDelegates;
	private Transition running;

	// False blocks input to every control in the panel's tree.
	public bool controlIsEnabled
	{
		get { return controlsEnabled; }
		set { controlsEnabled = value; }
	}

	internal bool IsShowing
	{
		get { return !dismissed && (running == null || running.bringIn); }
	}

	public void BringIn()
	{
		StartPanelTransition(true, false);
	}

	public void Dismiss()
	{
		StartPanelTransition(false, false);
	}

	// "Bring in Forward", "Bring in Back", "Dismiss Forward", "Dismiss Back"...
	public void StartTransition(string transition)
	{
		if (transition != null && transition.StartsWith("Bring"))
			BringIn();
		else if (transition != null && transition.StartsWith("Dismiss"))
			Dismiss();
		else
			Debug.LogWarning("EZ GUI: unknown panel transition \"" + transition + "\" on " + name);
	}

	public void AddTempTransitionDelegate(TransitionCompleteDelegate del)
	{
		tempDelegates += del;
	}

	internal void BringInImmediate()
	{
		StartPanelTransition(true, true);
	}

	internal void DismissImmediate()
	{
		StartPanelTransition(false, true);
	}

	private void StartPanelTransition(bool bringIn, bool immediate)
	{
		if (running != null)
			running.cancelled = true;
		running = new Transition(this, bringIn, immediate ? 0f : transitionDuration);
		if (bringIn)
		{
			if (!gameObject.activeSelf)
				gameObject.SetActiveRecursively(true);
			ShowTree();
		}
		if (immediate)
			EndTransition(running);
		else
			EZDriver.Add(running);
	}

	private void EndTransition(Transition t)
	{
		if (t != running)
			return;
		running = null;
		if (!t.bringIn)
			HideTree();
		TransitionCompleteDelegate calls = tempDelegates;
		tempDelegates = null;
		if (calls != null)
			calls(this, new EZTransition());
	}

	private void HideTree()
	{
		dismissed = true;
		foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
		{
			if (r.enabled)
			{
				r.enabled = false;
				if (!hiddenRenderers.Contains(r))
					hiddenRenderers.Add(r);
			}
		}
	}

	// Turns back on what Dismiss turned off, except hidden sprites and labels, and what sits
	// in another dismissed panel (that panel takes it back when it comes in).
	private void ShowTree()
	{
		dismissed = false;
		List<Renderer> renderers = hiddenRenderers;
		hiddenRenderers = new List<Renderer>();
		foreach (Renderer r in renderers)
		{
			if (r == null)
				continue;
			UIPanelBase owner = DismissedPanelAbove(r.transform);
			if (owner != null)
			{
				if (!owner.hiddenRenderers.Contains(r))
					owner.hiddenRenderers.Add(r);
				continue;
			}
			SpriteRoot sprite = r.GetComponent<SpriteRoot>();
			SpriteText text = r.GetComponent<SpriteText>();
			if ((sprite != null && sprite.IsHidden()) || (text != null && text.IsHidden()))
				continue;
			r.enabled = true;
		}
	}

	private static UIPanelBase DismissedPanelAbove(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			foreach (UIPanelBase p in t.GetComponents<UIPanelBase>())
			{
				if (p.dismissed)
					return p;
			}
		}
		return null;
	}

	// True when t sits in a dismissed panel (UIManager's casts skip those controls).
	internal static bool InDismissedPanel(Transform t)
	{
		return DismissedPanelAbove(t) != null;
	}

	// True when t sits in a panel whose controlIsEnabled is false.
	internal static bool InDisabledPanel(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			foreach (UIPanelBase p in t.GetComponents<UIPanelBase>())
			{
				if (!p.controlsEnabled)
					return true;
			}
		}
		return false;
	}

	private class Transition : IEZTicker
	{
		public readonly bool bringIn;
		public bool cancelled;
		private readonly UIPanelBase panel;
		private float remaining;

		public Transition(UIPanelBase panel, bool bringIn, float duration)
		{
			this.panel = panel;
			this.bringIn = bringIn;
			remaining = duration;
		}

		public bool Tick(float dt)
		{
			if (cancelled || panel == null)
				return false;
			remaining -= dt;
			if (remaining > 0f)
				return true;
			panel.EndTransition(this);
			return false;
		}
	}
}

public class UIPanel : UIPanelBase
{
}

// Shows one panel at a time among the panels on its direct children: bringing one in
// dismisses the others that are showing. initialPanel, when set, is brought in at Start.
public class UIPanelManager : MonoBehaviour
{
	public UIPanelBase initialPanel;

	private UIPanelBase current;

	public UIPanelBase CurrentPanel
	{
		get { return current; }
	}

	void Start()
	{
		if (initialPanel != null && current == null)
			BringInImmediate(initialPanel);
	}

	public void BringIn(UIPanelBase panel)
	{
		DismissOthers(panel, false);
		current = panel;
		panel.BringIn();
	}

	public void BringInImmediate(UIPanelBase panel)
	{
		DismissOthers(panel, true);
		current = panel;
		panel.BringInImmediate();
	}

	private void DismissOthers(UIPanelBase panel, bool immediate)
	{
		foreach (Transform child in transform)
		{
			foreach (UIPanelBase other in child.GetComponents<UIPanelBase>())
			{
				if (other == panel || !other.IsShowing)
					continue;
				if (immediate)
					other.DismissImmediate();
				else
					other.Dismiss();
			}
		}
		if (current != null && current != panel && current.IsShowing)
		{
			if (immediate)
				current.DismissImmediate();
			else
				current.Dismiss();
		}
	}
}
