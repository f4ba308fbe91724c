/*
 * Maintains a dynamic tree of axis-aligned boxes in which each leaf DbvtNode carries a DbvtProxy
 * holding a box and a GameObject. Dbvt owns the root and the leaf count, and hands node creation,
 * leaf insertion and removal, and rebuilds to DbvtUtil. insert, update and remove are the mutation
 * path. collideTV is the query path: it walks from a given node and collects the GameObjects whose
 * leaf boxes overlap a volume and whose layer is in a mask.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// 对应Bullet中btBroadphaseProxy类，管理包围盒
/// </summary>
public class BroadphaseProxy
{
    // 每个代理所代表的游戏对象
    public GameObject m_clientObject;
    // 包围盒上最低点
    public Vector3 m_aabbMin = Vector3.zero;
    // 包围盒上最高点
    public Vector3 m_aabbMax = Vector3.zero;

    /// <summary>
    /// Both corners keep their zero initial value, so the box is a degenerate box at the origin
    /// until bounds are given.
    /// </summary>
    public BroadphaseProxy()
    {
        m_clientObject = null;
    }

    public BroadphaseProxy(Vector3 aabbMin, Vector3 aabbMax, GameObject userPtr)
    {
        m_clientObject = userPtr;
        m_aabbMin = aabbMin;
        m_aabbMax = aabbMax;
    }
}

/// <summary>
/// A leaf holds a proxy in data and an internal node holds two children; the update climb stops at
/// a node whose parent is null.
/// </summary>
public class DbvtNode
{
    public DbvtNode parent;
    public DbvtProxy data;
    public DbvtAabbMm volume = new DbvtAabbMm();
    public DbvtNode[] childs = new DbvtNode[2];

    /// <summary>
    /// Leafness is decided by the second child slot alone, so an internal node must have childs[1]
    /// set.
    /// </summary>
    public bool isleaf() { return childs[1] == null;}
    public bool isinternal() { return !isleaf();}
}

public class DbvtProxy : BroadphaseProxy
{
    public DbvtNode leaf;
    public int stage;
    public DbvtProxy[] links = new DbvtProxy[2];

    public DbvtProxy(Vector3 aabbMin, Vector3 aabbMax, GameObject userPtr):
        base(aabbMin, aabbMax, userPtr)
    {
        links[0] = links[1] = null;
    }
}

//
public class Dbvt
{
    public enum StackSizeEnum
    {
        SIMPLE_STACKSIZE			=	64,
        DOUBLE_STACKSIZE			=	SIMPLE_STACKSIZE*2
    };

    public class sStkNN
    {
        public DbvtNode a;
        public DbvtNode b;

        public sStkNN() {
        }

        public sStkNN(DbvtNode na, DbvtNode nb)
        {
            a = na;
            b = nb;
        }
    };

    public class sStkNP
    {
        public DbvtNode node;
        public int mask;

        /// <summary>
        /// The uint mask is cast to int, so values above int.MaxValue become negative.
        /// </summary>
        public sStkNP(DbvtNode n, uint m)
        {
            node = n;
            mask = (int)m;
        }
    };

    public class sStkNPS
    {
        public DbvtNode node;
        public int mask;
        public float value;

        public sStkNPS() {
        }

        public sStkNPS(DbvtNode n, uint m, float v)
        {
            node = n;
            mask = (int)m;
            value = v;
        }
    };

    public class sStkCLN
    {
        public DbvtNode node;
        public DbvtNode parent;

        public sStkCLN(DbvtNode n, DbvtNode p)
        {
            node = n;
            parent = p;
        }
    };

    //
    // ICollide, for "experimental" (not tested) collide
    //

    public class ICollide
    {
        public ICollide()
        {
        }

        /* Process        */
        public virtual void Process(DbvtNode a,DbvtNode b)
        {
        }

        /* Process        */
        public virtual void Process(DbvtNode a)
        {
        }

        /* Process        */
        public virtual void Process(DbvtNode n,float b)
        {
            // The scored variant ignores the value and forwards to the single-node Process, so
            // overriding that one overload covers both.
            Process(n);
        }

        /* Descent        */
        public virtual bool Descent(DbvtNode a)
        {
            // By default every node may be descended into and every subtree counts as accepted,
            // unless a subclass overrides these.
            return true;
        }

        /* AllLeaves    */
        public virtual bool AllLeaves(DbvtNode a)
        {
            return true;
        }
    }

    //
    // IWriter, serializer
    //
    public class IWriter
    {
        public IWriter()
        {
        }

        public virtual void Prepare(DbvtNode root,int numnodes)
        {

        }

        public virtual void WriteNode(DbvtNode a,int index,int parent,int child0,int child1)
        {

        }

        public virtual void WriteLeaf(DbvtNode a,int index,int parent)
        {

        }
    }

    //
    // IClone, Clone serializer
    //
    public class IClone
    {
        public IClone()
        {
        }

        public virtual void CloneLeaf(DbvtNode a)
        {

        }
    }

    // Fields
    //
    public DbvtNode m_root;
    public DbvtNode m_free;
    public int m_lkhd;
    public int m_leaves;
    public uint m_opath;

    public List<sStkNN> m_stkStack = new List<sStkNN>();

    /// <summary>
    /// Starts empty; lookahead -1 makes volume updates reinsert from the root.
    /// </summary>
    public Dbvt()
    {
        m_root = null;
        m_free = null;
        m_lkhd = -1;
        m_leaves = 0;
        m_opath = 0;
    }

    public void clear()
    {
        if (m_root != null)
            DbvtUtil.recursedeletenode(this, m_root);

        m_free = null;
        m_lkhd = -1;
        m_stkStack.Clear();
        m_opath = 0;
    }

    /// <summary>
    /// Gathers every leaf under the root and passes the list to DbvtUtil.bottomup; the new root is
    /// then read from the list's first slot.
    /// </summary>
    public void optimizeBottomUp()
    {
        if (m_root != null)
        {
            List<DbvtNode> leaves = new List<DbvtNode>();
            DbvtUtil.fetchleaves(this, m_root, leaves);
            DbvtUtil.bottomup(this, leaves);
            m_root = leaves[0];
        }
    }

    public void optimizeTopDown(int bu_treshold = 128)
    {
        if (m_root != null)
        {
            List<DbvtNode> leaves = new List<DbvtNode>();
            DbvtUtil.fetchleaves(this, m_root, leaves);
            m_root = DbvtUtil.topdown(this, leaves, bu_treshold);
        }
    }

    public void optimizeIncremental(int passes)
    {
    }

    /// <summary>
    /// Creates the leaf with no parent, inserts it starting at the current root and counts it in
    /// m_leaves; the returned node is the handle for later update and remove calls.
    /// </summary>
    public DbvtNode insert(DbvtAabbMm volume, DbvtProxy data)
    {
        DbvtNode leaf = DbvtUtil.createnode(this, null, volume, data);
        DbvtUtil.insertleaf(this, m_root, leaf);
        ++m_leaves;
        return leaf;
    }

    /// <summary>
    /// Detaches the leaf, climbs up to lookahead parents from the node removeleaf returns, and
    /// reinserts from there. Example: lookahead 2 from a node at depth 5 restarts at depth 3, the
    /// climb stops early at the root, and a negative lookahead restarts from m_root.
    /// </summary>
    public void update(DbvtNode leaf, Int32 lookahead)
    {
        DbvtNode root = DbvtUtil.removeleaf(this, leaf);
        if (root != null)
        {
            if (lookahead >= 0)
            {
                for (int i = 0; (i < lookahead) && (root.parent != null); ++i)
                {
                    root = root.parent;
                }
            }
            else
                root = m_root;
        }
        DbvtUtil.insertleaf(this, root, leaf);
    }

    /// <summary>
    /// Same reinsertion, but the climb count comes from m_lkhd, which is -1 after construction and
    /// so restarts at the root; the new volume is assigned only after the leaf is detached.
    /// </summary>
    public void update(DbvtNode leaf, DbvtAabbMm volume)
    {
        DbvtNode root = DbvtUtil.removeleaf(this, leaf);
        if (root != null)
        {
            if (m_lkhd >= 0)
            {
                for (int i = 0; (i < m_lkhd) && (root.parent != null); ++i)
                {
                    root = root.parent;
                }
            }
            else
                root = m_root;
        }

        leaf.volume = volume;
        DbvtUtil.insertleaf(this, root, leaf);
    }

    /// <summary>
    /// Detaches the leaf before releasing the node, then lowers the leaf count.
    /// </summary>
    public void remove(DbvtNode leaf)
    {
        DbvtUtil.removeleaf(this, leaf);
        DbvtUtil.deletenode(this, leaf);
        --m_leaves;
    }

    public void write(IWriter iwriter)
    {

    }

    /// <summary>
    /// Returns 0 for a null node; otherwise DbvtUtil.getmaxdepth starts counting at 1 for this node
    /// and reports the result through the ref argument.
    /// </summary>
    public int maxdepth(DbvtNode node)
    {
        int depth = 0;
        if (node != null)
            DbvtUtil.getmaxdepth(node, 1, ref depth);
        return depth;
    }

    /// <summary>
    /// Recursive; node must not be null.
    /// </summary>
    public int countLeaves(DbvtNode node)
    {
        if (node.isinternal())
            return (countLeaves(node.childs[0]) + countLeaves(node.childs[1]));
        else
            return (1);
    }

    /// <summary>
    /// Appends leaves depth-first, first child before second, and does not clear the list.
    /// </summary>
    public void extractLeaves(DbvtNode node, List<DbvtNode> leaves)
    {
        if (node.isinternal())
        {
            extractLeaves(node.childs[0], leaves);
            extractLeaves(node.childs[1], leaves);
        }
        else
        {
            leaves.Add(node);
        }
    }

    /// <summary>
    /// Iterative depth-first search with an explicit stack. Internal nodes whose box misses vol are
    /// pruned. A leaf is reported when its GameObject is non-null, that object's layer bit is set
    /// in layer, and its own box overlaps vol. Example: layer = 1 &lt;&lt; 8 accepts objects on
    /// layer 8. Results are appended to retList.
    /// </summary>
    public void collideTV(DbvtNode root, DbvtAabbMm vol,int layer, List<GameObject> retList)
    {
        if (root != null)
        {
            DbvtAabbMm volume = vol;
            List<DbvtNode> stack = new List<DbvtNode>();
            stack.Add(root);
            do
            {
                DbvtNode n = stack[stack.Count - 1];
                stack.RemoveAt(stack.Count-1);
                if (n.isinternal())
                {
                    if (DbvtUtil.Intersect(n.volume, volume))
                    {
                        stack.Add(n.childs[0]);
                        stack.Add(n.childs[1]);
                    }
                }
                else
                {
                    // Unity's overloaded == also treats a destroyed GameObject as null, so such
                    // leaves are skipped.
                    GameObject ptr = n.data.m_clientObject;
                    if (ptr == null)
                        continue;
                    int pl = ptr.layer;
                    if ((layer & (1 << pl)) != 0)
                    {
                        if (DbvtUtil.Intersect(n.volume, volume))
                            retList.Add(ptr);
                    }
                }
            }
            while (stack.Count > 0);
        }
    }
}
