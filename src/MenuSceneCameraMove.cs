/*
 * Turns touch gestures into camera movement in a menu scene. The FingerGestures handlers
 * subscribed in Start and removed in OnDestroy only record moveDelta and pinchDelta. Update runs
 * UpdateCamera, which applies those deltas and then sets them back to zero, so each event counts
 * once. PlayerProfile.IsNeedRotateCamera picks the mode: it either spins the preview object Pivot0
 * about the vertical axis, or turns this transform within limits and moves the camera closer or
 * farther. Zooming uses the direction and range set by cameraAnimEnd, so that method has to run
 * before pinches take effect.
 */
using UnityEngine;

public class MenuSceneCameraMove : MonoBehaviour
{
	//摄像机相对角色的循环半径
	public float moveRadius;

	/// <summary>
	/// Limits for targetPinch; cameraAnimEnd overwrites both.
	/// </summary>
	public float minPinch;
	public float maxPinch;

	/// <summary>
	/// Angle limits used only outside preview mode.
	/// </summary>
	public float minRotate;
	public float maxRotate;

	private Camera mainCamera;

	//移动方向
	private Vector2 moveDelta;

	//缩放大小
	private float pinchDelta;

	//旋转大小
	private float rotateDelta;

	//摄像机原始位置
	private Vector3 originPos;
	//摄像机旋转轴坐标
	private Vector3 cameraMoveDir;

	//摄像机速度
	private Vector3 cameraSpeed = Vector3.zero;

	/// <summary>
	/// Camera distance along cameraMoveDir: targetPinch is where pinches aim, and currentPinch
	/// eases toward it.
	/// </summary>
	private float targetPinch;
	private float currentPinch;
	private float currentRotate;
	private float elapsedTime;

	/// <summary>
	/// Used to track a pinch: the latest position of finger 0, the last distance from finger 1 to
	/// it, and how many fingers are moving.
	/// </summary>
	private Vector2 finger0Pos;
	private float prevFingerDist;
	private int fingerNum;

	void Start()
	{
		mainCamera = Camera.main;

		originPos = transform.localPosition;
		currentRotate = transform.localRotation.eulerAngles.y;

		fingerNum = 0;

		/*
		 * 添加GestureEvent监听
		 */
		FingerGestures.OnTap += OnTap;              // single finger tap
		FingerGestures.OnDragBegin += OnDragBegin;  // drag beginning
		FingerGestures.OnDragMove += OnDragMove;    // drag movement
		FingerGestures.OnDragEnd += OnDragEnd;      // drag ending


		FingerGestures.OnFingerMoveBegin += this.OnFingerMoveBegin;
		FingerGestures.OnFingerMove += this.OnFingerMove;
		FingerGestures.OnFingerMoveEnd += this.OnFingerMoveEnd;

		// Only the first instance to start is stored; later ones leave Instance as it is.
		if (Instance == null)
		{
			Instance = this;
		}
	}

	static public MenuSceneCameraMove Instance;

	private GameObject PreviewScene;

	Quaternion originRotate;

	/// <summary>
	/// PreviewScene must already have been found by Update in preview mode, since it is
	/// dereferenced here.
	/// </summary>
	public void ResetRotate()
	{
		currentRotate = 0;
		PreviewScene.transform.localRotation = originRotate;
	}

	void Update()
	{
		if (Singleton<PlayerProfile>.Instance.IsNeedRotateCamera)
		{
			//添加通知检测是否有弹框
			if (Singleton<PopupManager>.Instance.hasAnyPopup() &&
				Singleton<PopupManager>.Instance.getCurrentPopup().getType() != PopupTypes.ePT_HeroDetail)
			{
				return;
			}

			// Pivot0 and CharacterCamera are looked up once and kept; the rotation found at that
			// moment is what ResetRotate restores.
			if (PreviewScene == null)
			{
				PreviewScene = GameObject.Find("Pivot0");

				GameObject goCamera = GameObject.Find("CharacterCamera");
				if (goCamera != null)
				{
					mainCamera = goCamera.GetComponent<Camera>();
				}

				currentRotate = 0;
				if (PreviewScene != null)
				{
					originRotate = PreviewScene.transform.localRotation;
				}
			}

			UpdateCamera();
		}
		else
		{
			if (mainCamera == null)
			{
				mainCamera = Camera.main;
			}

			if (Singleton<PopupManager>.Instance.hasAnyPopup())
			{
				return;
			}

			UpdateCamera();
		}
	}


	void UpdateCamera()
	{
		//画升级了 需要修改摄像机Cache
		if (Singleton<PlayerProfile>.Instance.IsGradeUp)
		{

			Singleton<PlayerProfile>.Instance.IsGradeUp = false;
			PreviewScene = GameObject.Find("Pivot0");

			GameObject goCamera = GameObject.Find("CharacterCamera");
			if (goCamera != null)
			{
				mainCamera = goCamera.GetComponent<Camera>();
			}

			currentRotate = 0f;
			if (PreviewScene != null)
			{
				originRotate = PreviewScene.transform.localRotation;
			}
		}

		if (PreviewScene == null)
		{
			return;
		}

		if (moveDelta != Vector2.zero)
		{
			if (Singleton<PlayerProfile>.Instance.IsNeedRotateCamera)
			{
				// The rotation is rebuilt from identity using the total angle at 2 degrees per
				// pixel, so a 5-pixel drag adds 10 degrees, applied negated.
				currentRotate += moveDelta.x * 2;

				PreviewScene.transform.localRotation = Quaternion.identity;
				PreviewScene.transform.RotateAround(PreviewScene.transform.position, Vector3.up, -currentRotate);
			}
			else
			{

				//下面转换成旋转角度
				currentRotate += moveDelta.x / 10;
				currentRotate = Mathf.Clamp(currentRotate, minRotate, maxRotate);

				transform.localRotation = Quaternion.identity;
				transform.RotateAround(transform.position, Vector3.up, currentRotate);
			}
		}

		if (pinchDelta != 0 && !Singleton<PlayerProfile>.Instance.IsNeedRotateCamera)
		{
			// Spreading the fingers gives a positive delta, which lowers the distance and brings
			// the camera closer.
			targetPinch -= pinchDelta;
			targetPinch = Mathf.Clamp(targetPinch, minPinch, maxPinch);

			// velocity is a new local each time, so SmoothDamp starts from rest on every call and
			// moves currentPinch only part of the way, and only on frames with a pinch delta.
			float velocity = 0f;
			currentPinch = Mathf.SmoothDamp(currentPinch, targetPinch, ref velocity, 0.1f);

			//设置方向
			Vector3 dir = cameraMoveDir * currentPinch;
			mainCamera.transform.localPosition = dir;
		}

		moveDelta = Vector2.zero;
		pinchDelta = 0f;
		rotateDelta = 0f;
	}

	/// <summary>
	/// 移除GestureEvent监听
	/// </summary>
	void OnDestroy()
	{
		FingerGestures.OnTap -= OnTap;              // single finger tap
		FingerGestures.OnDragBegin -= OnDragBegin;  // drag beginning
		FingerGestures.OnDragMove -= OnDragMove;    // drag movement
		FingerGestures.OnDragEnd -= OnDragEnd;      // drag ending


		FingerGestures.OnFingerMoveBegin -= this.OnFingerMoveBegin;
		FingerGestures.OnFingerMove -= this.OnFingerMove;
		FingerGestures.OnFingerMoveEnd -= this.OnFingerMoveEnd;
	}

	/// <summary>
	/// Tap点击事件
	/// </summary>
	void OnTap(Vector2 fingerPos, int tapCount)
	{
	}

	void OnFingerMoveBegin(int fingerIndex, Vector2 fingerPos)
	{
		// Counts the fingers that are moving; OnFingerMoveEnd subtracts one again.
		fingerNum++;

		if (fingerIndex == 0)
		{
			finger0Pos = fingerPos;
		}
		else if (fingerIndex == 1)
		{
			Vector2 dir = fingerPos - finger0Pos;
			// The starting distance from finger 1 to finger 0, so the first move computes a change
			// from here.
			prevFingerDist = dir.magnitude;
		}
	}

	void OnFingerMove(int fingerIndex, Vector2 fingerPos)
	{
		if (fingerIndex == 0)
		{
			finger0Pos = fingerPos;
		}
		else if (fingerIndex == 1)
		{
			// A pinch is measured only while exactly two fingers move; a distance going from 100
			// to 110 gives pinchDelta 10.
			if (fingerNum == 2)
			{
				Vector2 dir = fingerPos - finger0Pos;
				float fingerDist = dir.magnitude;

				pinchDelta = fingerDist - prevFingerDist;
				prevFingerDist = fingerDist;
			}
		}
	}

	void OnFingerMoveEnd(int fingerIndex, Vector2 fingerPos)
	{
		fingerNum--;
	}

	/// <summary>
	/// Drag的事件
	/// </summary>
	void OnDragBegin(Vector2 fingerPos, Vector2 startPos)
	{
	}

	void OnDragMove(Vector2 fingerPos, Vector2 delta)
	{
		if (Singleton<PlayerProfile>.Instance.IsNeedRotateCamera)
		{
			// Preview mode accepts drags only above y = 10 and with x between 2/5 of the width
			// minus 80 and 4/5 of the width; a 1000-pixel-wide screen gives 320 < x < 800.
			if (fingerPos.y > 10f
				&& fingerPos.x < Screen.width * 4 / 5
				&& fingerPos.x > Screen.width * 2 / 5 - 80)
			{
				moveDelta = delta;
			}
		}
		else
		{
			moveDelta = delta;
		}
	}

	void OnDragEnd(Vector2 fingerPos)
	{
	}

	#region ScaleEvent
	/// <summary>
	/// 缩放事件
	/// </summary>
	void OnPinchBegin(Vector2 fingerPos1, Vector2 fingerPos2)
	{
	}

	void OnPinchMove(Vector2 fingerPos1, Vector2 fingerPos2, float delta)
	{
		pinchDelta = delta;
	}

	void OnPinchEnd(Vector2 fingerPos1, Vector2 fingerPos2)
	{
	}
	#endregion ScaleEvent

	#region RotateEvent
	/// <summary>
	/// 旋转事件
	/// </summary>
	void OnRotationBegin(Vector2 fingerPos1, Vector2 fingerPos2)
	{
	}

	void OnRotationMove(Vector2 fingerPos1, Vector2 fingerPos2, float rotationAngleDelta)
	{
	}

	void OnRotationEnd(Vector2 fingerPos1, Vector2 fingerPos2, float totalRotationAngle)
	{
	}
	#endregion RotateEvent

	public void cameraAnimEnd()
	{
		// Splits the camera's local position into a unit direction and a distance, so later zooms
		// move it along the same line.
		cameraMoveDir = mainCamera.transform.localPosition;

		currentPinch = cameraMoveDir.magnitude;
		targetPinch = currentPinch;

		cameraMoveDir.Normalize();
		mainCamera.transform.localPosition = cameraMoveDir * currentPinch;

		// The zoom range becomes the current distance minus 10 to plus 20; a position of (0, 18,
		// 24) has distance 30 and a range of 20..50.
		maxPinch = currentPinch + 20f;
		minPinch = currentPinch - 10f;
	}
}
