/*
 * Keeps the process-wide record of connected caracal devices, keyed by serial number, and is fed
 * by the search threads started in Initialize. OnConnected saves or updates the device in the
 * system database and sets default image margins the first time a serial is seen. It then settles
 * duplicates so one connection per serial remains, records the interface and tells DeviceManager.
 * OnDisconnected and OnErrorStateChanged drop or replace that serial's entries, and all three
 * collections change only inside lock(this). Each handler refreshes DummyForm's status after the
 * lock is released.
 */
using System;
using System.Collections.Generic;
using LansaNo.Briterel.Common.Util;
using LansaNo.Briterel.Common.Entity.Caracal;
using LansaNo.Briterel.Common.Model.Daemon;
using LansaNo.Briterel.Common.Model;
using LansaNo.Briterel.Common.Model.Setteings;
using LansaNo.Briterel.Common.Forms.Daemon;
using LansaNo.Briterel.Common.Entity.Briterel;
using LansaNo.Briterel.Common.Model.Settings;
using System.Windows.Forms;

namespace LansaNo.Briterel.Common.Controller.Daemon
{
    public class CaracalDeviceMonitor
    {
        #region メンバ変数(シングルトンオブジェクト)
        /// <summary>
        /// Created eagerly when the type is first used, so every caller shares this one instance
        /// through Instance.
        /// </summary>
        private static CaracalDeviceMonitor instance = new CaracalDeviceMonitor();
        #endregion

        #region プロパティ
        public static CaracalDeviceMonitor Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion

        #region メンバ変数(その他)
        /// <summary>
        /// Current live interface per serial number, with at most one entry per serial. When a
        /// device shows up over both USB and TCP, the TCP link is the one kept.
        /// </summary>
        private Dictionary<string,BaseCaracalIF> connectedCaracalMap = new Dictionary<string, BaseCaracalIF>();
        /// <summary>
        /// Management record built in OnConnected for each serial in connectedCaracalMap.
        /// OnDisconnected uses it to tell DeviceManager which device left.
        /// </summary>
        private Dictionary<string, DeviceManagementData> deviceManagementMap = new Dictionary<string, DeviceManagementData>();
        /// <summary>
        /// Errors of all connected devices in one list, each tagged with its serial. Entries for a
        /// serial are removed or replaced as a group.
        /// </summary>
        private List<CaracalErrorData> storedErrorList = new List<CaracalErrorData>();
        #endregion

        #region 初期化
        /// <summary>
        /// Starts both search threads that feed this monitor; Terminate stops them in the same
        /// order.
        /// </summary>
        public void Initialize()
        {
            CaracalUdpSearchThread.Instance.Start();
            CaracalUsbSearchThread.Instance.Start();
        }

        public void Terminate()
        {
            CaracalUdpSearchThread.Instance.Stop();
            CaracalUsbSearchThread.Instance.Stop();
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 指定されたシリアル番号のカラカルが接続済みかを返す
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns></returns>
        public bool IsConnected(string serialNumber)
        {
            // Read without the lock; the UDP search thread uses this to skip serials that are
            // already connected.
            return connectedCaracalMap.ContainsKey(serialNumber);
        }
        #endregion

        #region スレッドからの呼び出し
        /// <summary>
        /// 接続完了時処理
        /// </summary>
        /// <param name="caracalIf"></param>
        /// <returns></returns>
        public virtual void OnConnected(BaseCaracalIF caracalIf)
        {
            // The whole registration runs under the monitor lock, so two threads reporting the
            // same serial at once cannot interleave their duplicate checks.
            lock(this)
            {
                DeviceManagementData data = new DeviceManagementData();
                data.DeviceId = 3;
                data.SerialNumber = caracalIf.SerialNumber;
                // ToString(4) asks for all four version parts and throws if FwVersion defines
                // fewer.
                data.FirmwareVersion = caracalIf.FwVersion.ToString(4);
                if (caracalIf.IsUsb)
                {
                    // USB
                    data.IpAddress = "";
                }
                else
                {
                    // TCP
                    data.IpAddress = caracalIf.IpAddress;
                    // IPアドレスはｶﾗｶﾙから送られてきたものをデータベースにも保存する
                    data.StaticIp = caracalIf.IpAddress;
                    data.StaticPortNumber = caracalIf.TcpPort;
                }
                // With an empty serial, the database and image settings are skipped, but the
                // interface is still recorded below.
                if (data.SerialNumber != string.Empty && data.SerialNumber != null)
                {
                    SystemDatabaseModel model = SystemDatabaseModel.Instance;
                    DeviceManagementData temp = model.GetDeviceManagement(data.SerialNumber);
                    // Known device: only its name is updated in the database. The stored static
                    // address and port replace the ones just reported, so a configured address
                    // wins over what the device sends.
                    if (temp != null)
                    {
                        temp.DeviceName = caracalIf.DeviceName;
                        model.UpdateDeviceManagementData(temp);
                        data.DeviceName = caracalIf.DeviceName;
                        data.StaticIp = temp.StaticIp;
                        data.StaticPortNumber = temp.StaticPortNumber;
                    }
                    else
                    {
                        data.DeviceName = caracalIf.DeviceName;
                        // New device: for TCP, the reported address and port are inserted as its
                        // static values.
                        model.InsertDeviceManagementData(data);
                    }
                    // 初回のみ
                    if (false == CommonSettings.IsImagePositionInitialized(caracalIf.SerialNumber))
                    {
                        Padding front = new Padding();
                        Padding back = new Padding();

                        front.Left = 71;
                        front.Right = 71;
                        back.Left = 71;
                        back.Right = 71;

                        front.Top = 41;
                        front.Bottom = 77;
                        back.Top = 41;
                        back.Bottom = 77;

                        // Front shift is (position - 5) × 0.5 × 23.6, rounded. For example,
                        // FrontImagePosition 7 gives 23.6, which rounds to 24, so front becomes
                        // Top 0 and Bottom 77 + 24 = 101; position 5 leaves Bottom at 77.
                        int moveHeight = (int)Math.Round((caracalIf.FrontImagePosition - 5) * 0.5 * 23.6);
                        front.Top = 0;
                        front.Bottom += moveHeight;

                        // The back shift moves Top the other way: BackImagePosition 3 gives -23.6,
                        // which rounds to -24, so back.Top becomes 41 + 24 = 65 with Bottom 0.
                        moveHeight = (int)Math.Round((caracalIf.BackImagePosition - 5) * 0.5 * 23.6);
                        back.Top -= moveHeight;
                        back.Bottom = 0;

                        CommonSettings.SetFrontImagePosition(caracalIf.SerialNumber, front);
                        CommonSettings.SetBackImagePosition(caracalIf.SerialNumber, back);
                    }
                }

                // Duplicate serial: on the same transport the old link is closed and replaced;
                // between USB and TCP the TCP link is kept, whichever arrived first. The database
                // and image settings above are already written even when the new link is dropped.
                if (connectedCaracalMap.ContainsKey(caracalIf.SerialNumber))
                {
                    BaseCaracalIF existCaracalIf = connectedCaracalMap[caracalIf.SerialNumber];
                    if (existCaracalIf.IsUsb == caracalIf.IsUsb)
                    {
                        // USB-USB
                        // TCP-TCP
                        // 片方を切断
                        try
                        {
                            // Disconnect failures are only logged, so the new link is still
                            // registered.
                            existCaracalIf.Disconnect();
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("切断処理に失敗", ex);
                        }
                    }
                    else
                    {
                        // USB-TCP
                        // TCPを優先させる
                        if ((false == existCaracalIf.IsUsb) && caracalIf.IsUsb)
                        {
                            // USBから追加
                            try
                            {
                                caracalIf.Disconnect();
                            }
                            catch (Exception ex)
                            {
                                Logger.Error("切断処理に失敗", ex);
                            }
                            // Returning here skips the map update, the DeviceManager notice and
                            // the DummyForm refresh, so the existing TCP link stays registered.
                            return;
                        }
                        else
                        {
                            // TCPから追加
                            try
                            {
                                existCaracalIf.Disconnect();
                            }
                            catch (Exception ex)
                            {
                                Logger.Error("切断処理に失敗", ex);
                            }
                        }
                    }
                }

                // Store or overwrite, so after a duplicate exactly one interface per serial
                // remains.
                if (connectedCaracalMap.ContainsKey(caracalIf.SerialNumber))
                {
                    connectedCaracalMap[caracalIf.SerialNumber] = caracalIf;
                }
                else
                {
                    connectedCaracalMap.Add(caracalIf.SerialNumber, caracalIf);
                }
                if (deviceManagementMap.ContainsKey(caracalIf.SerialNumber))
                {
                    deviceManagementMap[caracalIf.SerialNumber] = data;
                }
                else
                {
                    deviceManagementMap.Add(caracalIf.SerialNumber, data);
                }
                // DeviceManager is notified inside the lock, after both maps hold the new data.
                DeviceManager.Instance.OnDeviceConnected(data);
            }

            // Status refresh runs after the lock is released.
            DummyForm.Instance.ChangeCaracalStatus();
        }

        /// <summary>
        /// 切断時処理
        /// </summary>
        /// <param name="caracalIf"></param>
        /// <returns></returns>
        public virtual void OnDisconnected(BaseCaracalIF caracalIf)
        {
            // Removes everything kept for the serial and skips entries that are missing. A second
            // call for the same serial finds nothing and notifies no one.
            lock (this)
            {
                DeviceManagementData data = null;
                if (deviceManagementMap.ContainsKey(caracalIf.SerialNumber))
                {
                    data = deviceManagementMap[caracalIf.SerialNumber];
                    deviceManagementMap.Remove(caracalIf.SerialNumber);
                }
                if (connectedCaracalMap.ContainsKey(caracalIf.SerialNumber))
                {
                    connectedCaracalMap.Remove(caracalIf.SerialNumber);
                }
                // Stepping i back after RemoveAt keeps the next element from being skipped, since
                // the list shifts left.
                for (int i = 0; i < storedErrorList.Count; i++)
                {
                    CaracalErrorData errorData = storedErrorList[i];
                    if (errorData.SerialNumber == caracalIf.SerialNumber)
                    {
                        storedErrorList.RemoveAt(i);
                        --i;
                        continue;
                    }
                }
                // DeviceManager only hears about devices that OnConnected recorded.
                if (null != data)
                {
                    DeviceManager.Instance.OnDeviceDisconnected(data);
                }
            }
            DummyForm.Instance.ChangeCaracalStatus();
        }

        public BaseCaracalIF GetCaracalIF(string serialNumber)
        {
            // Returns null for an unknown serial; read without the lock.
            if (connectedCaracalMap.ContainsKey(serialNumber))
            {
                return connectedCaracalMap[serialNumber];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 「警告アイコンで詳細ダイアログ」へ向けて
        public List<CaracalErrorData> ErrorList
        {
            get
            {
                // Returns the list itself, so changes made later under lock(this) by
                // OnErrorStateChanged and OnDisconnected show up in it.
                return storedErrorList;
            }
        }

        internal void OnErrorStateChanged(BaseCaracalIF caracalIF, List<CaracalErrorData> errorList)
        {
            lock (this)
            {
                // The device's previous errors are removed first, so errorList replaces them; an
                // empty errorList clears that device's errors.
                for (int i = 0; i < storedErrorList.Count; i++)
                {
                    CaracalErrorData errorData = storedErrorList[i];
                    if (errorData.SerialNumber == caracalIF.SerialNumber)
                    {
                        storedErrorList.RemoveAt(i);
                        --i;
                        continue;
                    }
                }
                foreach (CaracalErrorData errorData in errorList)
                {
                    // The passed objects themselves are stamped with the serial and transport,
                    // then kept in the shared list.
                    errorData.SerialNumber = caracalIF.SerialNumber;
                    if (caracalIF.IsUsb)
                    {
                        // USB
                        errorData.IpAddress = "";
                        errorData.IsUsb = true;
                    }
                    else
                    {
                        // TCP
                        errorData.IpAddress = caracalIF.IpAddress;
                        errorData.IsUsb = false;
                    }
                    storedErrorList.Add(errorData);
                }
            }
            DummyForm.Instance.ChangeCaracalStatus();
        }

        #endregion
    }
}
