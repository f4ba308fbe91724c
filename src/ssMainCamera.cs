/*
 * Drives a camera rig that follows a look-at target at an offset, moving by SmoothDamp every
 * frame. A state field switches between following the target, panning a virtual point toward a
 * destination, and zooming by shrinking the offset over a curve. A separate far-away animation
 * scales the offset up and down. Awake applies presets from a scene object, Start places the rig
 * by spawn point or gameplay type, and each Update advances the state and far-away scale before
 * LimitCameraWithTrigger computes and applies the final position, optionally adjusted by the
 * active CameraLimitTrigger. Polygon helpers test or clip positions against a camera range outline
 * in the x-z plane.
 */
using UnityEngine;

public class ssMainCamera : MonoBehaviour {
	public static ssMainCamera Instance
	{
		// This resolves through the game world rather than a stored field, so it is valid only
		// once ssGameWorld.Instance has its MainCamera set.
		get { return ssGameWorld.Instance.MainCamera; }
	}

	public CameraState State
	{
		get { return state; }
	}

	public Vector3 InitOffsetToPlayer;
	/// <summary>
	/// This is SmoothDamp's running velocity; it has to persist between frames or the smoothing
	/// restarts each frame.
	/// </summary>
	private Vector3 cameraVelocity = Vector3.zero;
	private Vector3 InitRotateToPlayer = Vector3.zero;
	/// <summary>
	/// This is the SmoothDamp smooth time in seconds; at 0.01 the rig reaches its target almost at
	/// once.
	/// </summary>
	public float cameraSmoothing = 0.01f;
	public float distance = 1.0f;
	public float cameraMoveSpeed = 100.0f;

	protected GameObject _player;
	protected Transform selfTrans;
	private GameObject	lookAtTarget;
	private Vector3		offsetToPlayer;
	
	/// <summary>
	/// This is the upper bound of currFarDistanceScale; at 0.2 the offset grows to at most 1.2
	/// times InitOffsetToPlayer.
	/// </summary>
	public float  farDistanceScaleCount = 0.2f;				// 远离角色的距离系数
	public float  farDistanceChangeTime = 0.85f;
	
	public AnimationCurve farAwayCurve;
	public AnimationCurve closeToCurve;
	public AnimationCurve zoomInCurve;

	public float zoomInDistanceRatio = 0.25f;

	[HideInInspector]
	public CameraLimitTrigger limitCameraTrigger = null;

	[HideInInspector]
	public Camera actualCamera;	
	
	private float cameraFOV = 0.0f;

	/// <summary>
	/// Moving and ZoomIn switch themselves back to Normal when finished.
	/// </summary>
	private CameraState state;

	private float zoomInElapsedTime;
	private float zoomInTime;
	/// <summary>
	/// The zoom scales from this saved baseline rather than from the already shrunk offset.
	/// </summary>
	private Vector3 countOffsetToPlayer;

	private bool isFarAwayEnable;
	private bool isFarFrom;
	private float currFarDistanceScale;
	private float farDistElapsedTime;

	private Vector3 movingTargetPos;
	private Vector3 movingPos;

	void Awake()
	{
		// An object named CameraDistanceSet with a cameraPreset component is required; if it is
		// missing, Find returns null and the next line throws.
		GameObject cameraDistanceSet = GameObject.Find("CameraDistanceSet");
		cameraPreset cp = cameraDistanceSet.GetComponent<cameraPreset>();
		// A zero vector, or a FOV of zero or less, keeps the inspector value, so a preset cannot
		// set these to zero.
		if(cp.getCameraOffset() != Vector3.zero)
		{
			InitOffsetToPlayer = cp.getCameraOffset();
		}
		if(cp.getCameraRotate() != Vector3.zero)
		{				
			// Rotate applies the difference between the preset and current Euler angles as a
			// relative rotation in local space.
			transform.Rotate(cp.getCameraRotate() - transform.rotation.eulerAngles);						
		}
		if(cp.getFOV() > 0)
		{
			cameraFOV = cp.getFOV();
		}
	}

    // Use this for initialization
    void Start()
    {        
		state = CameraState.eCS_Normal;
		selfTrans = transform;		
		// The rendering Camera is a child named Camera; the FOV read in Awake is applied here
		// because Awake runs before Start.
		actualCamera = selfTrans.Find("Camera").camera;			
		if(cameraFOV > 0)
		{
			actualCamera.fieldOfView = cameraFOV;
		}
		GameObject obj = GameObject.Find("PlayerSpawnPoint");
		Hero hero = ssGameWorld.Instance.PlayerHero;
		if(hero != null)
			lookAtTarget = hero.gameObject;
		// 摄像机的偏移
		InitOffsetToPlayer *= distance;
		
		// Placement takes the first match: a PlayerSpawnPoint object, then the MOBA player
		// spawner, then cameraDest in arena modes (which also becomes the look target), then the
		// player.
		if (obj != null)
		{
		     selfTrans.position = InitOffsetToPlayer + obj.transform.position;
		}			
     	else if(ssGameWorld.Instance.gameplayType == GamePlayType.MOBA)
			settingWithMOBA();		
		else if(ssGameWorld.Instance.gameplayType == GamePlayType.ARENA
			|| ssGameWorld.Instance.gameplayType == GamePlayType.TOPARENA)
		{			
			GameObject cameradest = GameObject.Find("cameraDest");
			lookAtTarget = cameradest;
			selfTrans.position = InitOffsetToPlayer + lookAtTarget.transform.position;
		}
		else if (_player != null)
		{
			selfTrans.position = InitOffsetToPlayer + new Vector3(hero.transform.position.x, 0, hero.transform.position.z);
		}
		
    }
	
	void Update ()
	{
		// The state step updates movingPos or InitOffsetToPlayer, the far-away step updates
		// currFarDistanceScale, and LimitCameraWithTrigger uses both in the same frame.
		if (state == CameraState.eCS_Moving)
			UpdateCameraMoving();
		else if (state == CameraState.eCS_ZoomIn)
			UpdateCameraZoomIn();

		if (isFarAwayEnable)
			UpdateFarAway();		
		
		LimitCameraWithTrigger();
	}

	public void setLookAtTarget(GameObject target)
	{
		lookAtTarget = target;
	}
	
	void settingWithMOBA()
	{	
		GameObject playerSpawn = GameObject.Find("MobaPlayerHeroSpawner");
		GameObject enemySpawn = GameObject.Find("MobaEnemyHeroSpawner");
		selfTrans.position = InitOffsetToPlayer + playerSpawn.transform.position;
	}
	
	/// <summary>
	/// The rig moves toward the target at ground height plus the scaled offset. If the smoothed
	/// position falls outside the range polygon, the rig is placed where the segment from the
	/// target to that position crosses the first edge it meets, at the desired height. If no edge
	/// meets it, the rig does not move this frame.
	/// </summary>
	void LimitCameraWithinRange()
	{
		offsetToPlayer = InitOffsetToPlayer * (1.0f + currFarDistanceScale);
		
		Vector3 cameraDesVec = new Vector3(lookAtTarget.transform.localPosition.x, 0, lookAtTarget.transform.localPosition.z) + offsetToPlayer;
		
		Vector3 newPos = Vector3.SmoothDamp(selfTrans.localPosition, cameraDesVec, ref cameraVelocity, cameraSmoothing);

		if (isWithinRange(newPos))
		{
			selfTrans.localPosition = newPos;
			return;
		}
		
		CameraRange rang = ssGameWorld.Instance.cameraRangeObj;
		// Four or more points are needed; edge i joins point i to point i+1, and the last edge
		// wraps back to point 0.
		if (rang.rangePointObjs != null && rang.rangePointObjs.Length > 3)
		{
			Vector2 lookPos = new Vector2(lookAtTarget.transform.localPosition.x, lookAtTarget.transform.localPosition.z);
			Vector2 desPos = new Vector2(newPos.x, newPos.z);
			for (int i = 0; i < rang.rangePointObjs.Length; ++ i)
			{
				int startId = i;
				int endId = i + 1;
				
				if (endId == rang.rangePointObjs.Length)
					endId = 0;
				
				Vector3 startP3 = rang.rangePointObjs[startId].transform.localPosition;
				Vector3 endP3 = rang.rangePointObjs[endId].transform.localPosition;
				Vector2 startPos = new Vector2(startP3.x, startP3.z);
				Vector2 endPos = new Vector2(endP3.x, endP3.z);
				
				if (!isSegMeet(lookPos, desPos, startPos, endPos))
					continue;				
				
				Vector2 newP2 = Inter(lookPos, desPos, startPos, endPos);
				
				Vector3 pos = new Vector3(newP2.x, cameraDesVec.y, newP2.y);
				
				selfTrans.localPosition = pos;
				break;
			}
		}
	}
	
	// 添加视角变化点
	public void limitTriggered(CameraLimitTrigger limitTrans)
	{
		limitCameraTrigger = limitTrans;
	}
	
	// 删除视角变化点
	public void unlimitTriggered(CameraLimitTrigger limitTrans)
	{	
		// The trigger is cleared only when the leaving trigger is the current one, so leaving an
		// older trigger after entering a new one keeps the new limit.
		if (limitCameraTrigger == limitTrans)
			limitCameraTrigger = null;
	}
	
	/// <summary>
	/// The target position is chosen by state, approached by SmoothDamp, then passed by ref to the
	/// active limit trigger before it is applied.
	/// </summary>
	void LimitCameraWithTrigger()
	{
		offsetToPlayer = InitOffsetToPlayer * (1.0f + currFarDistanceScale);
		
		Vector3 newPos = Vector3.zero;
		if(state == CameraState.eCS_Normal || state == CameraState.eCS_ZoomIn)
		{
			if(lookAtTarget != null)
			{
				newPos = (offsetToPlayer + lookAtTarget.transform.localPosition);
				// In BlOOD mode the target's height is dropped, so the rig's height comes from the
				// offset alone.
				if(ssGameWorld.Instance.gameplayType == GamePlayType.BlOOD)
				{
					Vector3 tempPos = lookAtTarget.transform.localPosition;
					tempPos.y = 0;
					newPos = offsetToPlayer +  tempPos;
				}
			}
			else
				newPos = selfTrans.localPosition;
		}
		else if(state == CameraState.eCS_Moving)
		{
			newPos = movingPos + offsetToPlayer;
		}		
		
		Vector3 cameraDesVec = Vector3.SmoothDamp(selfTrans.localPosition, newPos, ref cameraVelocity, cameraSmoothing);
		if (limitCameraTrigger) 
		{
			Transform limitTrans = limitCameraTrigger.transform;
			// The trigger receives the rig's offset from the trigger itself; for example, a rig at
			// (10,5,0) and a trigger at (8,0,0) give (2,5,0).
			Vector3 currOffset = cameraDesVec - limitTrans.localPosition;
			limitCameraTrigger.limitPos(ref cameraDesVec, currOffset);
		}
		
		selfTrans.localPosition = cameraDesVec;
	}
	
	void UpdateCameraMoving ()
	{
		// MoveTowards lands exactly on the target once within one step, which ends the pan; at
		// speed 100 and a 0.02 s frame the point advances 2 units per frame.
		if (movingPos == movingTargetPos)
		{
			state = CameraState.eCS_Normal;
			return;
		}

		movingPos = Vector3.MoveTowards(movingPos, movingTargetPos, Time.deltaTime * cameraMoveSpeed);	
	}

	void UpdateCameraZoomIn ()
	{
		zoomInElapsedTime += Time.deltaTime;
		if(zoomInElapsedTime > zoomInTime)
		{
			state = CameraState.eCS_Normal;
			return;
		}

		float ratio = NextValue(zoomInCurve, zoomInElapsedTime, zoomInTime);
		ratio *= zoomInDistanceRatio;
		// With zoomInDistanceRatio 0.25 and a curve value of 1, the offset becomes 75% of the
		// baseline; after the zoom ends, the last shrunk offset stays in InitOffsetToPlayer.
		InitOffsetToPlayer = countOffsetToPlayer * (1.0f - ratio);
	}

	/// <summary>
	/// The curve's own time span is stretched over countTime; with the last key at 2 and elapsed
	/// 0.3 of 0.6, the curve is evaluated at 1. A curve with no keys yields 0.
	/// </summary>
	float NextValue(AnimationCurve curve, float elapseTime, float countTime)
	{
		float result = 0f;
		int nCount = curve.keys.Length;
		if(nCount > 0)
		{
			float endTime = curve.keys[nCount - 1].time;
			result = curve.Evaluate(endTime * elapseTime / countTime);
		}
		return result;
	}

	void UpdateFarAway()
	{
		farDistElapsedTime += Time.deltaTime;
		// The flag is cleared, but this frame still evaluates at the clamped end time, so the
		// scale settles on the curve's final value.
		if (farDistElapsedTime > farDistanceChangeTime) 
			isFarAwayEnable = false;
		
		farDistElapsedTime = Mathf.Clamp(farDistElapsedTime, 0f, farDistanceChangeTime);
		AnimationCurve curve = isFarFrom ? farAwayCurve : closeToCurve;
		float ratio = NextValue(curve, farDistElapsedTime, farDistanceChangeTime);
		
		// Closing inverts closeToCurve, so the scale falls from full toward zero as the curve
		// rises.
		ratio = isFarFrom ? ratio : 1.0f - ratio;
		currFarDistanceScale = ratio * farDistanceScaleCount;
	}

	/// <summary>
	/// 开始远离/靠近
	/// </summary>
	/// <param name="isFar"> 远离/靠近 </param>
	public void PlayFarFrom(bool isFar)
	{
		isFarAwayEnable = true;
		isFarFrom = isFar;
		// The timer starts where the current scale already is, so a reversal continues smoothly;
		// for example, a scale of 0.1 of 0.2 with 0.85 s gives 0.425 s in either direction.
		farDistElapsedTime = farDistanceChangeTime * (isFarFrom? 
			currFarDistanceScale / farDistanceScaleCount : 1f - currFarDistanceScale / farDistanceScaleCount);
	}

	/// <summary>
	/// 直接设置远离/靠近
	/// </summary>
	/// <param name="isFar"></param>
	public void SetFarFrom(bool isFar)
	{
		isFarAwayEnable = false;
		currFarDistanceScale = isFar ? farDistanceScaleCount : 0f;
	}

    /* 判断点是否在多边形内
     * 参数:
     *   newPos - 待判断的点
     * 返回值:true or false
     */
    public bool isWithinRange(Vector3 newPos) 
    {
		// This is an even-odd ray test in the x-z plane; with no range object, or three or fewer
		// points, every position counts as inside.
		bool isContain = true;
		CameraRange rang = ssGameWorld.Instance.cameraRangeObj;
		
		if (rang != null && rang.rangePointObjs.Length > 3)
		{
			int i = 0;
			int j = rang.rangePointObjs.Length -1;
			   
			isContain = false;
			for (i = 0; i < rang.rangePointObjs.Length; i++)
			{
				Vector3 iPos = rang.rangePointObjs[i].transform.localPosition;
				Vector3 jPos = rang.rangePointObjs[j].transform.localPosition;
				
				// Condition 1 requires the two z values to differ, so the division below never
				// divides by zero.
				if( // 1、Point.Z 在区间 (i.Z, j.Z] 内
					 ( ( iPos.z < newPos.z && jPos.z >= newPos.z ) || // 顶点i在前
						( jPos.z < newPos.z && iPos.z >= newPos.z ) ) && // 顶点j在前
					 // 2、同时 i.X 或 j.X 不大于 Point.X
					 ( iPos.x <= newPos.x || jPos.x <= newPos.x ) 
					)
					// 3、点穿过一次边线
					isContain ^= ( iPos.x + ( newPos.z - iPos.z) / (jPos.z - iPos.z) * (jPos.x - iPos.x) < newPos.x );
				// j trails i, starting at the last point, so each pass tests the edge from the
				// previous vertex, including the closing edge.
				j = i;
			}
		}
        return isContain;
   }

    public int sgn(float num)  
    {  
        // Values within 0.00001 of zero count as zero, so nearly collinear segments count as
        // touching.
        return num < -0.00001f ? -1 : num > 0.00001f ? 1 : 0;  
    }  

    public float cross(Vector2 p1,Vector2 p2,Vector2 p3,Vector2 p4)  
    {  
            // This is the 2D cross product of p2−p1 and p4−p3; its sign gives the turn direction.
            return (p2.x -p1.x)*(p4.y-p3.y)-(p2.y-p1.y)*(p4.x-p3.x);  
    }  

    public float Area(Vector2 p1,Vector2 p2,Vector2 p3)  
    {  
        // This is twice the signed area of triangle p1, p2, p3.
        return cross(p1,p2,p1,p3);  
    }  

    public float fArea(Vector2 p1,Vector2 p2,Vector2 p3)  
    {  
        return Mathf.Abs(Area(p1,p2,p3));  
    }  
    //返回两线段相交 
	//TRUE： 相交
	//FALSE： 不相交
	public bool isSegMeet(Vector2 p1,Vector2 p2,Vector2 p3,Vector2 p4)  
	{  
		// The bounding boxes must overlap on both axes, and neither segment's endpoints may lie
		// strictly on one side of the other; touching ends count as meeting.
		return (Mathf.Max(Mathf.Min(p1.x,p2.x),Mathf.Min(p3.x,p4.x)) <= Mathf.Min(Mathf.Max(p1.x,p2.x),Mathf.Max(p3.x,p4.x)) && 
			Mathf.Max(Mathf.Min(p1.y,p2.y),Mathf.Min(p3.y,p4.y)) <= Mathf.Min(Mathf.Max(p1.y,p2.y),Mathf.Max(p3.y,p4.y)) && 
			sgn(cross(p3,p2,p3,p4)*cross(p3,p4,p3,p1))>=0 && 
			sgn(cross(p1,p4,p1,p2)*cross(p1,p2,p1,p3))>=0);  
	}   
       
    //计算交点坐标    
    public Vector2 Inter(Vector2 p1,Vector2 p2,Vector2 p3,Vector2 p4)  
    {  
        // The distances of p3 and p4 from line p1p2 are proportional to these areas, so weighting
        // by the opposite area gives the crossing point; areas 1 and 3 put it a quarter of the way
        // from p3 to p4.
        float area_abc = fArea(p1, p2, p3);
        float area_abd = fArea(p1, p2, p4);
        return new Vector2(( p4.x* area_abc + p3.x* area_abd ) / (area_abc + area_abd), ( (p4.y* area_abc + p3.y* area_abd) / (area_abc + area_abd))); 
    } 

	public void moveTo(Vector3 fromPos, Vector3 toPos)
	{
		Hero hero = ssGameWorld.Instance.PlayerHero;
				
		// While Moving, the rig targets movingPos plus the offset, so the pan starts from fromPos
		// rather than from the rig's current position.
		movingTargetPos = toPos;
		movingPos = fromPos;
		
		state = CameraState.eCS_Moving;
	}	

	public void zoomIn(float mTime)
	{
		// Calling this again mid-zoom takes the already shrunk offset as the new baseline.
		countOffsetToPlayer = new Vector3(InitOffsetToPlayer.x, InitOffsetToPlayer.y, InitOffsetToPlayer.z);
		zoomInTime = mTime;
		zoomInElapsedTime = 0;
		state = CameraState.eCS_ZoomIn;
	}
	
	//用于辅助查看摄像机位置
	void OnDrawGizmos()
	{
		// This draws a magenta sphere of radius 0.5 at the rig's position, using selfTrans
		// assigned in Start.
		Gizmos.color = new Color(1,0,1);
		float WIDTH = 0.5f;
		Gizmos.DrawSphere(selfTrans.position,WIDTH);
	}
}
