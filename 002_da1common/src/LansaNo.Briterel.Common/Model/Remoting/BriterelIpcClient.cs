/*
 * Gives the client side a static wrapper over .NET Remoting for calling a daemon through an IPC
 * client channel. Each request method first runs Initialize, which registers the shared channel
 * only while ApplicationInformation reports the daemon running. It then builds a proxy to
 * BriterelIpcServer and forwards the call. When no channel exists, the methods fall back to fixed
 * results such as null, an empty list, default settings, false or true. Device commands that
 * return telegrams go through SendRequestInBackground, which runs the matching _DoWork handler
 * either inline or behind a modal progress popup. Every catch block calls Terminate, so a broken
 * channel is dropped and the next request can register a new one.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Entity.Briterel;
using System.ComponentModel;
using LansaNo.Briterel.Common.Util;
using System.Threading;
using LansaNo.Briterel.Common.Forms.Common;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;
using System.Windows.Forms;
using LansaNo.Briterel.Common.Constants;

namespace LansaNo.Briterel.Common.Model.Remoting
{
    /// <summary>
    /// All state is static: the channel in icc and the deviceListChanged flag. One channel
    /// registration is therefore shared by every caller in the process.
    /// </summary>
    public static class BriterelIpcClient
    {
        /// <summary>
        /// Null means no channel is registered. After Initialize, each request tests it to choose
        /// between calling the daemon and returning its offline fallback. Only Initialize sets it,
        /// and only Terminate clears it.
        /// </summary>
        static IpcClientChannel icc;

        /// <summary>
        /// Creates and registers a channel only when the daemon is reported running and none is
        /// registered yet. If the daemon is down, icc stays null and callers take their offline
        /// branch. Once a channel exists, repeated calls do nothing, so every request can call it
        /// first without registering twice.
        /// </summary>
        public static void Initialize()
        {
            if (ApplicationInformation.IsDaemonRunning
                && icc == null)
            {
                //Ipcチャンネル作成
                icc = new IpcClientChannel();
                //チャンネルを登録
                //（Mono の IPC チャンネル（UNIX ソケット）はセキュリティ保護を持たないため、Mono の上では求めない）
                ChannelServices.RegisterChannel(icc, Type.GetType("Mono.Runtime") == null);

            }
        }

        /// <summary>
        /// Unregisters the channel and forgets it. When icc is already null this does nothing, so
        /// the catch blocks can call it without checking state first.
        /// </summary>
        public static void Terminate()
        {
            if (icc != null)
            {
                //チャンネルを解放
                ChannelServices.UnregisterChannel(icc);
                // Clearing the field is what lets a later Initialize register a fresh channel,
                // because Initialize only acts when icc is null.
                icc = null;
            }
        }

        /// <summary>
        /// Fetches the auto-save settings for one device from the daemon. With no channel, or after
        /// any exception, it returns a new settings object that carries only the given serial
        /// number. Callers therefore cannot tell a failure from settings that simply hold default
        /// values, and errors never reach them.
        /// </summary>
        public static CaracalAutoSaveSettingsData GetCaracalAutoSaveSettings(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    // Activator.GetObject only builds a transparent proxy for the daemon's
                    // well-known object; nothing is sent until a member is called. A missing
                    // daemon therefore surfaces as an exception from the following call, not here.
                    // The port name begins with Environment.UserName, so the client addresses the
                    // endpoint named after the account it runs under.
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    return searchServer.GetCaracalAutoSaveSettings(serialNumber);
                }
                else
                {
                    return new CaracalAutoSaveSettingsData { SerialNumber = serialNumber };
                }
            }
            catch
            {
                // The failure is swallowed: the channel is dropped and the same fallback as the
                // offline branch is returned.
                Terminate();
                return new CaracalAutoSaveSettingsData { SerialNumber = serialNumber };
            }
        }

        /// <summary>
        /// Sends the auto-save settings to the daemon. With no channel it does nothing. Any
        /// exception is swallowed after the channel is dropped, so the caller gets no sign that the
        /// settings were not stored.
        /// </summary>
        public static void SetCaracalAutoSaveSettings(string serialNumber, CaracalAutoSaveSettingsData data)
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    searchServer.SetCaracalAutoSaveSettings(serialNumber, data);
                }
            }
            catch
            {
                Terminate();
            }
        }


        /// <summary>
        /// Looks up one device by serial number in the daemon's current list. It returns null both
        /// when no channel exists and when no entry matches. Transport errors are raised as
        /// BriterelException.
        /// </summary>
        public static DeviceManagementData GetDeviceData(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    // デーモンからデバイスリストを取得
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    // The whole list is fetched on each call and scanned locally; nothing is
                    // cached between calls. A null list from the server makes the loop throw
                    // NullReferenceException, which the catch turns into IpcRequestFailed.
                    List<DeviceManagementData> deviceList = searchServer.ListDevices();

                    //シリアル番号が一致するデバイスを検索
                    foreach (DeviceManagementData deviceData in deviceList)
                    {
                        // String == compares ordinally and case-sensitively, and the loop returns
                        // the first match. With duplicate serial numbers the earliest entry in the
                        // daemon's order wins. Example: searching for "A1" against entries "a1"
                        // then "A1" returns the second entry.
                        if (deviceData.SerialNumber == serialNumber)
                        {
                            return deviceData;
                        }
                    }

                    return null;
                }

                return null;

            }
            catch (Exception e)
            {
                // This is the error rule shared by the rethrowing methods. The channel is dropped
                // first. A BriterelException then passes through unchanged, because a bare throw
                // keeps its stack. Any other exception, such as a RemotingException from an
                // unreachable daemon, is wrapped as IpcRequestFailed with an empty message and the
                // original as InnerException.
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }

        }

        /// <summary>
        /// Returns the daemon's device list exactly as received. A new empty list stands for "no
        /// channel". Failures are raised as BriterelException rather than hidden, unlike
        /// GetUdpBroadcastResult, which returns an empty list on failure too.
        /// </summary>
        public static List<DeviceManagementData> ListDevices()
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    // デーモンからデバイスリストを取得
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    return searchServer.ListDevices();
                }

                // This list is a fresh instance on every offline call, so callers may modify it
                // without affecting later results.
                return new List<DeviceManagementData>();
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Asks the daemon to reload its device list and returns nothing. With no channel it does
        /// nothing. Errors follow the same wrapping rule as GetDeviceData.
        /// </summary>
        public static void ReloadDeviceList()
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    searchServer.ReloadDeviceList();
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Set on every DeviceListChanged call made while a channel exists. The offline branch uses
        /// it to report a single change once the channel is gone, and then clears it.
        /// </summary>
        static bool deviceListChanged = false;

        /// <summary>
        /// Polls the daemon for whether its device list changed. Trace: a call with the channel up
        /// sets the flag and returns the daemon's answer. If Terminate later clears icc and the
        /// daemon is no longer running, the next call returns true once and clears the flag; calls
        /// after that return false. A remote call that throws also clears the flag but returns
        /// true, so losing the daemon reads as a change, never as an error.
        /// </summary>
        public static bool DeviceListChanged()
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    // The flag is set before the remote call. If that call throws, the catch
                    // resets it, so only a call that returns normally leaves it set.
                    deviceListChanged = true;

                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    return searchServer.DeviceListChanged();
                }
                else
                {
                    // This one-shot true lets a polling caller notice that the channel went away
                    // after a successful call, without repeating the signal on every later poll.
                    if (deviceListChanged)
                    {
                        deviceListChanged = false;
                        return true;
                    }
                    return false;
                }
            }
            catch
            {
                Terminate();
                // Clears the flag so the following offline poll does not report the same loss a
                // second time.
                deviceListChanged = false;
                return true;
            }
        }

        /// <summary>
        /// Sends an access-pass check for one device and returns the CC04 response. It returns null
        /// when no channel exists, when the popup reports cancellation, or when the result is of
        /// another type, because the as cast yields null. Errors become IpcRequestFailed unless
        /// they already are a BriterelException.
        /// </summary>
        public static CC04AuthAccessPassResponseTelegram AuthAccessPass(string serialNumber, string accessPass)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    // The array order must match the indexes AuthAccessPass_DoWork reads: the
                    // serial number in slot 0, the pass in slot 1.
                    return SendRequestInBackground(new object[] { serialNumber, accessPass },
                        new DoWorkEventHandler(AuthAccessPass_DoWork))
                        as CC04AuthAccessPassResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Runs either inline on a background caller's thread or on the popup's worker thread, so
        /// it builds its own proxy instead of sharing one. It does not read icc and depends on
        /// Initialize having registered the channel beforehand. Whatever it stores in e.Result
        /// becomes the telegram SendRequestInBackground returns. Its exceptions reach the public
        /// method directly on the inline path, or through the popup's Error otherwise.
        /// </summary>
        static void AuthAccessPass_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            // If a slot holds something other than a string, as yields null instead of throwing. A
            // wrongly ordered array therefore sends null to the daemon rather than failing here.
            string serialNumber = args[0] as string;
            string accessPass = args[1] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.AuthAccessPass(serialNumber, accessPass);
        }

        /// <summary>
        /// Requests a new access pass for one device and returns the CC06 response. The offline,
        /// cancellation and error rules are the same as in AuthAccessPass.
        /// </summary>
        public static CC06ChangeAccessPassResponseTelegram ChangeAccessPass(string serialNumber, string newAccessPass)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    // Slot 0 is the serial number and slot 1 the new pass, matching the reads in
                    // ChangeAccessPass_DoWork.
                    return SendRequestInBackground(new object[] { serialNumber, newAccessPass },
                        new DoWorkEventHandler(ChangeAccessPass_DoWork))
                        as CC06ChangeAccessPassResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Has the same shape as AuthAccessPass_DoWork; only the remote method and the meaning of
        /// slot 1 differ.
        /// </summary>
        static void ChangeAccessPass_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;
            string newAccessPass = args[1] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.ChangeAccessPass(serialNumber, newAccessPass);
        }

        /// <summary>
        /// Sends a new device clock value and returns the CC08 response. The DateTime is boxed into
        /// the object array and unboxed again by the handler. The offline, cancellation and error
        /// rules are the same as in AuthAccessPass.
        /// </summary>
        public static CC08ChangeSystemTimeResponseTelegram ChangeSystemTime(string serialNumber, DateTime newDateTime)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber, newDateTime },
                        new DoWorkEventHandler(ChangeSystemTime_DoWork))
                        as CC08ChangeSystemTimeResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void ChangeSystemTime_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;
            // Unlike the string slots, this is an unboxing cast. A null or non-DateTime value in
            // slot 1 throws here, and on both execution paths the exception reaches the caller as
            // IpcRequestFailed.
            DateTime newDateTime = (DateTime)args[1];

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.ChangeSystemTime(serialNumber, newDateTime);
        }

        /// <summary>
        /// Reads the device settings. The answer is typed as the CC10 settings response, the same
        /// type that ChangeDeviceName, ChangeDataSaveCount and ChangeFeedCounter return, so callers
        /// can handle all four results alike.
        /// </summary>
        public static CC10ChangeDeviceSettingsResponseTelegram GetDeviceSettings(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber },
                        new DoWorkEventHandler(GetDeviceSettings_DoWork))
                        as CC10ChangeDeviceSettingsResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Reads only slot 0, so the caller's one-element array is enough.
        /// </summary>
        static void GetDeviceSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.GetDeviceSettings(serialNumber);
        }

        /// <summary>
        /// Sends a new device name and returns the CC10 response. The name string is forwarded
        /// without any check on this side.
        /// </summary>
        public static CC10ChangeDeviceSettingsResponseTelegram ChangeDeviceName(string serialNumber, string deviceName)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber, deviceName },
                        new DoWorkEventHandler(ChangeDeviceName_DoWork))
                        as CC10ChangeDeviceSettingsResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Slot 0 is the serial number and slot 1 the new name. Both are read with as, so a
        /// mismatch becomes null rather than an exception.
        /// </summary>
        static void ChangeDeviceName_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;
            string deviceName = args[1] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.ChangeDeviceName(serialNumber, deviceName);
        }

        /// <summary>
        /// Sends a new data-save count and returns the CC10 response. The int is boxed into the
        /// array and checked for range nowhere on this side.
        /// </summary>
        public static CC10ChangeDeviceSettingsResponseTelegram ChangeDataSaveCount(string serialNumber, int dataSaveCount)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber, dataSaveCount },
                        new DoWorkEventHandler(ChangeDataSaveCount_DoWork))
                        as CC10ChangeDeviceSettingsResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void ChangeDataSaveCount_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;
            // An unboxing cast: slot 1 must hold a boxed int. A long or short boxed there would
            // throw InvalidCastException even though it holds a number.
            int dataSaveCount = (int)args[1];

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.ChangeDataSaveCount(serialNumber, dataSaveCount);
        }

        /// <summary>
        /// Its int argument, named dataSaveCount here, is sent as the second argument of the
        /// daemon's ChangeFeedCounter. The handler reads it from slot 1 just as ChangeDataSaveCount
        /// does.
        /// </summary>
        public static CC10ChangeDeviceSettingsResponseTelegram ChangeFeedCounter(string serialNumber, int dataSaveCount)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber, dataSaveCount },
                        new DoWorkEventHandler(ChangeFeedCounter_DoWork))
                        as CC10ChangeDeviceSettingsResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Has the same unpacking as ChangeDataSaveCount_DoWork; only the remote method differs.
        /// </summary>
        static void ChangeFeedCounter_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;
            int dataSaveCount = (int)args[1];

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.ChangeFeedCounter(serialNumber, dataSaveCount);
        }


        /// <summary>
        /// Reads the network settings of one device and returns the CC12 response.
        /// EnableNetworkSettings and DisableNetworkSettings return the same type.
        /// </summary>
        public static CC12ChangeNetworkSettingsResponseTelegram GetNetworkSettings(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber },
                        new DoWorkEventHandler(GetNetworkSettings_DoWork))
                        as CC12ChangeNetworkSettingsResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void GetNetworkSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.GetNetworkSettings(serialNumber);
        }

        /// <summary>
        /// Sends the port and the three address strings unchanged. None of them is parsed or
        /// validated here, so any format check can only happen inside the daemon.
        /// </summary>
        public static CC12ChangeNetworkSettingsResponseTelegram EnableNetworkSettings(string serialNumber, int tcpPortNumber, string address, string subnetMask, string defaultGateway)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    // Slot order is serial number, port, address, subnet mask, gateway.
                    // EnableNetworkSettings_DoWork reads them back by these indexes, and the port
                    // must stay a boxed int for its unboxing cast.
                    return SendRequestInBackground(new object[] { serialNumber, tcpPortNumber, address, subnetMask, defaultGateway },
                        new DoWorkEventHandler(EnableNetworkSettings_DoWork))
                        as CC12ChangeNetworkSettingsResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Any shift in the array layout breaks this handler. A string landing in slot 1 makes the
        /// int cast throw, while the as reads of the other slots silently yield null.
        /// </summary>
        static void EnableNetworkSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;
            int tcpPortNumber = (int)args[1];
            string address = args[2] as string;
            string subnetMask = args[3] as string;
            string defaultGateway = args[4] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.EnableNetworkSettings(serialNumber, tcpPortNumber, address, subnetMask, defaultGateway);
        }


        /// <summary>
        /// Sends only the serial number and returns the CC12 response. The offline, cancellation
        /// and error rules are the same as in the other telegram requests.
        /// </summary>
        public static CC12ChangeNetworkSettingsResponseTelegram DisableNetworkSettings(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber },
                        new DoWorkEventHandler(DisableNetworkSettings_DoWork))
                        as CC12ChangeNetworkSettingsResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }


        static void DisableNetworkSettings_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.DisableNetworkSettings(serialNumber);
        }

        /// <summary>
        /// Fetches the device status and returns the CC14 response, or null when offline or
        /// cancelled.
        /// </summary>
        public static CC14GetStatusResponseTelegram GetStatus(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber },
                        new DoWorkEventHandler(GetStatus_DoWork))
                        as CC14GetStatusResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void GetStatus_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.GetStatus(serialNumber);
        }

        /// <summary>
        /// Fetches the device error log and returns the CC16 response, or null when offline or
        /// cancelled.
        /// </summary>
        public static CC16GetErrorLogResponseTelegram GetErrorLog(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber },
                        new DoWorkEventHandler(GetErrorLog_DoWork))
                        as CC16GetErrorLogResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void GetErrorLog_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.GetErrorLog(serialNumber);
        }

        /// <summary>
        /// Unlike the telegram requests, this calls the daemon directly on the caller's thread,
        /// with no popup, and returns nothing. getMethod is forwarded as is. With no channel it
        /// does nothing, and failures are rethrown by the GetDeviceData rule.
        /// </summary>
        public static void GetNameCardImage(string serialNumber, int getMethod)
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    searchServer.GetNameCardImage(serialNumber, getMethod);
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Asks the daemon to initialize one device and returns the CC25 response, running behind
        /// the popup on foreground threads.
        /// </summary>
        public static CC25InitializeDeviceResponseTelegram InitializeDevice(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber },
                        new DoWorkEventHandler(InitializeDevice_DoWork))
                        as CC25InitializeDeviceResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void InitializeDevice_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.InitializeDevice(serialNumber);
        }

        /// <summary>
        /// Follows the same flow as InitializeDevice but calls the daemon's ForceInitialize. Both
        /// return a CC25 response, so callers can check either result the same way.
        /// </summary>
        public static CC25InitializeDeviceResponseTelegram ForceInitialize(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber },
                        new DoWorkEventHandler(ForceInitialize_DoWork))
                        as CC25InitializeDeviceResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void ForceInitialize_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.ForceInitialize(serialNumber);
        }

        /// <summary>
        /// Starts a firmware update on one device and returns the CC27 response. Sending the file
        /// is a separate request through SendFirmwareFile.
        /// </summary>
        public static CC27StartFirmwareUpdateResponseTelegram StartFirmwareUpdate(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber },
                        new DoWorkEventHandler(StartFirmwareUpdate_DoWork))
                        as CC27StartFirmwareUpdateResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void StartFirmwareUpdate_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.StartFirmwareUpdate(serialNumber);
        }

        /// <summary>
        /// Passes only the fileName string to the daemon; this side never opens or reads the file.
        /// It returns the CC29 response, or null when offline or cancelled.
        /// </summary>
        public static CC29SendFirmwareFileResponseTelegram SendFirmwareFile(string serialNumber, string fileName)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    return SendRequestInBackground(new object[] { serialNumber, fileName },
                        new DoWorkEventHandler(SendFirmwareFile_DoWork))
                        as CC29SendFirmwareFileResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        static void SendFirmwareFile_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string serialNumber = args[0] as string;
            string fileName = args[1] as string;

            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");

            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.SendFirmwareFile(serialNumber, fileName);
        }

        /// <summary>
        /// Asks the daemon to shut down and swallows any failure. It then blocks the calling thread
        /// for one second on every path, including when no channel existed or the call threw.
        /// </summary>
        public static void TerminateDaemonProgram()
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    // If this remote call throws, the catch below only drops the channel; the
                    // caller is never told.
                    searchServer.TerminateDaemonProgram();
                }
            }
            catch
            {
                Terminate();
            }
            // Because this pause sits outside the try, it runs after both success and failure.
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Runs a _DoWork handler and returns its e.Result as a telegram, choosing the path by
        /// thread kind. A background thread runs the handler inline; a foreground thread shows a
        /// modal popup. It returns null on cancellation. Errors on the popup path are rethrown as
        /// BriterelException or wrapped in a plain Exception, which the public caller then wraps as
        /// IpcRequestFailed.
        /// </summary>
        static BaseCaracalTelegram SendRequestInBackground(object[] args, DoWorkEventHandler eventHandler)
        {
            // 裏から呼ばれた場合は画面を立ち上げてはいけない
            if (Thread.CurrentThread.IsBackground == true)
            {
                // BackgroundWorker生成
                using (BackgroundWorker worker = new BackgroundWorker())
                {
                    //割合を通知で取ってくるときは必要。というかどっちかは記述しなければ分からない。
                    worker.WorkerReportsProgress = true;


                    //キャンセルを取るなら必要
                    worker.WorkerSupportsCancellation = true;

                    // 引数構文作成
                    DoWorkEventArgs doWorkEventArgs = new DoWorkEventArgs(args);

                    // イベント発生
                    eventHandler(worker, doWorkEventArgs);

                    // キャンセルされた場合
                    if (doWorkEventArgs.Cancel == true)
                    {
                        // None of the _DoWork handlers in this class set Cancel, so on this path
                        // null comes only from a handler that does. The BackgroundWorker above is
                        // never started; it only serves as the sender argument. The handler
                        // therefore runs synchronously on this thread, and any exception it throws
                        // has already propagated to the public caller.
                        return null;
                    }

                    // The result is cast to the common base here and to the concrete response type
                    // by the caller. A mismatch at either step yields null rather than an
                    // exception.
                    return doWorkEventArgs.Result as BaseCaracalTelegram;
                }
            }
            else
            {
                // Foreground path: ShowDialog runs a modal message loop on this thread while the
                // request is in progress, and it returns only when the popup closes.
                using (ProgressPopup progPopup = new ProgressPopup())
                {
                    // None of the handlers here report progress, so an indeterminate marquee is
                    // shown instead of a percentage.
                    progPopup.ProgressBarStyle = ProgressBarStyle.Marquee;
                    // The summary text is fixed for every request type, and the detail line is
                    // cleared, so the popup does not say which command is running.
                    progPopup.SummaryMessage = "DNX100と通信中．．．";
                    progPopup.DetailMessage = "";

                    // Mirrors the DoWorkEventArgs built on the inline path; the handler expects
                    // this same array layout either way.
                    progPopup.Argument = args;

                    // The handler is attached to this popup's own worker, and the using block
                    // disposes the popup afterwards. A new popup is created per call, so handlers
                    // do not pile up across requests.
                    progPopup.BackgroundWorker.DoWork += eventHandler;

                    // キャンセルは無し
                    progPopup.cancelButton.Enabled = false;

                    // ポップアップ起動
                    progPopup.ShowDialog();


                    // The cancel button is disabled, so the user is not offered cancellation. If
                    // the popup still reports one, null is returned, as on the offline branch.
                    if (progPopup.Cancelled == true)
                    {
                        return null;
                    }

                    // A BriterelException from the handler is rethrown as is; anything else is
                    // wrapped in a plain Exception with an empty message. Trace: a
                    // RemotingException from the daemon becomes Exception("", RemotingException).
                    // The public method's catch then wraps that as BriterelException
                    // IpcRequestFailed, so the original sits two InnerException levels down.
                    if (progPopup.Error != null)
                    {
                        if (progPopup.Error is BriterelException)
                        {
                            throw progPopup.Error;
                        }
                        throw new Exception("", progPopup.Error);
                    }

                    // Reached only when the popup reports neither cancellation nor an error.
                    return progPopup.Result as BaseCaracalTelegram;

                }
            }
        }

        /// <summary>
        /// Asks the daemon to send a device search broadcast and returns nothing. With no channel
        /// it does nothing. Failures are swallowed after the channel is dropped.
        /// </summary>
        public static void BroadcastSearchRequest()
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    searchServer.BroadcastSearchRequest();
                }
            }
            catch
            {
                Terminate();
            }
        }

        /// <summary>
        /// Returns the broadcast results the daemon holds. It returns a new empty list both when
        /// there is no channel and on any failure, so an empty list cannot distinguish "no devices
        /// answered" from "daemon unreachable".
        /// </summary>
        public static List<DeviceManagementData> GetUdpBroadcastResult()
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    return searchServer.GetUdpBroadcastResult();
                }
                else
                {
                    return new List<DeviceManagementData>();
                }
            }
            catch
            {
                Terminate();
                return new List<DeviceManagementData>();
            }
        }

        /// <summary>
        /// Asks the daemon to connect to a device by address and port, with keepConnection
        /// forwarded unchanged, and returns the CC02 response. No serial number is involved, since
        /// the device is addressed directly.
        /// </summary>
        public static CC02ConnectResponseTelegram ConnectDeviceManually(string ipAddress, int portNumber, bool keepConnection)
        {
            try
            {
                Initialize();

                if (icc != null)
                {

                    // Slot 0 is the address string, slot 1 the boxed port and slot 2 the boxed
                    // flag, matching the reads in ConnectDeviceManually_DoWork.
                    return SendRequestInBackground(new object[] { ipAddress, portNumber, keepConnection },
                        new DoWorkEventHandler(ConnectDeviceManually_DoWork))
                        as CC02ConnectResponseTelegram;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
        }

        /// <summary>
        /// Port and keepConnection are unboxed with casts, so a null or wrongly typed value in slot
        /// 1 or 2 throws. The address uses as and would arrive at the daemon as null instead.
        /// </summary>
        static void ConnectDeviceManually_DoWork(object sender, DoWorkEventArgs e)
        {
            // 引数を展開して変数に入れる
            object[] args = e.Argument as object[];
            string ipAddress = args[0] as string;
            int portNumber = (int)args[1];
            bool keepConnection = (bool)args[2];


            // サーバーのオブジェクトを取得
            BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                typeof(BriterelIpcServer), "ipc://"
                + Environment.UserName + ".lansano.briterel.daemon/service");


            // SleepServerで重い処理を呼び出すとFormが応答しなくなってしまうので
            // BackgroundWorkerで別スレッドでやる
            e.Result = searchServer.ConnectDeviceManually(ipAddress,portNumber,keepConnection);
        }

        /// <summary>
        /// Runs on the caller's thread without the popup. It then pauses for one second after a
        /// success or when no channel exists. An exception skips the pause, because the throw
        /// leaves the method before it.
        /// </summary>
        public static void DeviceDisconnectRequest(string serialNumber)
        {
            try
            {
                Initialize();

                if (icc != null)
                {
                    BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                        typeof(BriterelIpcServer), "ipc://"
                        + Environment.UserName + ".lansano.briterel.daemon/service");

                    searchServer.DeviceDisconnectRequest(serialNumber);
                }
            }
            catch (Exception e)
            {
                Terminate();
                if (e is BriterelException)
                {
                    throw;
                }
                else
                {
                    throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                }
            }
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Every get and set is a separate remote round trip, with no local caching. With no
        /// channel the getter reports true and the setter drops the value, so a value set while
        /// offline is not kept anywhere.
        /// </summary>
        public static bool BlankImageJudgeEnabled
        {
            get
            {
                try
                {
                    Initialize();

                    if (icc != null)
                    {
                        BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                            typeof(BriterelIpcServer), "ipc://"
                            + Environment.UserName + ".lansano.briterel.daemon/service");

                        return searchServer.BlankImageJudgeEnabled;
                    }
                    // The offline default is true, not the last value written.
                    return true;
                }
                catch (Exception e)
                {
                    Terminate();
                    if (e is BriterelException)
                    {
                        throw;
                    }
                    else
                    {
                        throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                    }
                }
            }
            set
            {
                try
                {
                    Initialize();

                    if (icc != null)
                    {
                        BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                            typeof(BriterelIpcServer), "ipc://"
                            + Environment.UserName + ".lansano.briterel.daemon/service");

                        searchServer.BlankImageJudgeEnabled = value;
                    }
                }
                catch (Exception e)
                {
                    Terminate();
                    if (e is BriterelException)
                    {
                        throw;
                    }
                    else
                    {
                        throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as BlankImageJudgeEnabled: true when read offline, silently
        /// ignored when written offline, and IpcRequestFailed on transport errors unless the error
        /// already is a BriterelException.
        /// </summary>
        public static bool SlopeImageAdjustEnabled
        {
            get
            {
                try
                {
                    Initialize();

                    if (icc != null)
                    {
                        BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                            typeof(BriterelIpcServer), "ipc://"
                            + Environment.UserName + ".lansano.briterel.daemon/service");

                        return searchServer.SlopeImageAdjustEnabled;
                    }
                    return true;
                }
                catch (Exception e)
                {
                    Terminate();
                    if (e is BriterelException)
                    {
                        throw;
                    }
                    else
                    {
                        throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                    }
                }
            }
            set
            {
                try
                {
                    Initialize();

                    if (icc != null)
                    {
                        BriterelIpcServer searchServer = (BriterelIpcServer)Activator.GetObject(
                            typeof(BriterelIpcServer), "ipc://"
                            + Environment.UserName + ".lansano.briterel.daemon/service");

                        searchServer.SlopeImageAdjustEnabled = value;
                    }
                }
                catch (Exception e)
                {
                    Terminate();
                    if (e is BriterelException)
                    {
                        throw;
                    }
                    else
                    {
                        throw new BriterelException(BriterelErrorCode.IpcRequestFailed, "", e);
                    }
                }
            }
        }

    }
}
