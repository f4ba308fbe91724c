/*
 * Builds and edits a dynamic bounding-volume tree of axis-aligned boxes, where internal nodes
 * created here always get two children and a box enclosing both, and leaves carry proxy data.
 * insertleaf and removeleaf change the tree one leaf at a time and refit ancestor boxes only as
 * far up as they change. fetchleaves, topdown and bottomup tear a subtree down to its leaves and
 * rebuild it. Freed nodes pass through deletenode into the Dbvt's one-node m_free slot, which the
 * next createnode takes before allocating. Merge, Proximity and size are the box measures these
 * steps rely on.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class DbvtUtil
{
    /// <summary>
    /// Returns 1 when node is its parent's second child, else 0; node must have a parent.
    /// </summary>
    public static int indexof(DbvtNode node)
    {
        return (node.parent.childs[1] == node) ? 1 : 0;
    }

    /// <summary>
    /// Allocating form of Merge that returns a new box enclosing a and b and leaves both inputs
    /// unchanged.
    /// </summary>
    public static DbvtAabbMm merge(DbvtAabbMm a, DbvtAabbMm b)
    {
        DbvtAabbMm b2 = new DbvtAabbMm();
        Merge(a, b, b2);
        return b2;
    }

    /// <summary>
    /// Closed-interval overlap on all three axes, so boxes that only touch at a face or edge count
    /// as intersecting.
    /// </summary>
    public static bool Intersect(DbvtAabbMm a, DbvtAabbMm b)
    {
        return ((((a.mi.x <= b.mx.x) && (a.mx.x >= b.mi.x)) &&
            ((a.mi.y <= b.mx.y) && (a.mx.y >= b.mi.y))) &&
            ((a.mi.z <= b.mx.z) && (a.mx.z >= b.mi.z)));
    }

    /// <summary>
    /// Cost metric for bottomup: volume plus the sum of edge lengths, so flat boxes with zero
    /// volume still rank by extent. Edges 2, 3 and 4 give 24 + 9 = 33.
    /// </summary>
    public static float size(DbvtAabbMm a)
    {
        Vector3 edges = a.Lengths();
        return ((((edges.x * edges.y) * edges.z) + edges.x) + edges.y) + edges.z;
    }

    /// <summary>
    /// Writes into maxdepth the largest depth reached at any leaf, counting the node passed in as
    /// depth; maxdepth is only ever raised, so the caller seeds it.
    /// </summary>
    public static void getmaxdepth(DbvtNode node, int depth, ref int maxdepth)
    {
        if (node.isinternal())
        {
            getmaxdepth(node.childs[0], depth + 1, ref maxdepth);
            getmaxdepth(node.childs[1], depth + 1, ref maxdepth);
        }
        else
        {
            maxdepth = Math.Max(maxdepth, depth);
        }
    }

    /// <summary>
    /// mi + mx is twice a box's center, so this is twice the Manhattan distance between centers.
    /// The factor cancels when Select compares two results; centers 1 apart on x give 2.
    /// </summary>
    public static float Proximity(DbvtAabbMm a, DbvtAabbMm b)
    {
        Vector3 center = (a.mi + a.mx) - (b.mi + b.mx);
        return ((Mathf.Abs(center.x) + Mathf.Abs(center.y)) + Mathf.Abs(center.z));
    }

    /// <summary>
    /// Picks the child index whose box center is nearer o; ties go to index 1.
    /// </summary>
    public static int Select(DbvtAabbMm o, DbvtAabbMm a, DbvtAabbMm b)
    {
        return (Proximity(o, a) < Proximity(o, b)) ? 0 : 1;
    }

    /// <summary>
    /// Writes the per-axis minimum of the mins and maximum of the maxes into r. Each component of a
    /// and b is read before r's is written, so r may be a or b, as bounds does.
    /// </summary>
    public static void Merge(DbvtAabbMm a, DbvtAabbMm b, DbvtAabbMm r)
    {
        for (int i = 0; i < 3; i++)
        {
            if (a.mi[i] < b.mi[i]) r.mi[i] = a.mi[i];
            else r.mi[i] = b.mi[i];
            if (a.mx[i] > b.mx[i]) r.mx[i] = a.mx[i];
            else r.mx[i] = b.mx[i];
        }
    }

    /// <summary>
    /// Exact float comparison of all six bounds; removeleaf uses it to stop refitting once a box no
    /// longer changes.
    /// </summary>
    public static bool NotEqual(DbvtAabbMm a, DbvtAabbMm b)
    {
        return ((((a.mi.x != b.mi.x) || (a.mi.y != b.mi.y)) ||
                ((a.mi.z != b.mi.z) || (a.mx.x != b.mx.x))) ||
                (((a.mx.y != b.mx.y) || (a.mx.z != b.mx.z))));
    }

    /// <summary>
    /// The tree caches at most one freed node, so storing node replaces whatever m_free held.
    /// </summary>
    public static void deletenode(Dbvt pdbvt, DbvtNode node)
    {
        pdbvt.m_free = null;
        pdbvt.m_free = node;
    }

    /// <summary>
    /// Post-order walk, so children go before their parent; m_root is cleared if the subtree was
    /// the whole tree.
    /// </summary>
    public static void recursedeletenode(Dbvt pdbvt, DbvtNode node)
    {
        if (node.isinternal())
        {
            recursedeletenode(pdbvt, node.childs[0]);
            recursedeletenode(pdbvt, node.childs[1]);
        }
        if (node == pdbvt.m_root)
        {
            pdbvt.m_root = null;
        }
        deletenode(pdbvt, node);
    }

    /// <summary>
    /// Takes the cached free node when one exists, emptying the slot, and otherwise allocates. Sets
    /// parent and data and clears childs[1]; callers link the children themselves.
    /// </summary>
    public static DbvtNode createnode(Dbvt pdbvt, DbvtNode parent, DbvtProxy data)
    {
        DbvtNode node = null;
        if (pdbvt.m_free != null)
        {
            node = pdbvt.m_free;
            pdbvt.m_free = null;
        }
        else
        {
            node = new DbvtNode();
        }
        node.parent = parent;
        node.data = data;
        node.childs[1] = null;
        return node;
    }

    /// <summary>
    /// This overload stores the given box object as the node's volume.
    /// </summary>
    public static DbvtNode createnode(Dbvt pdbvt, DbvtNode parent, DbvtAabbMm volume, DbvtProxy data)
    {
        DbvtNode node = createnode(pdbvt, parent, data);
        node.volume = volume;
        return node;
    }

    /// <summary>
    /// Writes the merged box into the node's existing volume object instead of allocating one.
    /// </summary>
    public static DbvtNode createnode(Dbvt pdbvt, DbvtNode parent, DbvtAabbMm volume0, DbvtAabbMm volume1, DbvtProxy data)
    {
        DbvtNode node = createnode(pdbvt, parent, data);
        Merge(volume0, volume1, node.volume);
        return node;
    }

    /// <summary>
    /// Inserts leaf into the subtree at root, or makes it the root of an empty tree.
    /// </summary>
    public static void insertleaf(Dbvt pdbvt, DbvtNode root, DbvtNode leaf)
    {
        if (pdbvt.m_root == null)
        {
            pdbvt.m_root = leaf;
            leaf.parent = null;
        }
        else
        {
            if (!root.isleaf())
            {
                // Descends toward the child whose box center is closer to the leaf's until it
                // reaches a leaf; that leaf becomes the new node's sibling.
                do
                {
                    root = root.childs[Select(leaf.volume, root.childs[0].volume, root.childs[1].volume)];
                }
                while (!root.isleaf());
            }
            DbvtNode prev = root.parent;
            // The new internal node encloses both the found leaf and the inserted one, and takes
            // the found leaf's place under prev.
            DbvtNode node = createnode(pdbvt, prev, leaf.volume, root.volume, null);
            if (prev != null)
            {
                prev.childs[indexof(root)] = node;
                node.childs[0] = root;
                root.parent = node;
                node.childs[1] = leaf;
                leaf.parent = node;
                // Refits upward. Each ancestor that does not already contain the grown child box
                // is rebuilt from its two children. The first ancestor that does contain it ends
                // the walk, since the boxes above it already cover it.
                do
                {
                    if (!prev.volume.Contain(node.volume))
                    {
                        Merge(prev.childs[0].volume, prev.childs[1].volume, prev.volume);
                    }
                    else break;
                    node = prev;
                    DbvtNode pTmp = node.parent;
                    prev = pTmp;
                }
                while (prev != null);
            }
            else
            {
                node.childs[0] = root;
                root.parent = node;
                node.childs[1] = leaf;
                leaf.parent = node;
                pdbvt.m_root = node;
            }
        }
    }

    /// <summary>
    /// Splices leaf's sibling into the parent's slot and passes the parent to deletenode; leaf
    /// itself is not released. Returns the node where refitting stopped, the root, or null when the
    /// tree became empty.
    /// </summary>
    public static DbvtNode removeleaf(Dbvt pdbvt, DbvtNode leaf)
    {
        if (leaf == pdbvt.m_root)
        {
            pdbvt.m_root = null;
            return null;
        }
        else
        {
            DbvtNode parent = leaf.parent;
            DbvtNode prev = parent.parent;
            DbvtNode sibling = parent.childs[1 - indexof(leaf)];
            if (prev != null)
            {
                prev.childs[indexof(parent)] = sibling;
                sibling.parent = prev;
                deletenode(pdbvt, parent);
                // Recomputes each ancestor from its children and moves up only while the box
                // actually changed; an unchanged box means nothing above it needs refitting.
                while (prev != null)
                {
                    DbvtAabbMm pb = prev.volume.Clone();
                    Merge(prev.childs[0].volume, prev.childs[1].volume, prev.volume);
                    if (NotEqual(pb, prev.volume))
                    {
                        prev = prev.parent;
                    }
                    else break;
                }
                // prev is null only when the walk passed the top, in which case the root is
                // returned.
                return ((prev != null) ? prev : pdbvt.m_root);
            }
            // With no grandparent, the sibling becomes the whole tree.
            pdbvt.m_root = sibling;
            sibling.parent = null;
            deletenode(pdbvt, parent);
            return pdbvt.m_root;
        }
    }

    /// <summary>
    /// Collects the nodes found depth levels below root and releases every internal node it
    /// descends through. The default -1 never reaches 0 by decrement, so the walk goes down to real
    /// leaves, while depth 0 adds root itself. Depth 1 on a root with two internal children adds
    /// those two children and frees the root.
    /// </summary>
    public static void fetchleaves(Dbvt pdbvt, DbvtNode root, List<DbvtNode> leaves, int depth = -1)
    {
        if (root.isinternal() && (depth != 0))
        {
            fetchleaves(pdbvt, root.childs[0], leaves, depth - 1);
            fetchleaves(pdbvt, root.childs[1], leaves, depth - 1);
            deletenode(pdbvt, root);
        }
        else
        {
            leaves.Add(root);
        }
    }

    /// <summary>
    /// Splits by which side of the plane through org, with normal axis, each box center lies on; a
    /// center exactly on the plane goes right.
    /// </summary>
    public static void split(List<DbvtNode> leaves, List<DbvtNode> left, List<DbvtNode> right, Vector3 org, Vector3 axis)
    {
        left.Clear();
        right.Clear();
        for (int i = 0, ni = leaves.Count; i < ni; i++)
        {
            if (Vector3.Dot(axis, (leaves[i].volume.Center() - org)) < 0f)
                left.Add(leaves[i]);
            else
                right.Add(leaves[i]);
        }
    }

    /// <summary>
    /// Clones the first box before merging the rest into it, so no leaf's own box is modified;
    /// leaves must not be empty.
    /// </summary>
    public static DbvtAabbMm bounds(List<DbvtNode> leaves)
    {
        DbvtAabbMm volume = leaves[0].volume.Clone();
        for (int i = 1, ni = leaves.Count; i < ni; i++)
        {
            Merge(volume, leaves[i].volume, volume);
        }
        return volume;
    }

    /// <summary>
    /// Greedy pairing: each round tries every pair, joins the pair whose merged box has the
    /// smallest size, and repeats until one node is left in leaves[0]. Each round costs quadratic
    /// time in the list length, and topdown passes it only sets at or below its threshold.
    /// </summary>
    public static void bottomup(Dbvt pdbvt, List<DbvtNode> leaves)
    {
        while (leaves.Count > 1)
        {
            float minsize = float.MaxValue;
            int[] minidx = {-1, -1};
            for (int i = 0; i < leaves.Count; i++)
            {
                for (int j = i + 1; j < leaves.Count; j++)
                {
                    float sz = size(merge(leaves[i].volume, leaves[j].volume));
                    // The strict comparison keeps the first minimal pair found when costs tie.
                    if (sz < minsize)
                    {
                        minsize = sz;
                        minidx[0] = i;
                        minidx[1] = j;
                    }
                }
            }
            DbvtNode[] n = new DbvtNode[] { leaves[minidx[0]], leaves[minidx[1]] };
            DbvtNode p = createnode(pdbvt, null, n[0].volume, n[1].volume, null);
            p.childs[0] = n[0];
            p.childs[1] = n[1];
            n[0].parent = p;
            n[1].parent = p;
            // The new parent replaces the first node of the pair, and the last element fills the
            // second node's slot before the tail is dropped. Because j > i, index i is never the
            // one moved, and when j is the last index it simply overwrites itself.
            leaves[minidx[0]] = p;
            leaves[minidx[1]] = leaves[leaves.Count - 1];
            leaves.RemoveAt(leaves.Count - 1);
        }
    }

    /// <summary>
    /// Recursively splits sets larger than bu_treshold and hands smaller ones to bottomup. Returns
    /// the subtree root with its parent left null for the caller; leaves must hold at least one
    /// node.
    /// </summary>
    public static DbvtNode topdown(Dbvt pdbvt, List<DbvtNode> leaves, int bu_treshold)
    {
        Vector3[] axis = { Vector3.right, Vector3.up, Vector3.forward };
        if (leaves.Count > 1)
        {
            if (leaves.Count > bu_treshold)
            {
                DbvtAabbMm vol = bounds(leaves);
                Vector3 org = vol.Center();
                List<DbvtNode>[] sets = new List<DbvtNode>[2];
                sets[0] = new List<DbvtNode>();
                sets[1] = new List<DbvtNode>();
                int bestaxis = -1;
                int bestmidp = leaves.Count;
                int[,] splitcount = new int[3, 2];
                splitcount[0, 0] = 0;
                splitcount[0, 1] = 0;
                splitcount[1, 0] = 0;
                splitcount[1, 1] = 0;
                splitcount[2, 0] = 0;
                splitcount[2, 1] = 0;
                // For each of x, y and z, counts centers on the negative side (slot 0) and on the
                // zero-or-positive side (slot 1) of the set's center, matching split's test.
                for (int i = 0; i < leaves.Count; i++)
                {
                    Vector3 x = leaves[i].volume.Center() - org;
                    for (int j = 0; j < 3; j++)
                    {
                        splitcount[j, (Vector3.Dot(x, axis[j]) >= 0 ? 1 : 0)]++;
                    }
                }
                // Keeps the axis that puts leaves on both sides with the smallest count
                // difference, with earlier axes winning ties. With 6 leaves split 2/4 on x, 3/3 on
                // y and 0/6 on z, y wins with a difference of 0 and z is skipped.
                for (int i = 0; i < 3; i++)
                {
                    if ((splitcount[i, 0] > 0) && (splitcount[i, 1] > 0))
                    {
                        int midp = (int)Mathf.Abs(splitcount[i, 0] - splitcount[i, 1]);
                        if (midp < bestmidp)
                        {
                            bestaxis = i;
                            bestmidp = midp;
                        }
                    }
                }
                if (bestaxis >= 0)
                {
                    split(leaves, sets[0], sets[1], org, axis[bestaxis]);
                }
                else
                {
                    // When every axis leaves one side empty, leaves alternate between the two sets
                    // by position, so both halves are non-empty and the recursion shrinks.
                    int splitIdxCount = 0;
                    for (int i = 0, n = leaves.Count; i < n; i++)
                    {
                        sets[(splitIdxCount++) & 1].Add(leaves[i]);
                    }
                }
                // The new node's box is the bounds already computed for all leaves in the set.
                DbvtNode node = createnode(pdbvt, null, vol, null);
                node.childs[0] = topdown(pdbvt, sets[0], bu_treshold);
                node.childs[1] = topdown(pdbvt, sets[1], bu_treshold);
                node.childs[0].parent = node;
                node.childs[1].parent = node;
                return node;
            }
            else
            {
                // bottomup reduces the list in place to its single root.
                bottomup(pdbvt, leaves);
                return leaves[0];
            }
        }
        return leaves[0];
    }

    public static DbvtNode sort(DbvtNode n, ref DbvtNode r)
    {
        return null;
    }
}
