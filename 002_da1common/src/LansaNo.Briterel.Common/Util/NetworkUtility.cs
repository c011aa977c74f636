/*
 * Returns the address of the first gateway found while walking the machine's network interfaces in
 * the order GetAllNetworkInterfaces gives them, as text. If no interface reports a gateway, it
 * returns an empty string.
 */
using System;
using LansaNo.Briterel.Common.Constants;
using System.Windows.Forms;

using System.Linq;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Xml.Serialization;

namespace LansaNo.Briterel.Common.Util {
    public static class NetworkUtility {

        #region property

        /// <summary>
        /// ゲートウェイIPを取得する
        /// </summary>
        public static String DefaultGateway {
            get {

                try {
                    // ネットワークインターフェース一覧取得
                    NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                    foreach (NetworkInterface networkInterface in allNetworkInterfaces) {

                        // IP設定取得
                        IPInterfaceProperties ipInterfaceProperties = networkInterface.GetIPProperties();

                        // ゲートウェイアドレス取得
                        GatewayIPAddressInformationCollection gatewayIP = ipInterfaceProperties.GatewayAddresses;

                        // Interfaces with no gateway, such as loopback or disconnected adapters,
                        // are skipped.
                        if (gatewayIP.Count <= 0) {
                            continue;
                        }
                        // The loop body returns at once, so only the first listed gateway of the
                        // first interface that has one is used. It can be IPv4 or IPv6, whichever
                        // is listed first.
                        foreach (GatewayIPAddressInformation gatewayIPInformation in gatewayIP) {
                            // ゲートウェイアドレス返却
                            return gatewayIPInformation.Address.ToString();
                        }
                    }

                    // 取得失敗
                    return string.Empty;
                } catch (Exception) {
                    // The exception is rethrown unchanged, so errors from reading the interfaces
                    // reach the caller with their original stack trace.
                    throw;
                }
            }
        }

        #endregion property

    }
}
