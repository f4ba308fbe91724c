// Stand-in for the FingerGestures input library: the gesture events the menu camera listens to. The host's
// `tap x y` raises the tap and its `drag` the drag (UICamera.Tap/Drag call Raise*); no finger moves are raised.
using UnityEngine;

public static class FingerGestures
{
    public delegate void TapHandler(Vector2 fingerPos, int tapCount);
    public delegate void DragBeginHandler(Vector2 fingerPos, Vector2 startPos);
    public delegate void DragMoveHandler(Vector2 fingerPos, Vector2 delta);
    public delegate void DragEndHandler(Vector2 fingerPos);
    public delegate void FingerMoveHandler(int fingerIndex, Vector2 fingerPos);

    public static event TapHandler OnTap;
    public static event DragBeginHandler OnDragBegin;
    public static event DragMoveHandler OnDragMove;
    public static event DragEndHandler OnDragEnd;
    public static event FingerMoveHandler OnFingerMoveBegin;
    public static event FingerMoveHandler OnFingerMove;
    public static event FingerMoveHandler OnFingerMoveEnd;

    public static void RaiseTap(Vector2 pos, int tapCount) { if (OnTap != null) OnTap(pos, tapCount); }
    public static void RaiseDragBegin(Vector2 pos, Vector2 start) { if (OnDragBegin != null) OnDragBegin(pos, start); }
    public static void RaiseDragMove(Vector2 pos, Vector2 delta) { if (OnDragMove != null) OnDragMove(pos, delta); }
    public static void RaiseDragEnd(Vector2 pos) { if (OnDragEnd != null) OnDragEnd(pos); }
    public static void RaiseFingerMoveBegin(int finger, Vector2 pos) { if (OnFingerMoveBegin != null) OnFingerMoveBegin(finger, pos); }
    public static void RaiseFingerMove(int finger, Vector2 pos) { if (OnFingerMove != null) OnFingerMove(finger, pos); }
    public static void RaiseFingerMoveEnd(int finger, Vector2 pos) { if (OnFingerMoveEnd != null) OnFingerMoveEnd(finger, pos); }
}
