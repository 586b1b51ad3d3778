// Stand-in for EZ GUI (Above and Beyond Software): the input side: IUIObject, POINTER_INFO,
// the value-changed and input delegates, and UIManager, which casts touches and the mouse
// through its UI cameras at the controls' colliders. Tests press a control by calling its OnInput.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

// Anything that takes pointer input: the controls, scroll lists and their items.
public interface IUIObject
{
	void OnInput(ref POINTER_INFO ptr);
}

public delegate void EZValueChangedDelegate(IUIObject obj);

public delegate void EZInputDelegate(ref POINTER_INFO ptr);

// One pointer event as a control receives it.
public struct POINTER_INFO
{
	public enum INPUT_EVENT
	{
		NO_CHANGE,
		PRESS,		// the pointer went down on the control
		TAP,		// released on the control without dragging
		DRAG,		// moved while down (sent to the pressed control even once off it)
		RELEASE,	// released on the control after dragging
		RELEASE_OFF,	// released away from the pressed control
		MOVE_OFF	// the pointer left the control
	}

	public INPUT_EVENT evt;
	public Vector3 devicePos;	// current screen position in pixels
	public Vector3 origPos;		// screen position where the press started
	public Ray ray;			// the ray through devicePos (zero direction when unknown)
}

// One camera whose view UIManager casts input through.
[Serializable]
public class EZCameraSettings
{
	public Camera camera;
	public LayerMask mask = -1;
	public float rayDepth = Mathf.Infinity;
}

// The scene's input dispatcher. blockInput stops every control.
public class UIManager : MonoBehaviour
{
	private static UIManager current;

	public bool blockInput;
	public EZCameraSettings[] uiCameras = new EZCameraSettings[] { new EZCameraSettings(), new EZCameraSettings() };
	public float dragThreshold = 8f;

	private class Pointer
	{
		public IUIObject target;
		public Vector3 origPos;
		public Vector3 lastPos;
		public bool dragged;
	}

	private Dictionary<int, Pointer> pointers = new Dictionary<int, Pointer>();
	private bool createdOnDemand;

	// The live manager; one is created in the scene when the scene holds none (a level load ends it, as any scene object).
	public static UIManager instance
	{
		get
		{
			if (current == null)
			{
				current = (UIManager)FindObjectOfType(typeof(UIManager));
				if (current == null)
				{
					GameObject go = new GameObject("UIManager");
					current = go.AddComponent<UIManager>();
					current.createdOnDemand = true;
				}
			}
			return current;
		}
	}

	// True when input is blocked (no manager means nothing blocks).
	internal static bool InputBlocked
	{
		get { return current != null ? current.blockInput : false; }
	}

	// The first UI camera of the live manager, if any (creates no manager).
	internal static Camera FirstCamera
	{
		get
		{
			if (current == null || current.uiCameras == null)
				return null;
			for (int i = 0; i < current.uiCameras.Length; i++)
			{
				if (current.uiCameras[i] != null && current.uiCameras[i].camera != null)
					return current.uiCameras[i].camera;
			}
			return null;
		}
	}

	// The first manager of the scene is the one; it takes over from one created on demand.
	void Awake()
	{
		if (current != null && current.createdOnDemand)
		{
			Destroy(current.gameObject);
			current = null;
		}
		if (current == null)
			current = this;
	}

	void OnDestroy()
	{
		if (current == this)
			current = null;
	}

	void Update()
	{
		if (current != this)
			return;
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				Vector3 pos = new Vector3(touch.position.x, touch.position.y, 0f);
				if (touch.phase == TouchPhase.Began)
					PointerDown(touch.fingerId, pos);
				else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					PointerUp(touch.fingerId, pos);
				else
					PointerMove(touch.fingerId, pos);
			}
		}
		else
		{
			Vector3 mouse = Input.mousePosition;
			if (Input.GetMouseButtonDown(0))
				PointerDown(-1, mouse);
			else if (Input.GetMouseButtonUp(0))
				PointerUp(-1, mouse);
			else if (Input.GetMouseButton(0))
				PointerMove(-1, mouse);
		}
	}

	private void PointerDown(int id, Vector3 pos)
	{
		pointers.Remove(id);
		if (blockInput)
			return;
		Ray ray;
		IUIObject target = Raycast(pos, out ray);
		if (target == null)
			return;
		Pointer p = new Pointer();
		p.target = target;
		p.origPos = pos;
		p.lastPos = pos;
		pointers[id] = p;
		Send(p, POINTER_INFO.INPUT_EVENT.PRESS, pos, ray);
	}

	private void PointerMove(int id, Vector3 pos)
	{
		Pointer p;
		if (!pointers.TryGetValue(id, out p) || pos == p.lastPos)
			return;
		p.lastPos = pos;
		if ((pos - p.origPos).magnitude >= dragThreshold)
			p.dragged = true;
		Ray ray;
		Raycast(pos, out ray);
		// Every move of a held pointer is sent as DRAG, even before dragThreshold is passed, and
		// MOVE_OFF is never sent. EZ GUI sends MOVE_OFF when the pointer leaves the control.
		Send(p, POINTER_INFO.INPUT_EVENT.DRAG, pos, ray);
	}

	private void PointerUp(int id, Vector3 pos)
	{
		Pointer p;
		if (!pointers.TryGetValue(id, out p))
			return;
		pointers.Remove(id);
		Ray ray;
		IUIObject under = Raycast(pos, out ray);
		POINTER_INFO.INPUT_EVENT evt;
		if (under != p.target)
			evt = POINTER_INFO.INPUT_EVENT.RELEASE_OFF;
		else if (p.dragged)
			evt = POINTER_INFO.INPUT_EVENT.RELEASE;
		else
			evt = POINTER_INFO.INPUT_EVENT.TAP;
		Send(p, evt, pos, ray);
	}

	private void Send(Pointer p, POINTER_INFO.INPUT_EVENT evt, Vector3 pos, Ray ray)
	{
		// A destroyed control drops out of the capture.
		UnityEngine.Object obj = p.target as UnityEngine.Object;
		if (obj == null)
			return;
		POINTER_INFO ptr = new POINTER_INFO();
		ptr.evt = evt;
		ptr.devicePos = pos;
		ptr.origPos = p.origPos;
		ptr.ray = ray;
		p.target.OnInput(ref ptr);
	}

	// The control under a screen position, through the first UI camera that hits one.
	private IUIObject Raycast(Vector3 screenPos, out Ray usedRay)
	{
		usedRay = new Ray();
		if (uiCameras == null)
			return null;
		bool first = true;
		for (int i = 0; i < uiCameras.Length; i++)
		{
			EZCameraSettings settings = uiCameras[i];
			if (settings == null || settings.camera == null || !settings.camera.enabled)
				continue;
			Ray ray = settings.camera.ScreenPointToRay(screenPos);
			if (first)
			{
				usedRay = ray;
				first = false;
			}
			RaycastHit hit;
			if (!Physics.Raycast(ray, out hit, settings.rayDepth, settings.mask))
				continue;
			IUIObject target = FindControl(hit.collider.transform);
			if (target != null)
			{
				usedRay = ray;
				return target;
			}
		}
		return null;
	}

	private static IUIObject FindControl(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			MonoBehaviour[] behaviours = t.GetComponents<MonoBehaviour>();
			for (int i = 0; i < behaviours.Length; i++)
			{
				IUIObject control = behaviours[i] as IUIObject;
				if (control != null)
					return UIPanelBase.InDismissedPanel(t) ? null : control;
			}
		}
		return null;
	}
}

// Calls a control's methodToInvoke on its scriptWithMethodToInvoke, by name, as a
// scene's wiring would: a method taking one parameter gets the control, else none.
internal static class EZInvoke
{
	public static void Call(MonoBehaviour script, string method, IUIObject control)
	{
		if (script == null || string.IsNullOrEmpty(method))
			return;
		MethodInfo withControl = null;
		MethodInfo plain = null;
		BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type type = script.GetType(); type != null; type = type.BaseType)
		{
			foreach (MethodInfo m in type.GetMethods(flags))
			{
				if (m.Name != method)
					continue;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0 && plain == null)
					plain = m;
				else if (ps.Length == 1 && withControl == null && control != null && ps[0].ParameterType.IsAssignableFrom(control.GetType()))
					withControl = m;
			}
		}
		object result;
		try
		{
			if (withControl != null)
				result = withControl.Invoke(script, new object[] { control });
			else if (plain != null)
				result = plain.Invoke(script, null);
			else
			{
				Debug.LogWarning("EZ GUI: " + script.GetType().Name + " has no method " + method);
				return;
			}
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			throw;
		}
		IEnumerator routine = result as IEnumerator;
		if (routine != null)
			script.StartCoroutine(routine);
	}
}
