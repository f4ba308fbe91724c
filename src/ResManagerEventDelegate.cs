/// <summary>What ResourceManager calls when a queued download completes or fails.</summary>
public delegate void ResManagerEventDelegate(WWWRequestHandle handle);
