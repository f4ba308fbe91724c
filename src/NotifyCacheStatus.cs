/*
 * Pairs a cache type with a stored bool result and a validity flag, both starting false.
 */
using UnityEngine;

public class NotifyCacheStatus
{
		public NotifyCacheType cacheType;
		public bool cacheValid;
		public bool cachedResult;

		public NotifyCacheStatus (NotifyCacheType type)
		{
				cacheType = type;
				cacheValid = false;
				cachedResult = false;
		}
}
