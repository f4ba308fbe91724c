/*
 * Downloads URLs with Unity's WWW one request at a time and keeps the results in reference-counted
 * caches. RequestWWW only queues a WWWRequestHandle; Update must be called regularly, and each
 * call either starts the queue head or checks the running download and fires its callback. A
 * finished download waits as a raw WWW until the first Retain call decodes it into one typed
 * object, disposes the WWW and moves the url to the counted map. Release lowers the count and
 * drops the entry at zero. GetTDRData separately parses TDR table bytes.
 */
using System;
using System.Collections.Generic;
using GetData;
using UnityEngine;
using tsf4g_tdr_csharp;

/// <summary>
/// A caller-side handle for one queued download. Every method forwards to ResourceManager.Instance
/// with the stored url, so handles for the same url share one cache entry.
/// </summary>
public class WWWRequestHandle
{
    public string url;
    public ResManagerEventDelegate completeCallback;
    public ResManagerEventDelegate errorCallback;
    public bool IsDone;
    /// <summary>
    /// Holds the WWW error text, set just before errorCallback runs, and only for failures other
    /// than cancellation.
    /// </summary>
    public string error;
    public int version;
    public ThreadPriority priority = ThreadPriority.Normal;

    public void Abort()
    {
        ResourceManager.Instance.Abort(this);        
    }

    /*
     * 以byte[]形式取得指定url表示的资源，作为调用的一部分，引擎内部对应资源的引用计数加一。
     * 当引用计数减为零时，资源会自动从引擎中自动清除。
     * 下面，不同形式的资源（byte[]、AudioClip、AssetBundle、string）都遵守该机制。
     */
    public byte[] RetainAsBytes()
    {
        return ResourceManager.Instance.RetainAsBytes(url);
    }

    /// <summary>
    /// Like the other Retain methods, call this only after the request is done. For a url in
    /// neither cache, RetainInternal returns null and the field access on it would throw.
    /// </summary>
    public AssetBundle RetainAsAssetBundle()
    {
        return ResourceManager.Instance.RetainAsAssetBundle(url);
    }

    public string RetainAsText()
    {
        return ResourceManager.Instance.RetainAsText(url);
    }

    public Texture2D RetainAsTexture()
    {
        return ResourceManager.Instance.RetainAsTexture(url);
    }

    public AudioClip RetainAsAudioClip(bool threeD, bool streaming, AudioType audioType = AudioType.WAV)
    {
        return ResourceManager.Instance.RetainAsAudioClip(url, threeD, streaming, audioType);
    }

    /// <summary>
    /// Reads 0 while the handle waits in the queue and the live WWW progress while it downloads. It
    /// reads 1 once the handle has left the queue, which also covers failed and aborted requests.
    /// </summary>
    public float Progress
    {
        get
        {
            return ResourceManager.Instance.QueryProgress(this);
        }
    }

    /// <summary>
    /// Gives up one reference taken by a Retain call. If the url was never retained, nothing
    /// happens and any raw WWW stays cached.
    /// </summary>
    public void Release()
    {
        ResourceManager.Instance.Release(url);
    }
}

/// <summary>
/// 数据管理器
/// </summary>
public class ResourceManager
{
    /// <summary>
    /// Holds the decoded form of one url. Only the field matching type is set, and that same type
    /// decides what GetObj returns and what Release clears.
    /// </summary>
    private class FetchedResourceRef
    {
        public ResourceManager.EType type;
        public byte[] bytes;
        public AssetBundle assetBundle;
        public AudioClip audioClip;
        public string text;
        public Texture2D texture;

        private int refCount = 0;

        public object GetObj()
        {
            switch(type)
            {
                case ResourceManager.EType.assetbundle:
                    return assetBundle;
                case ResourceManager.EType.audioclip:
                    return audioClip;
                case ResourceManager.EType.text:
                    return text;
                case ResourceManager.EType.texture:
                    return texture;
                case ResourceManager.EType.bytes:
                default:
                    return bytes;
            }
        }

        /// <summary>
        /// Reads the WWW property chosen by type, so it must run before the WWW is disposed, and
        /// RetainInternal calls it first for that reason. The audio arguments matter only for
        /// audioclip.
        /// </summary>
        public void SetObj(WWW www, bool threeD, bool streaming, AudioType audioType = AudioType.WAV)
        {
            switch(type)
            {
                case ResourceManager.EType.assetbundle:
                    assetBundle = www.assetBundle;
                    break;
                case ResourceManager.EType.audioclip:
                    audioClip = www.GetAudioClip(threeD, streaming, audioType);
                    break;
                case ResourceManager.EType.text:
                    text = www.text;
                    break;
                case ResourceManager.EType.texture:
                    texture = www.texture;
                    break;
                case ResourceManager.EType.bytes:
                default:
                    bytes = www.bytes;
                    break;
            }
        }

        public int AddRef()
        {
            ++refCount;
            return refCount;
        }

        /// <summary>
        /// At zero or below the object is dropped, and for an asset bundle Unload(true) also
        /// unloads the assets already loaded from it. Further calls keep lowering the count below
        /// zero.
        /// </summary>
        public int Release()
        {
            --refCount;

            if(refCount <= 0)
            {
                switch(type)
                {
                    case ResourceManager.EType.assetbundle:
                        if(assetBundle != null)
                        {
                            assetBundle.Unload(true);
                        }
                        assetBundle = null;
                        break;
                    case ResourceManager.EType.audioclip:
                        audioClip = null;
                        break;
                    case ResourceManager.EType.text:
                        text = null;
                        break;
                    case ResourceManager.EType.texture:
                        texture = null;
                        break;
                    case ResourceManager.EType.bytes:
                    default:
                        bytes = null;
                        break;
                }
            }
            return refCount;
        }
        public int DebugGetRefCount()
        {
            return refCount;
        }
    }

	public enum EType
	{
        bytes,
		assetbundle,
        audioclip,
        text,
        texture,
	}

    private static ResourceManager sInstance;

    /// <summary>
    /// While workingRequest is set it is always fetchingQueue[0] and workingWWW is its live
    /// download, so Abort and Update remove index 0 when they end it.
    /// </summary>
    private WWWRequestHandle workingRequest = null;
    private WWW workingWWW = null;
    /// <summary>
    /// Counts successful downloads and is never reset. Progress treats it as the number of fully
    /// done items.
    /// </summary>
    private int finished = 0;

    /// <summary>
    /// 已经加载到内存中并且被某些内存对象引用着的资源
    /// </summary>
    private Dictionary<string, FetchedResourceRef> fetchedResourceMap = new Dictionary<string, FetchedResourceRef>();

    /// <summary>
    /// 已经加载到内存中但是未被任何对象引用的资源。
    /// </summary>
    private Dictionary<string, WWW> fetchedWWWMap = new Dictionary<string, WWW>();

    private List<WWWRequestHandle> fetchingQueue = new List<WWWRequestHandle>();

    public ResourceManager()
    {
    }

    public static ResourceManager Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new ResourceManager();
            }


            return sInstance;
        }
    }

    /// <summary>
    /// 由file_info_bin 取得数据
    /// </summary>
    public static T[] GetTDRData<T>(byte[] rawBytes) where T : RESINFO.tsf4g_csharp_interface, new()
    {
        // The whole array is wrapped, endian conversion is turned off and the TResHeadAll header
        // is read first. Its iCount gives how many records follow back to back in the same buffer.
        TdrReadBuf buf = new TdrReadBuf(ref rawBytes, rawBytes.Length);
        buf.disableEndian();
        TResHeadAll rh = new TResHeadAll();
        rh.load(ref buf);
        int elementCount = rh.mHead.iCount;

        T[] result = new T[elementCount];

        for (int i = 0; i < elementCount; i++)
        {
            result[i] = new T();
            result[i].load(ref buf , 0);
        }

        return result;
    }

    /// <summary>
    /// 通过文件名获得tablebyte路径
    /// </summary>
    /// <param name="fileName">targeter.tsf4g_txtp</param>
    /// <returns>streamingAssetsPath/targeter.tsf4g_txtp.bytes</returns>
    public static string GetTDRDataPath(string fileName)
    {
        return string.Format("{0}/{1}.{2}", Application.streamingAssetsPath, fileName, "bytes");
    }

    public void CancelRequest(ResManagerEventDelegate completeCallback)
    {
        // The index advances only when nothing was removed, because Abort takes the match out of
        // the list and shifts the next item into slot i. Matching uses delegate equality.
        for (int i = 0; i < fetchingQueue.Count; )
        {
            if (fetchingQueue[i].completeCallback == completeCallback)
            {
                fetchingQueue[i].Abort();
            }
            else
            {
                ++i;
            }
        }
    }

    /// <summary>
    /// Only queues the handle, and the download starts in a later Update. Duplicate requests for
    /// one url are queued separately, but the queue runs in order, so a later one normally finds
    /// the earlier result cached and completes without downloading.
    /// </summary>
    public WWWRequestHandle RequestWWW(string url, ResManagerEventDelegate completeCallback, ResManagerEventDelegate errorCallback, ThreadPriority priority = ThreadPriority.Normal, int version = -1)
    {
        if (null == url)
        {
            Logger.LogError("ResourceManager::RequestWWW() url is null");
            return null;
        }

        WWWRequestHandle handle = new WWWRequestHandle();
        handle.version = version;
        handle.url = url;
        handle.completeCallback = completeCallback;
        handle.errorCallback = errorCallback;
        handle.priority = priority;
        fetchingQueue.Add(handle);

        return handle;
    }

    public void Abort(WWWRequestHandle handle)
    {
        if (null == handle)
        {
            return;
        }

        // Disposing the live WWW stops it. Its callbacks are left in place, but the handle is out
        // of the queue, so Update never calls them.
        if (workingRequest == handle)
        {
            workingWWW.Dispose();
            workingWWW = null;
            workingRequest = null;
            fetchingQueue.RemoveAt(0);
        }
        else
        {
            // A queued handle that never started is dropped with its callbacks cleared, so no
            // callback fires for it.
            handle.completeCallback = null;
            handle.errorCallback = null;
            fetchingQueue.Remove(handle);
        }
    }

    public float QueryProgress(WWWRequestHandle handle)
    {
        if (null == handle)
        {
            return 0;
        }

        if (workingRequest == handle)
        {
            return workingWWW.progress;
        }
        else if (fetchingQueue.Contains(handle))
        {
            return 0.0f;
        }
        else
        {
            return 1.0f;
        }
    }

    /// <summary>
    /// Every item weighs the same. With finished = 2 and a queue of two whose head is at 0.5, the
    /// total is 4 and the result is 2/4 + 0.5/4 + 0/4 = 0.625. Aborted and failed requests count in
    /// neither finished nor the queue.
    /// </summary>
    public float Progress
    {
        get
        {
            int totalCount = fetchingQueue.Count + finished;

            float totalProgress = 0;
            totalProgress += finished * 1.0f / totalCount;

            for (int i = 0; i < fetchingQueue.Count; i++)
            {
                totalProgress += QueryProgress(fetchingQueue[i]) * 1.0f / totalCount;
            }

            return totalProgress;
        }
    }

	/// <summary>
	/// A url already in fetchedResourceMap just gains a reference. Its stored type wins over the
	/// requested one, so asking for a different type reads a field that was never set. Otherwise
	/// the raw WWW is decoded once into a new ref.
	/// </summary>
	private FetchedResourceRef RetainInternal(string url, EType type, bool threeD, bool streaming, AudioType audioType = AudioType.WAV)
	{
        FetchedResourceRef res = FindFetchedRes(url);
        WWW www = FindFetchedWWW(url);

        if (res == null && www == null)
        {
            Logger.Log("attempt to retain an unfetched resource, url: "+url);
            return null;
        }
        if (res != null)
        {
            res.AddRef();
            return res;
        }
        else if (www != null)
        {
            FetchedResourceRef frr = new FetchedResourceRef();
            frr.type = type;
            frr.SetObj(www, threeD, streaming, audioType);
            frr.AddRef();
            fetchedResourceMap[url] = frr;
            // From here the url lives only in fetchedResourceMap, so later Retain calls take the
            // counted path above.
            www.Dispose();
            fetchedWWWMap.Remove(url);
            return frr;
        }
        else
        {
            throw new Exception("entering impossible code path");
        }
	}

	public byte[] RetainAsBytes(string url)
	{
		return RetainInternal(url, EType.bytes, false, false).bytes;
	}

	public AssetBundle RetainAsAssetBundle(string url)
	{
		return RetainInternal(url, EType.assetbundle, false, false).assetBundle;
	}

    public AudioClip RetainAsAudioClip(string url, bool threeD, bool streaming, AudioType audioType = AudioType.WAV)
	{
		return RetainInternal(url, EType.audioclip, threeD, streaming, audioType).audioClip;
	}

    public string RetainAsText(string url)
	{
		return RetainInternal(url, EType.text, false, false).text;
	}

    public Texture2D RetainAsTexture(string url)
	{
		return RetainInternal(url, EType.texture, false, false).texture;
	}

	/// <summary>
	/// When the count reaches zero the entry is removed. RetainInternal has already disposed the
	/// raw WWW, so the url must be requested again before it can be retained.
	/// </summary>
	public void Release(string url)
	{
        FetchedResourceRef res = FindFetchedRes(url);

        if (res == null)
		{
			return;
		}

        int refCount = res.Release();
        if (refCount <= 0)
        {
            fetchedResourceMap.Remove(url);
        }
	}

	/// <summary>
	/// Keys are gathered first because Release removes entries from the dictionary, which is not
	/// allowed while enumerating it. Each url is released once, so a resource with two holders
	/// stays cached with one.
	/// </summary>
	public void ReleaseResOf(EType resType)
	{
		List<string> releaseList = new List<string>();
		foreach(string url in fetchedResourceMap.Keys)
		{
			if(fetchedResourceMap[url].type == resType)
			{
				releaseList.Add(url);
			}
		}
		foreach(string url in releaseList)
		{
			Release(url);
		}
	}

    /// <summary>
    /// 查找已取得的url的资源。
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    private FetchedResourceRef FindFetchedRes(string url)
    {
        if (null == url)
        {
            return null;
        }

        if (fetchedResourceMap.ContainsKey(url))
        {
            return fetchedResourceMap[url];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// 查找已取得的url的资源。
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    private WWW FindFetchedWWW(string url)
    {
        if (null == url)
        {
            return null;
        }

        if (fetchedWWWMap.ContainsKey(url))
        {
            return fetchedWWWMap[url];
        }
        else
        {
            return null;
        }
    }

    public void Update()
    {
        if (null == workingRequest)
        {
            if (fetchingQueue.Count > 0)
            {
                WWWRequestHandle request = fetchingQueue[0];

                if (HasResource(request.url))
                {
                    fetchingQueue.RemoveAt(0);
                    request.IsDone = true;
                    if (request.completeCallback != null)
                    {
                        request.completeCallback(request);
                    }
                    return;
                }

                workingRequest = request;
                if (workingRequest.version < 0)
                {
                    workingWWW = new WWW(workingRequest.url);
                }
                else
                {
                    workingWWW = WWW.LoadFromCacheOrDownload(workingRequest.url, workingRequest.version);
                }
                workingWWW.threadPriority = workingRequest.priority;
            }
        }
        else
        {
            if (workingWWW.error != null)
            {
                // Cancellation is recognised only by this text in the error. It ends the request
                // with no callback and releases any counted entry for the url.
                if (workingWWW.error.Contains("WWW request was cancelled"))
                {
                    Logger.Log("ResourceCanceled: " + workingWWW.url);
                    workingRequest.Release();
                    workingWWW = null;
                    workingRequest = null;
                    fetchingQueue.RemoveAt(0);
                }
                else
                {
                    Logger.Log("WWW download has error: " + workingWWW.error + " url: " + workingWWW.url);

                    // The handle is kept in a local and the manager state is cleared before the
                    // callback, so the callback sees a consistent queue and may queue new
                    // requests. Without an errorCallback, the url is released instead.
                    WWWRequestHandle request = workingRequest;
                    request.error = workingWWW.error;

                    workingWWW = null;
                    workingRequest = null;
                    fetchingQueue.RemoveAt(0);

                    if(request.errorCallback != null)
                    {
                        request.errorCallback(request);
                    }
                    else
                    {
                        request.Release();
                    }
                }
            }
            else if (workingWWW.isDone)
            {
                ++finished;

                workingRequest.IsDone = true;

                // The raw WWW is parked for a later Retain call. As on the error path, the
                // callback runs only after the queue head is removed.
                fetchedWWWMap[workingRequest.url] = workingWWW;
                workingWWW = null;
                WWWRequestHandle request = workingRequest;
                workingRequest = null;
                fetchingQueue.RemoveAt(0);

                if (request.completeCallback != null)
                {
                    request.completeCallback(request);
                }
            }
        }
    }

    /// <summary>
    /// 判断是否已获得某个网络资源
    /// </summary>
    /// <param name="url"></param>
    /// <returns></returns>
    public bool HasResource(string url)
    {
        // Returns true whether the url is still a raw WWW or already decoded and counted.
        FetchedResourceRef res = FindFetchedRes(url);
        WWW www = FindFetchedWWW(url);

        if (res == null && www == null)
        {
           return false;
        }

        return true;
    }

    

}
