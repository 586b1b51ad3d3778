using UnityEngine;

// Prefab "LoadScreen": the persistent loading screen that LevelLoader instantiates when the scene holds none.
// Its own camera, the loading screens (one is picked at random), the fade panel with its black sprite, and the tip label.
static class LoadScreenPrefab
{
	// The load screen sits on the UI layer, the only one its camera sees
	const int uiLayer = 5;

	[Resource("LoadScreen")]
	static GameObject Build()
	{
		GameObject root = new GameObject("LoadScreen");
		root.layer = uiLayer;
		root.transform.position = new Vector3(0f, -1000f, 0f);

		Camera loadScreenCamera = root.AddComponent<Camera>();
		loadScreenCamera.orthographic = true;
		loadScreenCamera.orthographicSize = 10f;
		loadScreenCamera.depth = 10f;
		loadScreenCamera.cullingMask = 1 << uiLayer;

		LoadScreen loadScreen = root.AddComponent<LoadScreen>();

		loadScreen.screens = new GameObject[3];
		for (int i = 0; i < loadScreen.screens.Length; i++)
		{
			GameObject screen = Child(root, "Screen" + i, new Vector3(0f, 0f, 10f));
			screen.AddComponent<MeshRenderer>();
			screen.AddComponent<SimpleSprite>().SetSize(30f, 20f);
			loadScreen.screens[i] = screen;
		}

		GameObject fade = Child(root, "Fade", new Vector3(0f, 0f, 5f));
		loadScreen.fade = fade.AddComponent<UIPanel>();
		GameObject fadeSprite = Child(fade, "FadeSprite", Vector3.zero);
		fadeSprite.AddComponent<MeshRenderer>();
		loadScreen.fadeSprite = fadeSprite.AddComponent<SimpleSprite>();
		loadScreen.fadeSprite.SetSize(30f, 20f);
		loadScreen.fadeSprite.SetColor(Color.black);

		GameObject tip = Child(root, "Tip", new Vector3(0f, -7f, 8f));
		tip.AddComponent<MeshRenderer>();
		loadScreen.tip = tip.AddComponent<SpriteText>();

		return root;
	}

	static GameObject Child(GameObject parent, string name, Vector3 localPosition)
	{
		GameObject child = new GameObject(name);
		child.layer = parent.layer;
		child.transform.parent = parent.transform;
		child.transform.localPosition = localPosition;
		return child;
	}
}
