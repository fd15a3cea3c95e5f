namespace De.Lantavo.Common
{
	public interface ILantavoWakeOnLanManager
	{
		int GetIPAddressAsInt32(string ipAddress);
		bool WakeUpOverLan(byte[] macAddressBytesData, byte[] ipAddressBytes);
		bool WakeUpOverLan(string macAddressString, byte[] ipAddressBytes);
		byte[] RequestMacAddressFromHost(string host);
		byte[] RequestMacAddressFromIpAddress(string ipAddressString);
		byte[] RequestIpAddressAsIntFromHost(string hostNameOrAddress);
	}
}
