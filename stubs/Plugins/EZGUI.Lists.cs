// Stand-in for EZ GUI (Above and Beyond Software): UIScrollList and UIListItemContainer.
// The list lays its items out one after another (itemSpacing apart, left to right or top
// to bottom) and scrolls over them: ScrollPosition 0 shows the first item, 1 the last.
// Scrolling runs on unscaled time. Items dragged with touchScroll scroll the list; a tap on
// an item selects it and calls the list's methodToInvoke.
using System.Collections.Generic;
using UnityEngine;

public class UIScrollList : MonoBehaviour, IUIObject
{
	public enum ORIENTATION { HORIZONTAL, VERTICAL }

	public ORIENTATION orientation = ORIENTATION.HORIZONTAL;
	public float itemSpacing = 1f;
	public bool touchScroll = true;
	public bool controlIsEnabled = true;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";

	private List<UIListItemContainer> items = new List<UIListItemContainer>();
	private float scrollPosition;
	private UIListItemContainer snappedItem;
	private UIListItemContainer selectedItem;
	private EZInputDelegate inputDelegate;
	private ScrollTicker scrolling;
	private bool dragging;
	private Vector3 lastDragPoint;

	public int Count
	{
		get { return items.Count; }
	}

	public float ScrollPosition
	{
		get { return scrollPosition; }
	}

	// The item the list last came to rest on (null before any scroll).
	public UIListItemContainer SnappedItem
	{
		get { return snappedItem; }
	}

	public UIListItemContainer SelectedItem
	{
		get { return selectedItem; }
		set { selectedItem = value; }
	}

	// Adds an instantiated prefab (given a UIListItemContainer when it has none).
	public void AddItem(GameObject itemObject)
	{
		UIListItemContainer item = itemObject.GetComponent<UIListItemContainer>();
		if (item == null)
			item = itemObject.AddComponent<UIListItemContainer>();
		AddItem(item);
	}

	public void AddItem(UIListItemContainer item)
	{
		if (item == null || items.Contains(item))
			return;
		item.transform.parent = transform;
		item.list = this;
		item.Index = items.Count;
		items.Add(item);
		PositionItems();
	}

	// Empties the list; destroy true destroys the items, false leaves them for re-adding.
	public void ClearList(bool destroy)
	{
		StopScrolling();
		foreach (UIListItemContainer item in items)
		{
			if (item == null)
				continue;
			item.list = null;
			if (destroy)
				Destroy(item.gameObject);
		}
		items.Clear();
		snappedItem = null;
		selectedItem = null;
		scrollPosition = 0f;
	}

	public UIListItemContainer GetItem(int index)
	{
		if (index < 0 || index >= items.Count)
			return null;
		return items[index];
	}

	// Numbers the items in list order and lays them out again.
	public void RepositionItems()
	{
		items.RemoveAll(delegate(UIListItemContainer item) { return item == null; });
		for (int i = 0; i < items.Count; i++)
			items[i].Index = i;
		PositionItems();
	}

	// Scrolls to item `index` over `seconds` (0: at once); it becomes the snapped item.
	public void ScrollToItem(int index, float seconds)
	{
		StopScrolling();
		if (items.Count == 0)
			return;
		index = Mathf.Clamp(index, 0, items.Count - 1);
		float target = items.Count > 1 ? (float)index / (items.Count - 1) : 0f;
		if (seconds <= 0f)
		{
			SetScroll(target);
			snappedItem = items[index];
			return;
		}
		scrolling = new ScrollTicker(this, scrollPosition, target, seconds, items[index]);
		EZDriver.Add(scrolling);
	}

	// Scrolls at once to a position in 0..1; the nearest item becomes the snapped item.
	public void ScrollListTo(float position)
	{
		StopScrolling();
		SetScroll(Mathf.Clamp01(position));
		snappedItem = NearestItem();
	}

	public void AddInputDelegate(EZInputDelegate del)
	{
		inputDelegate += del;
	}

	// Pointer events on the list or its items: the input delegates get them all; a drag
	// scrolls the list (touchScroll) and its release snaps to the nearest item.
	public void OnInput(ref POINTER_INFO ptr)
	{
		if (!controlIsEnabled || UIManager.InputBlocked || UIPanelBase.InDisabledPanel(transform))
			return;
		if (inputDelegate != null)
			inputDelegate(ref ptr);
		if (!touchScroll || items.Count < 2)
			return;
		Vector3 point;
		bool hit = EZGeometry.HitPlane(transform, ptr.ray, out point);
		switch (ptr.evt)
		{
			case POINTER_INFO.INPUT_EVENT.PRESS:
				dragging = hit;
				lastDragPoint = point;
				break;
			case POINTER_INFO.INPUT_EVENT.DRAG:
				if (dragging && hit)
				{
					StopScrolling();
					Vector3 delta = transform.InverseTransformDirection(point - lastDragPoint);
					float along = orientation == ORIENTATION.HORIZONTAL ? -delta.x : delta.y;
					SetScroll(Mathf.Clamp01(scrollPosition + along / (itemSpacing * (items.Count - 1))));
					lastDragPoint = point;
				}
				break;
			case POINTER_INFO.INPUT_EVENT.RELEASE:
			case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
				if (dragging)
				{
					UIListItemContainer nearest = NearestItem();
					if (nearest != null)
						ScrollToItem(nearest.Index, 0.25f);
				}
				dragging = false;
				break;
			case POINTER_INFO.INPUT_EVENT.TAP:
				dragging = false;
				break;
		}
	}

	internal void ItemTapped(UIListItemContainer item)
	{
		selectedItem = item;
		EZInvoke.Call(scriptWithMethodToInvoke, methodToInvoke, item);
	}

	private void SetScroll(float position)
	{
		scrollPosition = position;
		PositionItems();
	}

	private void StopScrolling()
	{
		if (scrolling != null)
			scrolling.stopped = true;
		scrolling = null;
	}

	private UIListItemContainer NearestItem()
	{
		if (items.Count == 0)
			return null;
		int index = Mathf.RoundToInt(scrollPosition * (items.Count - 1));
		return items[Mathf.Clamp(index, 0, items.Count - 1)];
	}

	private void PositionItems()
	{
		// Items are only moved here and never clipped or hidden outside a view. EZ GUI's list
		// clips its items to its viewable area.
		float offset = scrollPosition * (items.Count - 1) * itemSpacing;
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i] == null)
				continue;
			Transform t = items[i].transform;
			float along = i * itemSpacing - offset;
			if (orientation == ORIENTATION.HORIZONTAL)
				t.localPosition = new Vector3(along, 0f, t.localPosition.z);
			else
				t.localPosition = new Vector3(0f, -along, t.localPosition.z);
		}
	}

	private class ScrollTicker : IEZTicker
	{
		public bool stopped;
		private readonly UIScrollList list;
		private readonly float from;
		private readonly float to;
		private readonly float duration;
		private readonly UIListItemContainer item;
		private float elapsed;

		public ScrollTicker(UIScrollList list, float from, float to, float duration, UIListItemContainer item)
		{
			this.list = list;
			this.from = from;
			this.to = to;
			this.duration = duration;
			this.item = item;
		}

		public bool Tick(float dt)
		{
			if (stopped || list == null)
				return false;
			elapsed += dt;
			if (elapsed < duration)
			{
				float t = elapsed / duration;
				t = t * t * (3f - 2f * t);
				list.SetScroll(from + (to - from) * t);
				return true;
			}
			list.SetScroll(to);
			list.snappedItem = item;
			list.scrolling = null;
			return false;
		}
	}
}

// One item of a scroll list; Index is its place in the list (0 first).
public class UIListItemContainer : MonoBehaviour, IUIObject
{
	public AudioSource soundOnClick;

	[SerializeField]
	private int index;

	internal UIScrollList list;

	public int Index
	{
		get { return index; }
		set { index = value; }
	}

	// Pointer events go to the list (scrolling); a tap selects this item.
	public void OnInput(ref POINTER_INFO ptr)
	{
		if (list == null)
			return;
		if (!list.controlIsEnabled || UIManager.InputBlocked || UIPanelBase.InDisabledPanel(transform))
			return;
		list.OnInput(ref ptr);
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			if (soundOnClick != null)
				soundOnClick.Play();
			list.ItemTapped(this);
		}
	}
}
