/*
 * Draws a jagged line between two transforms with a LineRenderer and pushes each inner point
 * sideways by a random amount. init stores the endpoints, the segment length and the sideways
 * spread. It also stores half the height of any CapsuleCollider on each end, so the line meets the
 * middle of the body. Start builds the points once through SetLineRenderer. SyncUpdate rebuilds
 * them with new random offsets only when an end has moved more than 0.1 units, and it keeps the
 * same point count. init must run before Start, because SetLineRenderer is the only place that
 * sets the vertex count and it does nothing without fromTrans.
 */
using UnityEngine;
using System.Collections.Generic;

public class LineEffect : SyncController{

    private Transform fromTrans;
    private Transform toTrans;
    private float segmentLength;
    private float segmentSkewing;
    private LineRenderer line;
    private Vector3 fromHeight;
    private Vector3 toHeight;
	
    private List<Vector3> lineList = new List<Vector3>();

	// Use this for initialization
	void Start () {
        line = this.transform.GetComponent<LineRenderer>();
        SetLineRenderer();

        FrameUtil.registerSyncController(this);
	}
	
	void OnDestroy () 
    {
        FrameUtil.unregisterSyncController(this);
	}

    public void init(Transform from, Transform to, float segLength, float segSkewing)
    {
        if (from == null)
            return;
        fromTrans = from;
        toTrans = to;
        segmentLength = segLength;
        segmentSkewing = segSkewing;

        toHeight = Vector3.zero;
        CapsuleCollider col = toTrans.GetComponent<CapsuleCollider>();
        if (col != null)
        {
            float hf = col.height / 2;
            toHeight = new Vector3(0, hf, 0);
        }

        fromHeight = Vector3.zero;
        CapsuleCollider col2 = fromTrans.GetComponent<CapsuleCollider>();
        if (col2 != null)
        {
            float hf = col2.height / 2;
            fromHeight.y = hf;
        }
    }

    private void SetLineRenderer()
    {
        if (fromTrans == null)
            return;

        Vector3 fromPos = fromTrans.position;
        Vector3 toPos = toTrans.position;
        Vector3 dir = toPos - fromPos;
        float totalLength = dir.magnitude;
        // Two end points plus one per whole segment: a length of 5 with segLength 2 gives 2 + 2 =
        // 4 points.
        int numberPoints = 2 + (int)(totalLength / segmentLength);

        // Scales the texture with the number of segments, e.g. 4 points give 0.66 * 3 = 1.98
        // repeats.
        float textureScale = 0.66f * (numberPoints - 1);
        Vector2 offset = new Vector2(textureScale, 1);
        line.material.SetTextureScale("_MainTex", offset);

        line.SetVertexCount(numberPoints);

        SetLinePosition(numberPoints);
    }

    private void SetLinePosition(int count)
    {
        Vector3 fromPos = fromTrans.position;
        Vector3 toPos = toTrans.position;
        Vector3 dir = toPos - fromPos;

        // A horizontal direction at right angles to the line, used to push inner points sideways.
        Vector3 skewing = Vector3.Cross(Vector3.up, dir).normalized;

        fromPos += fromHeight;
        toPos += toHeight;

        line.SetPosition(0, fromPos);
        line.SetPosition(count - 1, toPos);

        lineList.Clear();
        lineList.Add(fromPos);

        for (int i = 1; i < count - 1; i++)
        {
            Vector3 pos = Vector3.Lerp(fromPos, toPos, (float)i / (float)(count - 1));
            // Random.value is in [0,1], so each point moves by up to segmentSkewing either way.
            pos += skewing * segmentSkewing * (2 * Random.value - 1);
            line.SetPosition(i, pos);
            lineList.Add(pos);
        }

        // lineList mirrors the renderer's points so UpdateLineRendererPos can compare the ends and
        // reuse the count.
        lineList.Add(toPos);
    }

    private void UpdateLineRendererPos()
    {
        if (fromTrans == null)
            return;

        int count = lineList.Count;
        Vector3 firstVector = lineList[0];
        Vector3 lastVector = lineList[count - 1];

        Vector3 dirFirst = firstVector - (fromTrans.position + fromHeight);
        Vector3 dirLast = lastVector - (toTrans.position + toHeight);

        if(dirFirst.magnitude > 0.1f || dirLast.magnitude > 0.1f)
        {
            SetLinePosition(count);
        }
    }

    public override void SyncUpdate()
    {
        if (this.gameObject.activeSelf)
        {
            UpdateLineRendererPos();
        }
    }
}
