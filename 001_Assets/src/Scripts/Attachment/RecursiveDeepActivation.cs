using UnityEngine;

public class RecursiveDeepActivation : MonoBehaviour
{
	
  public static void SetActivateRecursivelyDeep(Transform node, bool active )
  {
		
	if( !node ){ return; }
	
    node.gameObject.active = active;
	
    foreach( Transform child in node )
	{
        SetActivateRecursivelyDeep( child, active );
	}
  }
}
