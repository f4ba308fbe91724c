/*
 * Draws, in the editor only, the closed outline of the polygon formed by the transforms in
 * rangePointObjs, with a small sphere at each point.
 */
using UnityEngine;

public class CameraRange : MonoBehaviour {

	public GameObject[] rangePointObjs;

	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void OnDrawGizmos()
     {
		// Nothing is drawn until there are at least three points. The final line joins the last
		// point back to the first to close the loop.
		if(rangePointObjs != null && rangePointObjs.Length > 2)
		{
			for (int i = 0; i < rangePointObjs.Length; ++ i)
			{
				Gizmos.color = new Color(0,1,1);
				float buoyRadius = 0.5f;
				Gizmos.DrawSphere(rangePointObjs[i].transform.position,buoyRadius);
				
				if (i != 0)
				{
					Gizmos.color = new Color(1,0,1);
					Gizmos.DrawLine(rangePointObjs[i-1].transform.position,rangePointObjs[i].transform.position);
				}
			}
			
			Gizmos.color = new Color(1,0,1);
			Gizmos.DrawLine(rangePointObjs[0].transform.position,rangePointObjs[rangePointObjs.Length-1].transform.position);
		}
     }
}
