// Stand-in for NGUI's UIGrid, UITable and UIWrapContent: they place their children in rows, columns or
// cells by the children's order (sorted by name where NGUI sorts), as NGUI lays them out.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement { Horizontal, Vertical }

    public Arrangement arrangement = Arrangement.Horizontal;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool sorted;
    public bool hideInactive = true;

    /// <summary>The children laid out: the active ones (all with hideInactive off), by name when sorted.</summary>
    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorted) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        return list;
    }

    /// <summary>Puts the children in cells: along x (or down y), maxPerLine to a line.</summary>
    public void Reposition()
    {
        List<Transform> list = GetChildList();
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            float z = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, z)
                : new Vector3(cellWidth * y, -cellHeight * x, z);
            if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
        }
    }
}

public class UITable : MonoBehaviour
{
    public int columns;
    public Vector2 padding = Vector2.zero;
    public bool sorted;
    public bool hideInactive = true;

    /// <summary>Stacks the active children in columns, each row below the last by its widgets' height.</summary>
    public void Reposition()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorted) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        float y = 0f, rowHeight = 0f, x = 0f;
        int col = 0;
        foreach (Transform t in list)
        {
            UIWidget w = t.GetComponent<UIWidget>();
            float h = (w != null ? w.height : 0) + padding.y * 2f;
            float wd = (w != null ? w.width : 0) + padding.x * 2f;
            t.localPosition = new Vector3(x + padding.x, y - padding.y, t.localPosition.z);
            rowHeight = Mathf.Max(rowHeight, h);
            x += wd;
            if (++col >= columns && columns > 0) { col = 0; x = 0f; y -= rowHeight; rowHeight = 0f; }
            else if (columns <= 0) { x = 0f; y -= rowHeight; rowHeight = 0f; }
        }
    }
}

public class UIWrapContent : MonoBehaviour
{
    public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

    public int itemSize = 100;
    /// <summary>Real index range the items may take; equal limits (0, 0) mean no limit.</summary>
    public int minIndex;
    public int maxIndex;
    public OnInitializeItem onInitializeItem;

    /// <summary>Sorts the children by name, places them one item size apart downwards and fills them.</summary>
    public void SortAlphabetically()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++) list.Add(transform.GetChild(i));
        list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        for (int i = 0; i < list.Count; i++)
            list[i].localPosition = new Vector3(0f, -i * itemSize, 0f);
        WrapContent();
    }

    /// <summary>
    /// Fills each child with the real index of its place (the vertical list counts down from 0:
    /// realIndex = -y / itemSize); children outside minIndex..maxIndex are hidden.
    /// </summary>
    public void WrapContent()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            int realIndex = Mathf.RoundToInt(t.localPosition.y / itemSize);
            bool inRange = minIndex == maxIndex || (minIndex <= realIndex && realIndex <= maxIndex);
            t.gameObject.SetActive(inRange);
            if (inRange && onInitializeItem != null) onInitializeItem(t.gameObject, i, realIndex);
        }
    }
}
