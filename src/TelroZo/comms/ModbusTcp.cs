/*
 * Keeps one shared ModbusMasterTCP instance in a static field and wraps it with static methods to
 * connect, disconnect, read one input register and write one register. Whether a connection exists
 * is decided only by whether that field is non-null: Connect replaces any existing instance,
 * Disconnect clears it, and the read and write methods do nothing but return false while it is
 * null. Exceptions from the library are caught inside each method and surface only as a false
 * return value, so callers must check the result.
 */
using System;

using Anywire.Framework.ModbusTCP;

namespace TelroZo.comms
{
    /// <summary>
    /// Modbus通信制御クラス.
    /// </summary>
    public static class ModbusTcp
    {
        /// <summary>
        /// Modbusクラスのインスタンス変数
        /// </summary>
        static ModbusMasterTCP _modbusMasterTcp = null;
        
        /// <summary>
        /// Modbus通信開始.
        /// </summary>
        ///  <param name="strIpaddr">IPアドレス指定.</param>
        ///  <param name="iPortNo">ポート番号指定.</param>
        public static bool Connect(string strIpaddr, int iPortNo)
        {
            bool bRet = false;

            try
            {
                // An existing connection is closed first, so each call leaves at most one live
                // instance in the field.
                if (IsConnected())
                {
                    Disconnect();
                }

                _modbusMasterTcp = new ModbusMasterTCP(strIpaddr, iPortNo);       
                
                _modbusMasterTcp.Connect();

                // 接続OK
                bRet = true;

                Log.Write("Modbus通信", "Connect---------------------");
            }
            catch(Exception)
            {
                // Clearing the field after a failed connect makes IsConnected report false, so
                // later reads and writes skip the device.
                _modbusMasterTcp = null;
            }

            return bRet;
        }

        /// <summary>
        /// Modbus通信終了.
        /// </summary>
        public static bool Disconnect()
        {
            bool bRet = false;

            try
            {
                if (IsConnected())
                {
                    _modbusMasterTcp.Disconnect();
                    // The field is nulled only after the library call returns; if Disconnect
                    // throws, the instance stays and the method returns false.
                    _modbusMasterTcp = null;
                    Log.Write("Modbus通信", "Disconnect------------------");
                }
                // 切断OK
                bRet = true;
             }
            catch
            {
            }

            // Returns true when nothing was connected, so false means only that closing an open
            // connection threw.
            return bRet;
        }

        /// <summary>
        /// Modbusワンワード読出し.
        /// </summary>
        /// <param name="ushReadaddr">読み出しアドレス指定.</param>
        /// <param name="ushReaddata">読み出し結果格納先.</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool Read1word(ushort ushReadaddr, ref ushort ushReaddata)
        {
            ushort[] pushModbusData = null;
            bool bRet = false;

            try
            {
                // The output is zeroed before anything else, so every failure path leaves 0 in it.
                ushReaddata = 0;

                // 接続チェック
                if (IsConnected())
                {
                    // Modbus読み込み
                    pushModbusData = _modbusMasterTcp.ReadInputRegisters(0, ushReadaddr, 1);

                    if (pushModbusData != null)
                    {
                        ushReaddata = pushModbusData[0];
                        bRet = true;
                    }

                    // The address is logged minus 32 in two digits and the value as four hex
                    // digits, e.g. address 40 with value 255 logs "[adr:08] 00ff". The subtraction
                    // is done as int, so an address below 32 logs as negative. A null result is
                    // still logged, showing 0000.
                    Log.Write("Modbus通信", "Read [adr:" + (ushReadaddr - 32).ToString("d2") + "] " + ushReaddata.ToString("x4"));
                }
            }
            catch
            {
                pushModbusData = null;
            }

            return bRet;
        }

        /// <summary>
        /// Modbusワンワード読出し(LOGなし)
        /// </summary>
        /// <param name="ushReadaddr">読み出しアドレス指定.</param>
        /// <param name="ushReaddata">読み出し結果格納先.</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool Read1word_NoLog(ushort ushReadaddr, ref ushort ushReaddata)
        {
            ushort[] pushModbusData = null;
            bool bRet = false;

            try
            {
                // Same steps as Read1word but without the log line, for callers that poll often.
                ushReaddata = 0;

                // 接続チェック
                if (IsConnected())
                {
                    // Modbus読み込み
                    pushModbusData = _modbusMasterTcp.ReadInputRegisters(0, ushReadaddr, 1);

                    if (pushModbusData != null)
                    {
                        ushReaddata = pushModbusData[0];
                        bRet = true;
                    }
                }
            }
            catch
            {
                pushModbusData = null;
            }

            return bRet;
        }
        /// <summary>
        /// Modbusワンワード書込み.
        /// </summary>
        /// <param name="ushWriteaddr">書き込みアドレス指定.</param>
        /// <param name="ushWritedata">書き込みデータ.</param>
        /// <param name="strMessage">メッセージ.</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool Write1word(ushort ushWriteaddr, ushort ushWritedata, String strMessage)
        {
            bool bRet = false;

            try
            {
                // 接続チェック
                if (IsConnected())
                {
                    // Modbus書き込み
                    _modbusMasterTcp.WriteSingleRegister(0, ushWriteaddr, ushWritedata);
                	
                    // Success means only that WriteSingleRegister returned without throwing.
                    bRet = true;

                    // The log shows the address minus 1056, e.g. address 1060 logs "[adr:04]",
                    // after the caller's message prefix.
                    Log.Write("Modbus通信", strMessage + "Write[adr:" + (ushWriteaddr - 1056).ToString("d2") + "] " + ushWritedata.ToString("x4"));
                }
            }
            catch
            {
            }

            return bRet;
        }

        /// <summary>
        /// Modbus通信状態取得.
        /// </summary>
        /// <returns>true:正常、false:異常</returns>
        public static bool IsConnected()
        {
            bool bRet = false;

            // Only the field is checked; no traffic is sent, so a dropped link still counts as
            // connected until a call throws.
            if (_modbusMasterTcp != null)
            {
                bRet = true;
            }

            return bRet;
        }
    }
}
