// Stand-in for Unity's GrayscaleEffect image effect (Standard Assets, Image Effects): a camera
// component that renders the view in grays while it is enabled. Nothing is rendered here,
// so its state is its `enabled` flag, which the game's DeathEffect switches.
using UnityEngine;

public class GrayscaleEffect : MonoBehaviour
{
}
