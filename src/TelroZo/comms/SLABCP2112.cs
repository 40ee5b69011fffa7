/*
 * Runs a background worker thread that carries out one queued request at a time against a USB HID
 * device and reports each step through ThreadEvt. A caller connects with Connect, starts the
 * worker with Start, then queues work with ReadRequest, WriteRequest or WriteReadRequest; the
 * worker polls the shared misAccess flag and clears it once the request finishes, so another can
 * be queued. For each enabled array entry it writes a two-byte command, reads back a two-byte
 * reply and raises a per-item event, then raises a final RESULT_END or error event. RequestCancel
 * and RequestCancel2 set flags that the worker checks between items.
 */
using System.Windows.Forms;
using System.Threading;
using System;
using Anywire.Framework.ModbusTCP;

namespace TelroZo.comms
{
public class SLABCP2112HidThread {
	#region 定数定義

	static public readonly int RESULT_OK			=  0;
	static public readonly int RESULT_DISCONNECT 	= -2; //!< 切断

	/// <summary>
	/// Reported when the request type is not 0, 1 or 2, or when any exception ends the worker loop.
	/// </summary>
	static public readonly int RESULT_THREADERROR	= -4;
	static public readonly int RESULT_CANCEL		= -5;

	/// <summary>
	/// Result code of the closing event raised after every enabled item of a request completed
	/// without error.
	/// </summary>
	static public readonly int RESULT_END			= (100);

	#endregion
	#region メンバ変数

	private Thread mThread;
	private bool[]	mpisEnable;
	private ushort[] mpushCommand1;
	private ushort[] mpushCommand2;
	/// <summary>
	/// True from the moment a request is accepted until the worker has finished it; the request
	/// methods refuse new work while it is set.
	/// </summary>
	private bool misAccess;
	private int miType;
	/// <summary>
	/// Set by the cancel methods and cleared by the worker once acted on; while idle a set flag
	/// cancels the transfer and releases the device.
	/// </summary>
	private bool misCancel;
	/// <summary>
	/// When true, a running request checks for cancellation only at indices 0, 3, 6 and so on; it
	/// stays set until Connect or RequestCancel clears it.
	/// </summary>
	private bool misMonitor;

	/// <summary>
	/// Static, so SetWaitTime changes the delays for every instance; values are milliseconds passed
	/// to Thread.Sleep.
	/// </summary>
	static private int miWaitWriteRead = WAITWRITEREAD;
	static private int miWaitCommand = WAITCOMMAND;

	private const int WAITWRITEREAD = 10;
	private const int WAITCOMMAND = 1;

	/// <summary>
	/// Log labels indexed by miType; for type 2 the first table labels the write phase and the
	/// second the read phase.
	/// </summary>
	private static readonly string[] mstrType1 = new string[] { "[R]", "[W]", "[W]" };
	private static readonly string[] mstrType2 = new string[] { "[R]", "[W]", "[R]" };

	#endregion
	#region device control
	///
	/// スレッドの開始
	///
	public void Start() {
		// A second call does nothing while a thread reference is held; End clears it so Start can
		// create a new thread.
		if ( mThread == null ) {
			mThread = new Thread(new ThreadStart(ThreadProc));
			if ( mThread != null ) {
				mThread.Start();
			}
		}
	}
	
	///
	/// スレッドの停止
	///
	public void End() {
		if ( mThread != null ) {
			mThread.Abort();
			mThread = null;
		}
		//デバイスの解放
		SLABCP2112_Hid.Dispose();
	}
	
	///
	/// デバイスに接続する
	///
	/// \return 正常-Trueです、デバイスエラーはFalseを返します。\n
	///
	public bool Connect() {
		SLABCP2112_Hid.Connect();
		bool retCode = SLABCP2112_Hid.CheckError();
		// Clears any cancel or monitor state left over from an earlier session.
		misCancel	= false;
		misMonitor	= false;
		return retCode;
	}
	
	///
	/// デバイスに切断する
	///
	/// \return 正常-Trueです、デバイスエラーはFalseを返します。\n
	///
	public bool Disconnect() {
		SLABCP2112_Hid.Dispose();
		return SLABCP2112_Hid.CheckError();
	}
	
	///
	/// デバイスの接続状態を返す
	///
	/// \return デバイスの接続状態です。\n
	///
	public bool IsConnected() {
		return SLABCP2112_Hid.IsAlive();
	}
	
	///
	/// デバイスの接続エラーの文字列を返す
	///
	/// \return デバイスの接続エラーです。\n
	/// 			空白は正常です。
	///
	public string ErrorMessage() {
		return SLABCP2112_Hid.ErrorMessage();
	}
	#endregion
	#region device setup

	///
	/// SetWaitTime
	///
	public void SetWaitTime( int iReadWrite , int iCommand ) {
		miWaitWriteRead = iReadWrite;
		miWaitCommand	= iCommand;
	}
	#endregion
	#region 通信機能

	///
	///通常読み込み
	///
	public bool ReadRequest( bool[] isEnable , ushort[] pushCommand ) {
		bool		bret = false;

		// The request is accepted only when none is pending, and then false is returned without
		// storing anything. The arrays are kept by reference and walked by index, so isEnable must
		// be at least as long as pushCommand.
		if ( misAccess == false ) {
			mpisEnable = isEnable;
			mpushCommand1 = pushCommand;
			mpushCommand2 = null;
			miType = 0;
			misAccess = true;
			bret	= true;
		}
		return( bret );
	}
	
	///
	///通常書き込み
	///
	public bool WriteRequest( bool[] isEnable , ushort[] pushCommand ) {
		bool		bret = false;

		if ( misAccess == false ) {
			mpisEnable = isEnable;
			mpushCommand1 = pushCommand;
			mpushCommand2 = null;
			miType = 1;
			misAccess = true;
			bret	= true;
		}
		return( bret );
	}
	
	///
	///Write&Read
	///
	public bool WriteReadRequest( bool[] isEnable , ushort[] pushWrite , ushort[] pushRead ) {
		bool		bret = false;

		if ( misAccess == false ) {
			mpisEnable = isEnable;
			mpushCommand1 = pushWrite;
			mpushCommand2 = pushRead;
			// Type 2 also indexes pushRead by the same index, so it must be at least as long as
			// pushWrite.
			miType = 2;
			misAccess = true;
			bret	= true;
		}
		return( bret );
	}
	
	///
	///リクエストのキャンセル
	///
	public void RequestCancel() {
		misCancel	= true;
		misMonitor	= false;
	}
	/// <summary>
	/// Same as RequestCancel, but it also turns on monitor mode, so a running request notices the
	/// cancel only at every third index.
	/// </summary>
	public void RequestCancel2() {
		misCancel	= true;
		misMonitor	= true;
	}
	#endregion
					
	//-----------------------------------------
	// Thread
	//-----------------------------------------
	#region Thread

	private void ThreadProc() {
		ThreadEventArgs	e = new ThreadEventArgs();

		int	i;
		//要求種別(要求受付を解除すると次の要求で書き換わるので、解除前に控える)
		int	iType = 0;
		byte bHigh = 0;
		ushort	wRet = 0, wData;
		ushort	wRet2 = 0, wData2;

		byte[]	byBuf = new byte[ 64 ];

		int	iResult	= RESULT_OK;	

		string sDispShow = "";

		try {
			while( true ) {
				// While idle, a pending cancel is handled here so the device is released even when
				// no request is running.
				if( misAccess == false ) {
					if( misCancel ) {
						SLABCP2112_Hid.CancelTransfer();
						misCancel = false;
						//リセットで終了
						SLABCP2112_Hid.Dispose();
					}
					Thread.Sleep( WAITWRITEREAD );
					continue;
				}
				// The pending request is dropped with a RESULT_DISCONNECT event and the loop keeps
				// polling; the request methods can queue work again.
				if( SLABCP2112_Hid.IsAlive() == false ) {
					iType = miType;
					misAccess = false;
					e.iType = iType;
					e.iArrayNo = 0;
					e.iResult = RESULT_DISCONNECT;
					e.iWaitCount = 0;
					e.pushResponse1 = null;
					e.pushResponse2 = null;
					OnThreadEvt(e);
					//デバイスが見つからないときは終了
					Thread.Sleep( WAITWRITEREAD );
					continue;
				}
				
				iResult = RESULT_OK;	
				
				switch( miType ) {
				case 0:
				case 1://Write
				case 2://Write&Read

					for( i = 0 ; i < mpushCommand1.Length ; i++ ) {
						// Outside monitor mode every index checks for cancellation; in monitor
						// mode only indices divisible by 3 do, so a cancel can wait up to two more
						// items.
						if( misMonitor == false || (misMonitor && (i % 3 == 0) ) ) {
							if( misCancel ) {
								Log.Write("USB通信","コマンドキャンセル");
								misCancel = false;
								iResult = RESULT_CANCEL;
								//リセットで終了
								SLABCP2112_Hid.Dispose();
								// The cancel event always reports type 0 whatever the request type
								// was, and no closing event follows it.
								e.iType = 0;
								e.iArrayNo = i;
								e.iResult = iResult;
								e.iWaitCount = 0;
								e.pushResponse1 = null;
								e.pushResponse2 = null;
								OnThreadEvt(e);
								break;
							}
						}
						if( mpisEnable[ i ] ) {

							if( mpushCommand1[ i ] != 0 ) {
								sDispShow = "<要求送信" + mstrType1[ miType ] + ">Write ";

								// Bit 15 is masked off before the high byte is taken; for 0x8123
								// the high byte is 0x01 and the low byte 0x23.
								bHigh = (byte)((mpushCommand1[ i ] & 0x7fff) >> 8); 
								wData = mpushCommand1[ i ];
								SLABCP2112_Hid.Write( bHigh, (byte)wData, sDispShow );
								// A device error stops the loop, and the error event after the
								// loop reports RESULT_DISCONNECT with the failing index.
								if( !SLABCP2112_Hid.CheckError() ) {
									iResult = RESULT_DISCONNECT;
									break;
								}

								sDispShow = "<応答受信" + mstrType1[ miType ] + ">Read  ";

								// The first two bytes of the reply form a big-endian word; bytes
								// 0x12 and 0x34 give 0x1234. A zero command skips device access
								// and reports 0.
								SLABCP2112_Hid.Get( ref byBuf , sDispShow );
								if( !SLABCP2112_Hid.CheckError() ) {
									iResult = RESULT_DISCONNECT;
									break;
								}
								wRet = byBuf[ 0 ];
								wRet <<=8;
								wRet |= byBuf[ 1 ];
							} else {
								wRet = mpushCommand1[ i ];
							}
							if( miType == 2 ) {
								// The second command of a Write&Read pair is sent only after the
								// configured write-to-read delay.
								Thread.Sleep( miWaitWriteRead );
								//指令コード
								if( mpushCommand2[ i ] != 0 ) {
									sDispShow = "<要求送信"+mstrType2[ miType ] + ">Write ";

									bHigh = (byte)((mpushCommand2[ i ] & 0x7fff) >> 8); 
									wData2 = mpushCommand2[ i ];
									SLABCP2112_Hid.Write( bHigh, (byte)wData2, sDispShow );
									if( !SLABCP2112_Hid.CheckError() ) {
										iResult = RESULT_DISCONNECT;
										break;
									}

									sDispShow = "<応答受信"+mstrType2[ miType ] + ">Read  ";

									SLABCP2112_Hid.Get( ref byBuf , sDispShow );
									if( !SLABCP2112_Hid.CheckError() ) {
										iResult = RESULT_DISCONNECT;
										break;
									}
									wRet2 = byBuf[ 0 ];
									wRet2 <<=8;
									wRet2 |= byBuf[ 1 ];
								} else {
									wRet2 = mpushCommand2[ i ];
								}
							}

							//結果
							iResult = RESULT_OK;

							//送信イベント
							e.iType = miType;//0-R 1-W 2-W&R
							e.iArrayNo = i;
							e.iResult = iResult;
							e.iWaitCount = 0;
							// Both responses are masked to 15 bits before they are reported, so
							// 0x9234 becomes 0x1234.
							e.pushResponse1 = new ushort[ 1 ];
							e.pushResponse1[ 0 ] = (ushort)(wRet & 0x7fff);
							e.pushResponse2 = null;
							if( miType == 2 ) {
								e.pushResponse2 = new ushort[ 1 ];
								e.pushResponse2[ 0 ] = (ushort)(wRet2 & 0x7fff);
							}
							// The same ThreadEventArgs instance is reused for every event, so a
							// handler that keeps it will see its fields overwritten by later
							// events.
							OnThreadEvt( e );
							Thread.Sleep( miWaitCommand );
						}
					}
					iType = miType;
					// Clearing the flag before the closing event lets a handler queue the next
					// request from inside that event.
					misAccess = false;

					if( iResult == RESULT_DISCONNECT ) {
						Log.Write("USB通信","切断");
					}
					// After a cancel no closing event is raised. If no entry was enabled, iResult
					// stays RESULT_OK and RESULT_END is still raised.
					if( iResult != RESULT_CANCEL ) {
						if( iResult == RESULT_OK ) {
							//送信終了イベント
							e.iType = iType;//0-R 1-W 2-W&R
							e.iArrayNo = 0;
							e.iResult = RESULT_END;
							e.iWaitCount = 0;
							e.pushResponse1 = null;
							e.pushResponse2 = null;
							OnThreadEvt( e );
						} else {
							//送信中エラーイベント
							e.iType = iType;//0-R 1-W 2-W&R
							// i holds the index where the loop stopped, so the error event points
							// at the item that failed.
							e.iArrayNo = i;
							e.iResult = iResult;
							e.iWaitCount = 0;
							e.pushResponse1 = null;
							e.pushResponse2 = null;
							OnThreadEvt( e );
						}
					}
					break;

				default:
					//送信中エラーイベント
					iType = miType;
					misAccess = false;
					e.iType = iType;//0-R 1-W 2-W&R
					e.iArrayNo = 0;
					e.iResult = RESULT_THREADERROR;
					e.iWaitCount = 0;
					e.pushResponse1 = null;
					e.pushResponse2 = null;
					OnThreadEvt( e );
					break;
				}
				Thread.Sleep( WAITWRITEREAD );
			}
 		} catch( Exception ex ){
			// Exceptions with this one HResult end the thread without being logged; all other
			// exceptions are logged.
			if( unchecked((int)0x80131530) != ex.HResult ) {
				Log.ErrorWrite("USB通信",ex.Message);
			}

			//不正リソースイベント
			iType = miType;
			// After this the loop has ended and the worker thread exits, yet mThread stays set, so
			// Start cannot run a new worker until End is called.
			misAccess = false;
			e.iType = iType;//0-R 1-W 2-W&R
			e.iArrayNo = 0;
			e.iResult = RESULT_THREADERROR;
			e.iWaitCount = 0;
			e.pushResponse1 = null;
			e.pushResponse2 = null;
			OnThreadEvt( e );
		}
	}
	
	#endregion

	/// ThreadEvtへのデリゲード
	/// 
	/// eはThreadEventArgsクラスです。
	public delegate void ThreadEventHandler ( object sender ,ThreadEventArgs e );
	/// ThreadEvtイベント
	/// 
	public event ThreadEventHandler ThreadEvt;
	#region Protected関数
	/// <summary>
	/// Called on the worker thread, so handlers run there and not on the UI thread.
	/// </summary>
	protected virtual void OnThreadEvt( ThreadEventArgs e) {
		//登録されていたらイベント発行
		if( ThreadEvt != null ) {
			ThreadEvt( this , e );
		}
	}
	#endregion
}

	///
	/// ThreadEvent発生時のイベントクラス
	public class ThreadEventArgs : EventArgs {
		///パケットの要求指令
		public int	iType;
		///パケットの要求指令の配列番号
		public int	iArrayNo;
		///結果
		public int iResult;

		/// <summary>
		/// Hold one masked reply word each for items; pushResponse2 is set only for type 2, and
		/// both are null for closing, error and cancel events.
		/// </summary>
		public ushort[] pushResponse1;
		public ushort[] pushResponse2;

		public int	iWaitCount;
	}

}
