/*
 * A component type with no members, so attaching it adds no behaviour.
 */
using UnityEngine;

public class MipMaps : MonoBehaviour {

}
