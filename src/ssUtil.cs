using System.Net;
using System.Net.Sockets;

/// <summary>Small shared helpers.</summary>
public static class ssUtil
{
	/// <summary>The origin, shared so callers need not build a new zero vector.</summary>
	public static readonly UnityEngine.Vector3 ZeroVect = UnityEngine.Vector3.zero;

	/// <summary>The identity rotation (pooled objects are reset to it).</summary>
	public static readonly UnityEngine.Quaternion IdentityQuat = UnityEngine.Quaternion.identity;

	/// <summary>
	/// The address family to connect with: a literal address gives its own family; a host name is
	/// resolved and its first address is used (realIp empty when it cannot be resolved).
	/// </summary>
	public static void getIPType (string ip, string port, out string realIp, out AddressFamily family)
	{
		realIp = string.Empty;
		family = AddressFamily.InterNetwork;
		IPAddress address;
		if (!IPAddress.TryParse (ip.TrimEnd ('\0', ' '), out address))
		{
			try
			{
				IPAddress[] list = Dns.GetHostAddresses (ip.TrimEnd ('\0', ' '));
				if (list.Length == 0)
				{
					return;
				}
				address = list [0];
			}
			catch (SocketException)
			{
				return;
			}
		}
		realIp = address.ToString ();
		family = address.AddressFamily;
	}
}
