/*
 * An extension method that sets the active flag on a transform's GameObject and on every
 * descendant, depth first.
 */
using UnityEngine;

public static class RecursiveDeepActivation
{
	
  public static void SetActivateRecursivelyDeep(this Transform node, bool active )
  {
		
	if( !node ){ return; }
	
    node.gameObject.active = active;
	
    foreach( Transform child in node )
	{
        SetActivateRecursivelyDeep( child, active );
	}
  }
}
