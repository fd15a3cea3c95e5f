/*
 * Contract for waking a host over the LAN from a MAC address given as bytes or a string, and for
 * looking up MAC and IP addresses.
 */
namespace De.Lantavo.Common
{
	public interface ILantavoWakeOnLANManager
	{
		int GetIPAddressAsInt32(string ipAddress);
		bool WakeupOverLan(byte[] macAddressBytesData, byte[] ipAddressBytes);
		bool WakeupOverLan(string macAddressString, byte[] ipAddressBytes);
		byte[] RequestMacAddressFromHost(string host);
		byte[] RequestMacAddressFromIpAddress(string ipAddressString);
		byte[] RequestIpAddressAsIntFromHost(string hostNameOrAddress);
	}
}
