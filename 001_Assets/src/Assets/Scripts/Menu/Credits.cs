/*
 * Fills a text sprite with the credits text asset and scrolls its list from 0 to 1 over
 * scrollingTime seconds. Any input event on the list stops the automatic scroll, and nothing turns
 * it back on.
 */
using UnityEngine;

public class Credits : MonoBehaviour {

    public TextAsset creditsFile;
    public SpriteText spriteText;
    public UIScrollList scrollList;

    public float scrollingTime = 30f;
    private float scrollPosition = 0;
    private float scrollingRatio;
    private bool autoScroll = false;
	// Use this for initialization
	void Start () {
        LoadCredits();
        autoScroll = true;
        // This is the fraction of the list covered per second. With 30 seconds it is about 0.033,
        // and a scrollingTime of zero makes it infinite.
        scrollingRatio = 1f/scrollingTime;
        scrollList.AddInputDelegate(StopAutoScroll);
	}
	
    private void LoadCredits() {
        spriteText.Text = creditsFile.text;
    }

	// Update is called once per frame
	void Update () {
        if (!autoScroll) {
            return;
        }
        // The check runs before the step, so the last ScrollListTo call can pass a value just
        // above 1 before scrolling stops.
        if (scrollPosition > 1f) {
            autoScroll = false;
            return;
        }
        scrollPosition += scrollingRatio*Time.deltaTime;        
        scrollList.ScrollListTo(scrollPosition);
	}

    private void StopAutoScroll(ref POINTER_INFO ptr) {
        autoScroll = false;
    }

    void Exit() {
        LevelLoader.Instance.LoadLevel("MainMenuTown");
    }
}
