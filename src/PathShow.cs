/*
 * Draws Scene view gizmo lines in Cgizmoz between consecutive child transforms in hierarchy order,
 * leaving out this object's own transform.
 */
using UnityEngine;

public class PathShow : MonoBehaviour {
	public Transform[] AllPaths;
	public Color Cgizmoz;
	void OnDrawGizmos () {
		Gizmos.color = Cgizmoz;
		AllPaths = GetComponentsInChildren<Transform> ();
			
			for (int v = 0; v < AllPaths.Length; v++) {
				
			if(v > 1 && AllPaths[v] != transform)
				{
					Gizmos.DrawLine(AllPaths[v - 1].position, AllPaths[v].position);
				}	
			}
			
	
	}
}
