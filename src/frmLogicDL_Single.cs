/*
 * Runs a logic download to one device in the background while a wait form animates its progress
 * bar. The download starts as soon as the form is constructed and again on each Download click.
 * When a logic name is set, the worker uploads the compiled .bin over FTP, and optionally the
 * backup file, then resets the device and polls until it reports the expected 32-byte header. An
 * empty or "NA" name instead removes the device's logic and expects an all-0xFF header. The worker
 * leaves its outcome in the shared ret field, which RunWorkerCompleted reads to choose the final
 * label, stop the timer and re-enable the buttons.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

namespace LDProgrammer
{
    public class frmLogicDL_Single : LDProgrammer.frmwait
    {
		//fields -----------------------------------------------------------------------------------------------------
		private clsshare share;				//クラス変数
		private clsNodeProperty property;	//クラス変数
		/// <summary>
		/// Set by the worker thread and read only in RunWorkerCompleted, so it must hold the final
		/// result before DoWork returns.
		/// </summary>
		private bool ret;		//戻り値

		//メッセージボックス設定
		private string msg_logicbackup_note_compile = LDProgrammer.Properties.Resources.frmLogicDL_Single_70;	//設計してないのにバックアップしようとしている
		private string msg_logic_note_compile = LDProgrammer.Properties.Resources.frmLogicDL_Single_247;	//指定ロジックがコンパイルされていない
		private string msg_logic_note_exsit = LDProgrammer.Properties.Resources.frmLogicDL_Single_260;	//指定ロジックが存在しない

		/// <summary>
		/// One worker is reused for every run, so a new run may start only after the previous one
		/// has completed.
		/// </summary>
		private BackgroundWorker backworker = new BackgroundWorker();		//バックグラウンド処理
		private System.Windows.Forms.Timer timer1 = new System.Windows.Forms.Timer();		//タイマー
		//-----------------------------------------------------------------------------------------------------

		//noticeフォームの初期化-----------------------------------------------------------------------------------------------------
		public frmLogicDL_Single(clsshare _share, clsNodeProperty _property)
			: base(100)
        {
			Label_Change(LDProgrammer.Properties.Resources.LogicDL_Single);	//初期表示位置変更

			property = _property;
			share = _share;
			Logic_Mode_Set();

			//プログレスバーのインクリメント用タイマー
			timer1.Tick += new EventHandler(timer1_Tick);

			//バックグラウンド処理開始
			backworker.DoWork += new DoWorkEventHandler(backworker_DoWork);
			backworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backworker_RunWorkerCompleted);
			backworker.WorkerReportsProgress = true;
			// The transfer starts during construction, before the form has loaded.
			backworker.RunWorkerAsync();
			timer1.Start();
		}

		//プログレスバーのインクリメント
		private void timer1_Tick(object sender, EventArgs e)
		{
			Increment();
		}

		//プログレスバーの初期化
		public override void frmwait_Load(object sender, System.EventArgs e)
		{
			base.frmwait_Load(sender, e);
			// The interval is set here, after the constructor has already started the timer.
			timer1.Interval = 50;
		}

		//バックグラウンド処理
		private void backworker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Cleared first so that every early return below reports failure.
			ret = false;

			//-LogicNameが空でないかつNAではない場合-----------------------------------------------------------------------------------------------------
			if (property.LogicName != "" && property.LogicName != "NA")
			{
				//ロジック辞書に該当ロジックが存在している場合
				if (share.ld_list.ContainsKey(property.LogicName))
				{
					// A missing .bin is treated as "not compiled" and ends the run.
					if (System.IO.File.Exists(frmMain.FilePass + "\\Logic\\" + property.LogicName + ".bin"))
					{
						//バックアップが必要なのに、バックアップファイルが存在しない場合
						if (share.backup_flag && !System.IO.File.Exists(frmMain.FilePass + "\\Logic\\backup\\" + property.LogicName) && share.ld_list[property.LogicName].Logic_param != null)
						{
							//ラベル・モード変更
							Label_Change(msg_logicbackup_note_compile);
							// Aborts when backup is enabled and the logic has parameters but no
							// backup file exists locally, because the backup upload below needs
							// it.
							return;
						}

						//ping確認・・・リトライ有
						if (Monitorclass.ping(property.IP_Address))
						{
							// Reached only when the ping succeeds; otherwise the worker ends with
							// ret false and the device is not reset.
							clsftp_win32 ftp_cls = new clsftp_win32();
							clstcp_com cls_tcp;
							//ロジックのダウンロード・・・リトライ無
							ret = ftp_cls.Uploade(property.IP_Address, "user0", frmMain.FilePass + "\\Logic\\" + property.LogicName + ".bin");

							//バックアップ対応の場合
							using (cls_tcp = new clstcp_com(property.IP_Address))
							{
								// The backup folder is cleared whatever the upload returned, and
								// Clear_Zip's result is kept as the firmware's backup-support
								// flag.
								cls_tcp.Connect();
								//バックアップフォルダの全削除
								bool backupfolder_support = cls_tcp.Clear_Zip();

								//受信待ちを0.1秒追加
								Thread.Sleep(100);
								// Each TCP exchange opens and closes its own connection, so the
								// same object is reconnected before the header write.
								cls_tcp.Closed();

								//ロジックDLが成功し、かつバックアップがONかつバックアップファイルが存在していること(DL時指定logicの設計に'Iport or Oport～"を使用していること)
								if (ret && share.backup_flag && share.ld_list[property.LogicName].Logic_param != null)
								{
									//比較用にバックアップファイルの長さを取得しておく
									long backup_length = new FileInfo(frmMain.FilePass + "\\Logic\\backup\\" + property.LogicName).Length;

									//比較用にバイナリの先頭32btyeを取得しておく
									byte[] bin_data_raw = System.IO.File.ReadAllBytes(frmMain.FilePass + "\\Logic\\" + property.LogicName + ".bin");
									byte[] bin_data_32 = new byte[32];
									// A binary shorter than 32 bytes makes Array.Copy throw; the
									// exception reaches e.Error and the run is shown as failed.
									Array.Copy(bin_data_raw, 0, bin_data_32, 0, 32);

									//Logic情報書込み・・・header情報書き込み
									cls_tcp.Connect();
									// The device is sent the binary's 32-byte header together with
									// the backup file length as an int.
									ret = cls_tcp.Write_Zip_Information(bin_data_32, (int)backup_length);
									
									cls_tcp.Closed();

									//バックアップファイルのダウンロード(設計を「it.Io.～」を使って設計してないとバックアップファイルはDLしない・・・バイナリをバイパス)
									if (ret)
									{
										// The backup goes to the "user3" account, while the logic
										// binary above went to "user0".
										ret = ftp_cls.Uploade(property.IP_Address, "user3", frmMain.FilePass + "\\Logic\\backup\\" + property.LogicName);
									}
									//自動リセットが掛からない場合、バックアップフォルダを削除させる 目的)新旧それぞれに対応したツール作成のため
									else if (!backupfolder_support)
									{
										// Shown only when the header write failed and Clear_Zip
										// reported no backup support.
										MessageBox.Show("Logic backup is not supported for this firmware version.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
									}//自動リセットかかるのに、ロジックかバックアップファイルのどちらかがNGなのでバックアップフォルダを削除させる
									if (!ret)
									{
										// Any failure in the backup steps clears the device's
										// backup folder again.
										cls_tcp.Connect();
										cls_tcp.Clear_Zip();
										cls_tcp.Closed();
									}
								}
							}

							//リセット
							try
							{
								// The reset is sent even when the upload failed; an exception here
								// only marks the run as failed.
								clstcp_com cls_tcp_r = new clstcp_com(property.IP_Address);
								cls_tcp_r.Connect();
								cls_tcp_r.Reset();
								cls_tcp_r.Closed();
							}
							catch
							{
								ret = false;
							}
							//ping確認・・・リトライ
							using (Ping pingsender = new Ping())
							{
								// Waits for the device to drop off the network during its reset.
								// Each successful ping is followed by a 1 s pause, and the first
								// unanswered ping triggers a 15 s wait before leaving the loop. If
								// the device keeps answering, the loop stops after 30 attempts.
								for (int i = 0; i < 30; i++)
								{
									try
									{
										if (pingsender.Send(property.IP_Address, 1000).Status == IPStatus.Success)
										{
											Thread.Sleep(1000);
										}
										else
										{
											Thread.Sleep(15000);
											break;
										}
									}
									catch
									{
										Thread.Sleep(1000);
									}
								}
							}
							//LogicDLが成功している場合
							if (ret)
							{
								//12秒間通信がうまくいかなかったら異常として扱う
								Stopwatch writetimer = new Stopwatch();
								writetimer.Start();
								do
								{
									//1:書き込み成功,0書き込み失敗,-1:タイムアウト
									int proc = Check_WriteFile(property.IP_Address, property.LogicName, share.backup_flag);
									if (proc == 1)
									{
										return;
									}
									else if (proc == 0)
									{
										ret = false;
										return;
									}
								}
								while (writetimer.ElapsedMilliseconds <= 12000);	//12秒以上経った場合
								ret = false;
								return;
							}
						}
					}
					else
					{
						//ラベル・モード変更
						Label_Change(msg_logic_note_compile);
						return;
					}
				}
				//ロジック辞書に該当ロジックが存在していない場合
				else
				{
					//ラベル・モード変更
					Label_Change(msg_logic_note_exsit);
					return;
				}
			}//LogicNameが空、もしくはNAの場合-----------------------------------------------------
			else
			{
				//このmasteripのLogicNameがNAの場合
				try
				{
					// Removal path. ret becomes true only if Logic_Remove succeeds, but the backup
					// clear and the reset are sent either way.
					clstcp_com cls_tcp = new clstcp_com(property.IP_Address);
					cls_tcp.Connect();
					if (cls_tcp.Logic_Remove())
					{
						ret = true;
					}

					//バックアップ対応の場合
					//バックアップフォルダの全削除
					cls_tcp.Clear_Zip();

					//受信待ちを0.5秒追加
					Thread.Sleep(500);

					//リセット
					cls_tcp.Reset();

					//受信待ちを8秒追加
					Thread.Sleep(8000);

					//見る
					if (ret)
					{
						//12秒間通信がうまくいかなかったら異常として扱う
						Stopwatch writetimer = new Stopwatch();
						writetimer.Start();
						do
						{
							// "NA" makes Check_WriteFile expect 32 bytes of 0xFF and skip the
							// backup comparison.
							int proc = Check_WriteFile(property.IP_Address, "NA", share.backup_flag);
							if (proc == 1)
							{
								return;
							}
							else if (proc == 0)
							{
								ret = false;
								return;
							}
						}
						while (writetimer.ElapsedMilliseconds <= 12000);    //12秒以上経った場合
						// The timeout case; an exception anywhere in this branch also ends as
						// failure.
						ret = false;
					}
				}
				//確認できない相手の場合
				catch
				{
					ret = false;
				}
			}
		}

		//バックグラウンド処理終わり
		private  void backworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			//タイマーの終了
			timer1.Stop();
			//ロジック転送成功の場合
			if (ret && e.Error == null)
			{
				// Success requires both ret and that no exception escaped DoWork.
				Label_Change(LDProgrammer.Properties.Resources.frmLogicDL_Single_336);
				Label_Mode_Change(1);
			}
			else
			{
				//同機能で別画面が開かれた場合は表示を変えない
				if(Get_Label()==LDProgrammer.Properties.Resources.frmLogicDL_Single_342)
				{
					// The label is replaced only while it still equals this resource text, so a
					// notice written by the worker, such as "not compiled" or "logic missing",
					// stays visible.
					Label_Change(LDProgrammer.Properties.Resources.frmLogicDL_Single_344);
				}
				Label_Mode_Change(2);
			}

			//プログレスバー上限
			Bar_Min();

			//ボタンの活性化
			Close_button_Enable = true;
			// Buttons come back only after completion, so a click cannot restart the busy worker.
			Download_button_Enable = true;
			Upload_button_Enable = true;
		}

		public override void button_Download_Click(object sender, EventArgs e)
		{
			//ボタンの非活性
			Close_button_Enable = false;
			// Disabled before RunWorkerAsync so that no second run can be requested while this one
			// is active.
			Download_button_Enable = false;
			Upload_button_Enable = false;

			//ラベル・モード変更
			Label_Mode_Change(0);
			Label_Change(LDProgrammer.Properties.Resources.frmLogicDL_Single_364);

			//バックグラウンド処理開始
			backworker.RunWorkerAsync();
			timer1.Start();
		}
		public override void button_Upload_Click(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// 書き込みファイルの検査
		/// </summary>
		/// <param name="ip">検査を行う相手のIPアドレス</param>
		/// <param name="logic_name">検査を行う相手に書き込まれているはずのファイル名</param>
		/// <param name="zip_flag">バックアップの有無</param>
		/// <returns>1:書き込み成功,0書き込み失敗,-1:タイムアウト</returns>
		private int Check_WriteFile(string ip, string logic_name, bool zip_flag)
		{
			// Any exception inside this method yields -1, which the caller treats as "retry"
			// rather than "failed".
			try
			{
				//リセットが完了しているかどうかの確認、わからないのでここだけリトライ
				if (Monitorclass.ping_once(ip))
				{
					//32バイトのbyte型配列
					//本体データ
					//比較する基準のロジックのバイナリデータからヘッダ部分を取り出す
					//バイナリデータからヘッダ部分を取り出す
					byte[] header_bin = new byte[32];
					// The expected header is the first 32 bytes of the local binary, or 32 bytes
					// of 0xFF when no logic should be present.
					if (logic_name != "" && logic_name != "NA")
					{
						byte[] bin_data_raw = System.IO.File.ReadAllBytes(frmMain.FilePass + "\\Logic\\" + logic_name + ".bin");
						Array.Copy(bin_data_raw, 0, header_bin, 0, 32);
					}
					//logic_nameが空者かNAの場合FFで埋める
					else
					{
						header_bin = Enumerable.Repeat((byte)0xff, 32).ToArray();
					}

					//上記のバイナリデータから抜き出したヘッダー領域の転送結果を確認
					byte[] readfile = new byte[32];
					using (clstcp_com cls_tcp = new clstcp_com(ip))
					{
						if (!cls_tcp.Connect())
						{
							// Connection or read failures return -1 (retry), while a header
							// mismatch below returns 0 (a definite failure).
							return -1;
						}
						//本体ロジック
						if (!cls_tcp.Read_Heder_Information(out readfile))
						{
							return -1;
						}
						// Closed before the optional backup read, which reconnects the same
						// object.
						cls_tcp.Closed();

						//本体ロジック
						//本体データ
						//基礎情報を比較
						if (!header_bin.SequenceEqual(readfile))
						{
							return 0;
						}

						//バックアップのロジック
						//logicNameが空もしくはNAの場合、バックアップファイルの存在チェックはできない
						if (logic_name != "" && logic_name != "NA")
						{
							// Same condition as the backup upload in DoWork, so the backup is
							// checked only when it was sent.
							if (zip_flag && share.ld_list[logic_name].Logic_param != null)
							{
								byte[] header_bak_bin = new byte[32];
								byte[] bin_bak_data_raw = System.IO.File.ReadAllBytes(frmMain.FilePass + "\\Logic\\backup\\" + logic_name);
								Array.Copy(bin_bak_data_raw, 0, header_bak_bin, 0, 32);

								//対向のバックアップファイルを読み出す
								byte[] readfile_bak = new byte[32];
								if (!cls_tcp.Connect())
								{
									return -1;
								}
								//バックアップファイル
								byte[] proc = cls_tcp.Read_Zip(0);
								cls_tcp.Closed();
								if (proc == null)
								{
									return -1;
								}

								try
								{
									// A reply shorter than 32 bytes throws here and counts as a
									// failed write, not a timeout.
									Array.Copy(proc, 0, readfile_bak, 0, 32);
								}
								catch
								{
									//読み出し基礎情報がnull・・・書き込み失敗
									return 0;
								}
								//バックアップファイル
								//基礎情報を比較
								if (!header_bak_bin.SequenceEqual(readfile_bak))
								{
									return 0;
								}
							}
						}

					}
					// Reached only when the main header, and the backup header if checked, match.
					return 1;

				}
			}
			catch
			{

			}
			// Also the result when ping_once gets no reply, meaning the device has not yet come
			// back from its reset.
			return -1;
		}
		#region 破棄処理
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion 破棄処理
		#region 【Designerが必要とするメソッド】
		/// <summary>
		/// デザイナのサポートに必要なメソッドです。
		/// このメソッドの内容を、コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		private System.ComponentModel.IContainer components;

		#endregion 【Designerが必要とするメソッド】
    }
}
