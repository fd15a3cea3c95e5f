/*
 * Wakes machines by sending a magic packet over UDP, and finds the MAC address by resolving a host
 * to its first IPv4 address and asking ARP for it. The lookups run from host name to IPAddress to
 * SendARP through the Windows IP helper library. Each lookup step returns null instead of throwing
 * when it fails and logs through LantavoTracer. The string WakeupOverLan overload parses text
 * into six bytes and hands them to the byte overload, which builds and sends the packet. The class
 * keeps no state between calls.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace De.Lantavo.Common
{
    public class LantavoWakeOnLANManager : ILantavoWakeOnLANManager
    {
        /// <summary>
        /// Network Port for Wake on Lan
        /// </summary>
        private const Int32 NETWORK_PORT = 12287;

        /// <summary>
        /// IPAddress.Parse throws FormatException for text that is not an address. The private
        /// overload below explains the byte order of the result.
        /// </summary>
        public Int32 GetIPAddressAsInt32(String ipAddress)
        {
            return GetIPAddressAsInt32(IPAddress.Parse(ipAddress));
        }

        public bool WakeupOverLan(byte[] macAddress, byte[] ipAddress)
        {
            bool result = false;
            // Anything other than exactly six bytes, null included, sends nothing and returns
            // false.
            if (macAddress != null && macAddress.Length == 6)
            {
                using (UdpClient client = new UdpClient())
                {
                    // Connect on UDP only fixes the default destination for Send. A four- or
                    // sixteen-byte address targets that host, and null falls back to the limited
                    // broadcast address 255.255.255.255.
                    if (ipAddress != null)
                    {
                        client.Connect(new IPAddress(ipAddress), NETWORK_PORT);
                    }
                    else
                    {
                        client.Connect(IPAddress.Broadcast, NETWORK_PORT);
                    }
                    client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                    Int32 dataStreamIndex = 0;
                    // The packet is six 0xFF bytes followed by the MAC sixteen times: 6 + 16 × 6 =
                    // 102 bytes. dataStreamIndex therefore ends at 102 and the whole buffer is
                    // sent.
                    byte[] datagram = new byte[102];
                    for (int i = 0; i < 6; i++)
                    {
                        datagram[dataStreamIndex++] = 0xFF;
                    }
                    for (int i = 0; i < 16; i++)
                    {
                        Array.Copy(macAddress, 0, datagram, dataStreamIndex, macAddress.Length);
                        dataStreamIndex += macAddress.Length;
                    }
                    // Send returns the number of bytes handed to the socket, so true means the
                    // datagram left, not that the target woke.
                    result = client.Send(datagram, dataStreamIndex) > 0;

                    LantavoTracer.TraceInfo(
                        "Sent magic packet to {0} returned {1}.",
                        BitConverter.ToString(macAddress), result);
                }
            }
            return result;
        }
        public bool WakeupOverLan(String macAddress, byte[] ipAddress)
        {
            bool result = false;
            // Expects twelve hex digits without separators: "001122AABBCC" gives 00 11 22 AA BB
            // CC. Characters after the twelfth are ignored. Fewer than twelve make Substring throw
            // ArgumentOutOfRangeException, and non-hex pairs make Byte.Parse throw
            // FormatException.
            if (!String.IsNullOrWhiteSpace(macAddress))
            {
                Int32 macByteIndex = 0;
                byte[] macAdressWnB = new byte[6];
                for (int i = 0; i < 6; i++)
                {
                    macAdressWnB[macByteIndex++] = Byte.Parse(macAddress.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                result = WakeupOverLan(macAdressWnB, ipAddress);
            }
            return result;
        }

        public byte[] RequestMacAddressFromHost(string host)
        {
            // RequestIpAddressFromHost returns an IPAddress, so this calls the private IPAddress
            // overload, which turns a null address into a null result.
            return RequestMacAddressFromIpAddress(RequestIpAddressFromHost(host));
        }

        public byte[] RequestMacAddressFromIpAddress(String ipAddress)
        {
            byte[] macAddress = null;
            if (!String.IsNullOrWhiteSpace(ipAddress))
            {
                try
                {
                    // Only FormatException from parsing is caught here. The IPAddress overload
                    // catches its own failures and returns null.
                    macAddress = RequestMacAddressFromIpAddress(IPAddress.Parse(ipAddress));
                }
                catch (FormatException ex)
                {
                    LantavoTracer.TraceException(ex);
                }
            }
            else
            {
                LantavoTracer.TraceWarning("Cannot get an ip address from an empty string.");
            }
            return macAddress;
        }

        public byte[] RequestIpAddressAsIntFromHost(string hostNameOrAddress)
        {
            IPAddress address = RequestIpAddressFromHost(hostNameOrAddress);

            // Returns the raw bytes of the first IPv4 address, four in network order, or null if
            // the host could not be resolved.
            return (address != null) ? address.GetAddressBytes() : null;
        }

        /// <summary>
        /// Frage die IP Adresse des Rechners mit Namen HostNameOrAddress ab.
        /// </summary>
        /// <param name="hostNameOrAddress">Der Name des Rechners von dem die IP Adresse abgefragt werden soll.</param>
        /// <returns>IP Address object</returns>
        private static IPAddress RequestIpAddressFromHost(string hostNameOrAddress)
        {
            IPAddress ipAddress = null;
            if (!String.IsNullOrWhiteSpace(hostNameOrAddress))
            {
                try
                {
                    // Any resolution failure, such as an unknown host, is logged and yields null.
                    // A host with only IPv6 addresses yields null too.
                    foreach (IPAddress address in System.Net.Dns.GetHostEntry(hostNameOrAddress).AddressList)
                    {
                        // Nehme die erste Adresse vom Typ Internet/Ipv4. IPv6 wird NICHT unterstützt.
                        if (address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ipAddress = address;
                            LantavoTracer.TraceInfo("For host {0} the ip {1} was found.", hostNameOrAddress.ToString(CultureInfo.InvariantCulture), ipAddress.ToString());
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    LantavoTracer.TraceException(ex, "host: {0}", hostNameOrAddress);
                }
            }
            return ipAddress;
        }
        private static byte[] RequestMacAddressFromIpAddress(IPAddress ipAddress)
        {
            byte[] macByte = null;
            if (ipAddress != null)
            {
                byte[] byteAddress = new byte[6];
                // tmpMacLength goes in as the buffer size and comes back as the number of bytes
                // SendARP wrote. Success therefore needs return code 0 and exactly six bytes.
                Int32 MACLength = byteAddress.Length;
                Int32 tmpMacLength = MACLength;
                try
                {
                    // Source address 0 lets the system choose the interface. Exceptions, for
                    // example when Iphlpapi.dll cannot be loaded, are logged and give null.
                    if (NativeMethods.SendArp(GetIPAddressAsInt32(ipAddress), 0, byteAddress, ref tmpMacLength) == 0 && tmpMacLength == MACLength)
                    {
                        macByte = byteAddress;
                        LantavoTracer.TraceInfo("For ip {0} the mac {1} was found.", ipAddress.ToString(), BitConverter.ToString(byteAddress));
                    }
                }
                catch (Exception ex)
                {
                    LantavoTracer.TraceException(ex);
                }
            }

            return macByte;
        }
        private static Int32 GetIPAddressAsInt32(IPAddress ipAddress)
        {
            return BitConverter.ToInt32(ipAddress.GetAddressBytes(), 0);
        }

        internal static class NativeMethods
        {
            /// <summary>
            /// Maps the Win32 SendARP function, which returns 0 on success and fills macAddress
            /// with the destination's hardware address.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("Iphlpapi.dll", EntryPoint = "SendARP")]
            internal static extern int SendArp(Int32 destIpAddress, Int32 srcIpAddress,
                                               [System.Runtime.InteropServices.Out] byte[] macAddress,
                                               ref Int32 macAddressLength);
        }

    }
}
