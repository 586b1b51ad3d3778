// Stand-in for EZ GUI (Above and Beyond Software): the controls UIButton, UIBtnChangePanel,
// UIRadioBtn, UIPanelTab, UIStateToggleBtn, UIProgressBar and UISlider.
// A control takes input through OnInput(ref POINTER_INFO); a TAP on an enabled control that
// UIManager does not block calls its value-changed delegate(s), then its methodToInvoke
// on scriptWithMethodToInvoke. Setting Value from code calls no delegate, except on a radio
// button, whose value-changed delegates hear of every change of Value, as a tap's.
using System.Collections.Generic;
using UnityEngine;

// What the controls share: enabling, the label, the delegates and the method to invoke.
public class UIControl : AutoSpriteBase, IUIObject
{
	public bool controlIsEnabled = true;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	public AudioSource soundOnClick;

	[SerializeField]
	private SpriteText label;

	private EZValueChangedDelegate changeDelegate;
	private EZInputDelegate inputDelegate;

	// The control's label: the one assigned, else a SpriteText on the control or its
	// children, else a new "Label" child.
	public SpriteText spriteText
	{
		get
		{
			if (label == null)
			{
				label = GetComponentInChildren<SpriteText>();
				if (label == null)
				{
					GameObject labelObject = new GameObject("Label");
					labelObject.transform.parent = transform;
					labelObject.transform.localPosition = Vector3.zero;
					label = labelObject.AddComponent<SpriteText>();
				}
			}
			return label;
		}
		set { label = value; }
	}

	public string Text
	{
		get { return spriteText.Text; }
		set { spriteText.Text = value; }
	}

	// Hides or shows the control and its label (input is left as it is).
	public override void Hide(bool tf)
	{
		base.Hide(tf);
		if (label != null)
			label.Hide(tf);
	}

	public void SetValueChangedDelegate(EZValueChangedDelegate del)
	{
		changeDelegate = del;
	}

	public void AddValueChangedDelegate(EZValueChangedDelegate del)
	{
		changeDelegate += del;
	}

	public void SetInputDelegate(EZInputDelegate del)
	{
		inputDelegate = del;
	}

	// EZ's input entry point: every pointer event goes to the input delegate, a TAP
	// activates the control.
	public virtual void OnInput(ref POINTER_INFO ptr)
	{
		if (!AcceptsInput())
			return;
		CallInputDelegate(ref ptr);
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			if (soundOnClick != null)
				soundOnClick.Play();
			OnTap();
		}
	}

	// What a tap does; a button: the delegates, then the method.
	protected virtual void OnTap()
	{
		CallValueChanged();
		CallMethodToInvoke();
	}

	protected bool AcceptsInput()
	{
		return controlIsEnabled && !UIManager.InputBlocked && !UIPanelBase.InDisabledPanel(transform);
	}

	protected void CallInputDelegate(ref POINTER_INFO ptr)
	{
		if (inputDelegate != null)
			inputDelegate(ref ptr);
	}

	protected void CallValueChanged()
	{
		if (changeDelegate != null)
			changeDelegate(this);
	}

	protected void CallMethodToInvoke()
	{
		EZInvoke.Call(scriptWithMethodToInvoke, methodToInvoke, this);
	}
}

public class UIButton : UIControl
{
}

// A button that also changes panels: brings in, dismisses or toggles `panel`
// (through `panelManager` when set).
public class UIBtnChangePanel : UIControl
{
	public enum CHANGE_TYPE { BringIn, BringInImmediate, Dismiss, Toggle }

	public UIPanelManager panelManager;
	public UIPanelBase panel;
	public CHANGE_TYPE changeType = CHANGE_TYPE.BringIn;

	protected override void OnTap()
	{
		if (panel != null)
		{
			switch (changeType)
			{
				case CHANGE_TYPE.BringIn:
					if (panelManager != null)
						panelManager.BringIn(panel);
					else
						panel.BringIn();
					break;
				case CHANGE_TYPE.BringInImmediate:
					if (panelManager != null)
						panelManager.BringInImmediate(panel);
					else
						panel.BringInImmediate();
					break;
				case CHANGE_TYPE.Dismiss:
					panel.Dismiss();
					break;
				case CHANGE_TYPE.Toggle:
					if (panel.IsShowing)
						panel.Dismiss();
					else if (panelManager != null)
						panelManager.BringIn(panel);
					else
						panel.BringIn();
					break;
			}
		}
		base.OnTap();
	}
}

// A radio button, exclusive within its group: radioGroup 0 groups the radio buttons
// under the same parent, any other number groups all radio buttons with that number.
// A tap selects it: the selected buttons of the group are deselected and call their
// delegates (Value false), then its own delegates (Value true), then its method.
public class UIRadioBtn : UIControl
{
	public int radioGroup;

	[SerializeField]
	private bool value;

	public bool Value
	{
		get { return value; }
		set { SetValue(value); }
	}

	protected override void OnTap()
	{
		if (!value)
			SetValue(true);
		CallMethodToInvoke();
	}

	private void SetValue(bool v)
	{
		if (value == v)
			return;
		value = v;
		if (v)
		{
			foreach (UIRadioBtn other in GroupMembers())
			{
				if (other.value)
				{
					other.value = false;
					other.Selected(false);
					other.CallValueChanged();
				}
			}
		}
		Selected(v);
		CallValueChanged();
	}

	// What selecting or deselecting does besides the delegates (also when Value is set from code).
	protected virtual void Selected(bool v)
	{
	}

	private List<UIRadioBtn> GroupMembers()
	{
		List<UIRadioBtn> members = new List<UIRadioBtn>();
		if (radioGroup != 0)
		{
			foreach (Object o in FindObjectsOfType(typeof(UIRadioBtn)))
			{
				UIRadioBtn r = (UIRadioBtn)o;
				if (r != this && r.radioGroup == radioGroup)
					members.Add(r);
			}
		}
		else if (transform.parent != null)
		{
			foreach (Transform sibling in transform.parent)
			{
				foreach (UIRadioBtn r in sibling.GetComponents<UIRadioBtn>())
				{
					if (r != this && r.radioGroup == 0)
						members.Add(r);
				}
			}
		}
		return members;
	}
}

// A menu tab: a radio button that brings in its panel when selected (by a tap or by Value)
// (through panelManager when set; without one, deselecting dismisses the panel).
public class UIPanelTab : UIRadioBtn
{
	public UIPanelManager panelManager;
	public UIPanelBase panel;

	protected override void Selected(bool v)
	{
		if (panel == null)
			return;
		if (v)
		{
			if (panelManager != null)
				panelManager.BringIn(panel);
			else
				panel.BringIn();
		}
		else if (panelManager == null)
		{
			panel.Dismiss();
		}
	}
}

// A button with stateCount states: a tap advances the state, then calls the delegates
// and the method.
public class UIStateToggleBtn : UIControl
{
	public int stateCount = 2;

	[SerializeField]
	private int state;

	public int StateNum
	{
		get { return state; }
	}

	// Sets the toggle state (no delegate is called).
	public void SetToggleState(int s)
	{
		state = Mathf.Clamp(s, 0, Mathf.Max(0, stateCount - 1));
	}

	// Sets the state shown (the same state here).
	public void SetState(int s)
	{
		SetToggleState(s);
	}

	protected override void OnTap()
	{
		state = stateCount > 0 ? (state + 1) % stateCount : 0;
		base.OnTap();
	}
}

// A bar filled to Value (0..1).
public class UIProgressBar : UIControl
{
	[SerializeField]
	private float value;

	public float Value
	{
		get { return value; }
		set { this.value = Mathf.Clamp01(value); }
	}
}

// A horizontal slider with Value in 0..1. Each pointer event with a ray sets Value from
// where the ray meets the slider (left end 0, right end 1, over `width`), then goes to the
// input delegate; a change of Value then calls the value-changed delegates.
public class UISlider : UIControl
{
	[SerializeField]
	private float value;

	public float Value
	{
		get { return value; }
		set { this.value = Mathf.Clamp01(value); }
	}

	public override void OnInput(ref POINTER_INFO ptr)
	{
		if (!AcceptsInput())
			return;
		float before = value;
		Vector3 point;
		if (ptr.evt != POINTER_INFO.INPUT_EVENT.RELEASE_OFF && EZGeometry.HitPlane(transform, ptr.ray, out point))
		{
			float localX = transform.InverseTransformPoint(point).x;
			float w = width > 0f ? width : 1f;
			Value = localX / w + 0.5f;
		}
		CallInputDelegate(ref ptr);
		if (value != before)
			CallValueChanged();
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			CallMethodToInvoke();
	}
}

internal static class EZGeometry
{
	// Where a ray meets the plane of an object (its local x-y plane).
	public static bool HitPlane(Transform t, Ray ray, out Vector3 point)
	{
		point = Vector3.zero;
		if (ray.direction.sqrMagnitude < 1e-12f)
			return false;
		Vector3 normal = t.forward;
		float denom = Vector3.Dot(normal, ray.direction);
		if (Mathf.Abs(denom) < 1e-6f)
			return false;
		float distance = Vector3.Dot(normal, t.position - ray.origin) / denom;
		if (distance < 0f)
			return false;
		point = ray.origin + ray.direction * distance;
		return true;
	}
}
