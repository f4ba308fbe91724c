/*
 * Returns the inspector-set camera offset, rotation and field of view unchanged; Start and Update
 * do nothing.
 */
using UnityEngine;

public class cameraPreset : MonoBehaviour
{

	//初始摄像机位置
	public Vector3 initialOffset;
	public Vector3 initialRotate;
	public float initialFOV;
	void Start ()  
	
	{
		
	}

	void Update () {	
	
		
	}
	
	public Vector3 getCameraOffset()
	{
		return initialOffset;
	}
	
	public Vector3 getCameraRotate()
	{
		return initialRotate;
	}
	
	public float getFOV()
	{
		return initialFOV;
	}

}
