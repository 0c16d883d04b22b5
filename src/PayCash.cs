/*
 * A modal cash-payment dialog for the point of sale. The constructor shows the amount due and a
 * negative change. The cashier then types the amount received, and each edit recomputes the change
 * and enables OK only when the change is not negative. When discounting is allowed, the checkbox
 * or the Home key unlocks the due amount. Editing it recomputes a percentage against the original
 * total, and validation keeps that percentage between the configured minimum and 100. On OK the
 * three amounts are copied into fields read through the properties, and serial-port output gets
 * the received amount or the change. A background thread may also speak the amounts by playing
 * digit and unit sound files with pauses between them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CalmeVik.GBMMS.Facade;
using CalmeVik.GBMMS.Model;
using CalmeVik.GBMMS.Windows.POS.Print;
using CalmeVik.GBMMS.Common;
namespace CalmeVik.GBMMS.Windows.POS
{
	/// <summary>
	/// PayCash 的摘要说明。
	/// </summary>
	public class PayCash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPay;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblGiveSmall;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancal;
		/// <summary>
		/// Read-only and disabled until discounting is unlocked; its text is the due amount every
		/// change calculation subtracts.
		/// </summary>
		private CalmeVik.GBMMS.Ctrl.EditNumBox nebPay;
		private CalmeVik.GBMMS.Ctrl.EditNumBox nebRealPay;
		private CalmeVik.GBMMS.Ctrl.EditNumBox nebGiveSmall;
		private System.Windows.Forms.ErrorProvider error;
		/// <summary>
		/// 实收金额
		/// </summary>
		
		private string realPay = "0.00";
		/// <summary>
		/// 找零金额
		/// </summary>
		private string giveSmall = "0.00";
		private System.Windows.Forms.Label lblDiscount;
		private System.Windows.Forms.CheckBox chkEdit;
		/// <summary>
		/// 折扣金额
		/// </summary>
		private string pay="0.00";
		/// <summary>
		/// 折扣
		/// </summary>
		private decimal discount = 100M;
		/// <summary>
		/// 全部现金
		/// </summary>
		private decimal allCash;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// 收银结算的构造方法
		/// </summary>
		/// <param name="allCashs">收银的现金总额</param>
		/// <param name="isDiscount">是否允许折扣</param>
		public PayCash(string allCashs,bool isDiscount)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// ReadOnly must be set before Text so that nebPay_TextChanged returns early and does
			// not compute a discount for the initial amount.
			nebPay.ReadOnly = true;
			this.nebPay.Text = allCashs;
			// The received amount starts at 0.00, so the change starts as minus the total, e.g.
			// "25.50" gives "-25.50".
			this.nebGiveSmall.Text = "-"+allCashs;
			// allCash keeps the undiscounted total for the dialog's life; discount percentages are
			// divided by it, and a non-numeric argument makes the constructor throw.
			allCash = decimal.Parse(allCashs);
			chkEdit.Enabled = isDiscount; 
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayCash));
			this.lblPay = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblGiveSmall = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancal = new System.Windows.Forms.Button();
			this.error = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblDiscount = new System.Windows.Forms.Label();
			this.chkEdit = new System.Windows.Forms.CheckBox();
			this.nebGiveSmall = new CalmeVik.GBMMS.Ctrl.EditNumBox();
			this.nebRealPay = new CalmeVik.GBMMS.Ctrl.EditNumBox();
			this.nebPay = new CalmeVik.GBMMS.Ctrl.EditNumBox();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			this.SuspendLayout();
			// 
			// lblPay
			// 
			this.lblPay.AutoSize = true;
			this.lblPay.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblPay.Location = new System.Drawing.Point(23, 53);
			this.lblPay.Name = "lblPay";
			this.lblPay.Size = new System.Drawing.Size(51, 20);
			this.lblPay.TabIndex = 0;
			this.lblPay.Text = "应付";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(23, 110);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 20);
			this.label2.TabIndex = 1;
			this.label2.Text = "实收";
			// 
			// lblGiveSmall
			// 
			this.lblGiveSmall.AutoSize = true;
			this.lblGiveSmall.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
			this.lblGiveSmall.Location = new System.Drawing.Point(23, 161);
			this.lblGiveSmall.Name = "lblGiveSmall";
			this.lblGiveSmall.Size = new System.Drawing.Size(51, 20);
			this.lblGiveSmall.TabIndex = 2;
			this.lblGiveSmall.Text = "找零";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Enabled = false;
			this.btnOk.Location = new System.Drawing.Point(105, 230);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(81, 32);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "确定(F2)";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancal
			// 
			this.btnCancal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancal.Location = new System.Drawing.Point(201, 230);
			this.btnCancal.Name = "btnCancal";
			this.btnCancal.Size = new System.Drawing.Size(81, 32);
			this.btnCancal.TabIndex = 4;
			this.btnCancal.Text = "取消(ESC)";
			this.btnCancal.UseVisualStyleBackColor = true;
			this.btnCancal.Click += new System.EventHandler(this.btnCancal_Click);
			// 
			// error
			// 
			this.error.ContainerControl = this;
			this.error.Icon = ((System.Drawing.Icon)(resources.GetObject("error.Icon")));
			// 
			// lblDiscount
			// 
			this.lblDiscount.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lblDiscount.ForeColor = System.Drawing.Color.Red;
			this.lblDiscount.Location = new System.Drawing.Point(220, -1);
			this.lblDiscount.Name = "lblDiscount";
			this.lblDiscount.Size = new System.Drawing.Size(81, 48);
			this.lblDiscount.TabIndex = 8;
			this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkEdit
			// 
			this.chkEdit.AutoSize = true;
			this.chkEdit.ForeColor = System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(0)), ((byte)(64)));
			this.chkEdit.Location = new System.Drawing.Point(78, 21);
			this.chkEdit.Name = "chkEdit";
			this.chkEdit.Size = new System.Drawing.Size(144, 16);
			this.chkEdit.TabIndex = 9;
			this.chkEdit.Text = "修改应付总价平摊打折";
			this.chkEdit.UseVisualStyleBackColor = true;
			this.chkEdit.CheckedChanged += new System.EventHandler(this.chkEdit_CheckedChanged);
			// 
			// nebGiveSmall
			// 
			this.nebGiveSmall.DecimalLength = 2;
			this.nebGiveSmall.Enabled = false;
			this.nebGiveSmall.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
			this.nebGiveSmall.FoucDownContrl = null;
			this.nebGiveSmall.FoucEnterContrl = null;
			this.nebGiveSmall.FoucLeftContrl = null;
			this.nebGiveSmall.FoucRightContrl = null;
			this.nebGiveSmall.FoucUpContrl = null;
			this.nebGiveSmall.Location = new System.Drawing.Point(78, 161);
			this.nebGiveSmall.Name = "nebGiveSmall";
			this.nebGiveSmall.ReadOnly = true;
			this.nebGiveSmall.Size = new System.Drawing.Size(154, 30);
			this.nebGiveSmall.TabIndex = 7;
			this.nebGiveSmall.Text = "0.00";
			// 
			// nebRealPay
			// 
			this.nebRealPay.DecimalLength = 2;
			this.nebRealPay.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
			this.nebRealPay.FoucDownContrl = null;
			this.nebRealPay.FoucEnterContrl = null;
			this.nebRealPay.FoucLeftContrl = null;
			this.nebRealPay.FoucRightContrl = null;
			this.nebRealPay.FoucUpContrl = null;
			this.nebRealPay.Location = new System.Drawing.Point(78, 110);
			this.nebRealPay.Name = "nebRealPay";
			this.nebRealPay.Size = new System.Drawing.Size(154, 30);
			this.nebRealPay.TabIndex = 6;
			this.nebRealPay.Text = "0.00";
			this.nebRealPay.Validating += new System.ComponentModel.CancelEventHandler(this.nebRealPay_Validating);
			this.nebRealPay.TextChanged += new System.EventHandler(this.nebRealPay_TextChanged);
			this.nebRealPay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nebRealPay_KeyDown);
			// 
			// nebPay
			// 
			this.nebPay.DecimalLength = 2;
			this.nebPay.Enabled = false;
			this.nebPay.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
			this.nebPay.FoucDownContrl = this.nebRealPay;
			this.nebPay.FoucEnterContrl = this.nebRealPay;
			this.nebPay.FoucLeftContrl = this.nebRealPay;
			this.nebPay.FoucRightContrl = this.nebRealPay;
			this.nebPay.FoucUpContrl = this.nebRealPay;
			this.nebPay.Location = new System.Drawing.Point(78, 53);
			this.nebPay.Name = "nebPay";
			this.nebPay.Size = new System.Drawing.Size(154, 30);
			this.nebPay.TabIndex = 5;
			this.nebPay.Text = "0.00";
			this.nebPay.TextChanged += new System.EventHandler(this.nebPay_TextChanged);
			this.nebPay.Validating += new System.ComponentModel.CancelEventHandler(this.nebPay_Validating);
			// 
			// PayCash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(305, 274);
			this.ControlBox = false;
			this.Controls.Add(this.chkEdit);
			this.Controls.Add(this.lblDiscount);
			this.Controls.Add(this.nebGiveSmall);
			this.Controls.Add(this.nebRealPay);
			this.Controls.Add(this.nebPay);
			this.Controls.Add(this.btnCancal);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblGiveSmall);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblPay);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PayCash";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "收款";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PayCash_Load);
			this.Shown += new System.EventHandler(this.PayCash_Shown);
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region 实收

		/// <summary>
		/// 折扣
		/// </summary>
		public decimal Discount
		{
			// 100 unless the due amount was edited; otherwise the edited due amount as a
			// percentage of the original total, rounded to three decimals.
			get
			{
				return discount;
			}
			set
			{
				discount = value;
			}
		}
		/// <summary>
		/// 实收金额
		/// </summary>
		public string RealPay
		{
			get
			{
				// Still "0.00" unless OK was pressed, since btnOk_Click is the only place that
				// copies the box texts here.
				return realPay;
			}
			set
			{
				realPay = value;
			}
		}
		/// <summary>
		/// 找零
		/// </summary>
		public string Givesmall
		{
			get
			{
				return giveSmall;
			}
			set
			{
				giveSmall = value;
			}
		}
		/// <summary>
		/// 折扣金额
		/// </summary>
		public string Pay
		{
			get
			{
				return pay;
			}
			set
			{
				pay = value;
			}
		}
		/// <summary>
		/// 现金部分语音播放
		/// </summary>
		private void Paying()
		{
			// Runs on its own thread from PayCash_Load; playback is asynchronous, so the 1300 ms
			// sleep lets the prompt finish before the total is spoken.
			Sound.Play(Application.StartupPath + @"\wav\Pay.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
			System.Threading.Thread.Sleep(1300);
			this.SoundPrice(allCash.ToString());
		}
		/// <summary>
		/// 实收
		/// </summary>
		private void RealCollect()
		{
			Sound.Play(Application.StartupPath + @"\wav\RealCollect.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME) ;         
		}
        /// <summary>
        /// 找零
        /// </summary>
        /// <param name="small">找零金额</param>
		private void GiveSmall(string small)
		{
			Sound.Play(Application.StartupPath + @"\wav\GiveSmall.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
			System.Threading.Thread.Sleep(1300);
			this.SoundPrice(small);
		}
		/// <summary>
        /// 合成价格
		/// </summary>
		/// <param name="price">价格</param>
		private void SoundPrice(string price)
		{
			int leftNum=1;
			// Digits are taken from the text, not a number: the integer part is read from most to
			// least significant, then each fraction digit.
			string [] parts=price.Split('.');
			// i is the place of the current digit counted from the right: 1 units, 2 tens, 3
			// hundreds, 4 thousands, 5 ten-thousands, 6 to 8 tens to thousands of ten-thousands.
			for(int i=parts[0].Length; i>0; i--)
			{
				// A bare "0" integer part speaks nothing, so "0.50" is spoken only as five jiao
				// with no yuan.
				if(parts[0].Length==1&parts[0].Equals("0"))
				{
					break;
				}
				int currentNum = int.Parse(parts[0].ToCharArray()[parts[0].Length-i].ToString());//当前位数字
				// leftNum is the digit to the left; it is forced to 1 at the leading digit and at
				// the thousands place, so a zero there is still spoken.
				if(parts[0].Length == i || i == 4)
				{
					leftNum = 1;
				}
				else
				{
					leftNum = int.Parse(parts[0].Substring(parts[0].Length-i-1,1));
				}
				int rest = int.Parse(parts[0].Substring(parts[0].Length-i));
				// When this digit and all after it are zero, only the ten-thousand unit at place 5
				// and the yuan unit at place 1 are spoken; "100" gives one, hundred, yuan.
				if(rest == 0)
				{
					if(i == 5)
					{
						this.SoundUnit(0);
						System.Threading.Thread.Sleep(TIME_SLEEP);
					}
					if(i == 1)
					{
						this.SoundUnit(1);
						System.Threading.Thread.Sleep(TIME_SLEEP);
					}
				}
				else
				{
					// A zero is spoken only when the digit to its left is not zero, so a run of
					// zeros yields one "zero": "105" gives one, hundred, zero, five, yuan.
					if(leftNum != 0 || currentNum != 0)
					{
						if(i > 5)
						{
							// Above place 5 the digit is skipped when the digits from here through
							// the ten-thousands place are all zero.
							int tenThousandPart = int.Parse(parts[0].Substring(parts[0].Length-i,i-4));
							if(tenThousandPart != 0)
							{
								this.SoundNumber(currentNum);
								System.Threading.Thread.Sleep(TIME_SLEEP);
							}
						}
						else
						{
							this.SoundNumber(currentNum);
							System.Threading.Thread.Sleep(TIME_SLEEP);
						}
					}
					if((currentNum != 0 || i == 5) && i<9)
					{
						// i%5 maps places to SoundUnit codes: place 5 gives 0 (ten-thousand),
						// places 1 to 4 give themselves, and places 6 to 8 give 2 to 4 (ten,
						// hundred, thousand).
						int k = i%5;
						if(i > 5)
						{
							this.SoundUnit(k+1);
						}
						else
						{
							this.SoundUnit(k);
						}
						System.Threading.Thread.Sleep(TIME_SLEEP);
					}				
				}
			}
			if(parts.Length>1 && parts[1].Length>0)
			{
				int rest = int.Parse(parts[1]);
				if(rest!=0)
				{
					for(int j=0;j<parts[1].Length;j++)
					{
						int currentNum = int.Parse(parts[1].ToCharArray()[j].ToString());
						// In the fraction, a zero is spoken only in the first position: "05" gives
						// zero, five, fen, while "30" gives three, jiao.
						if(currentNum != 0 || j != 1)
						{
							this.SoundNumber(currentNum);
							System.Threading.Thread.Sleep(TIME_SLEEP);
						}
						if(currentNum != 0)
						{
							// Position 0 maps to -1 (jiao) and position 1 to -2 (fen); a third
							// fraction digit gets a code SoundUnit ignores.
							this.SoundUnit(0-j-1);
							System.Threading.Thread.Sleep(TIME_SLEEP);
						}
					}
				}
			}
		}
		/// <summary>
		/// unitNum为1元 2十 3百 4千 0万 -1角 -2分
		/// </summary>
		/// <param name="unitNum">金额位数</param>
		private void SoundUnit(int unitNum)
		{
			// Codes outside the listed ones play nothing.
			switch(unitNum)
			{
				case 1:
					Sound.Play(Application.StartupPath + @"\wav\Yuan.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 2:
					Sound.Play(Application.StartupPath + @"\wav\Ten.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 3:
					Sound.Play(Application.StartupPath + @"\wav\Hundred.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 4:
					Sound.Play(Application.StartupPath + @"\wav\Thousand.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 0:
					Sound.Play(Application.StartupPath + @"\wav\TenThousand.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case -1:
					Sound.Play(Application.StartupPath + @"\wav\Jiao.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case -2:
					Sound.Play(Application.StartupPath + @"\wav\Fen.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
			}
		}
		/// <summary>
		/// numberNum为相应中文数字
		/// </summary>
		/// <param name="num">文件位置</param>
		private void SoundNumber(int num)
		{
			// Only 0 to 9 play a file; SoundPrice always passes a single digit.
			switch(num)
			{
				case 0:
					Sound.Play(Application.StartupPath + @"\wav\Zero.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 1:
					Sound.Play(Application.StartupPath + @"\wav\One.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 2:
					Sound.Play(Application.StartupPath + @"\wav\Two.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 3:
					Sound.Play(Application.StartupPath + @"\wav\Three.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 4:
					Sound.Play(Application.StartupPath + @"\wav\Four.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 5:
					Sound.Play(Application.StartupPath + @"\wav\Five.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 6:
					Sound.Play(Application.StartupPath + @"\wav\Six.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 7:
					Sound.Play(Application.StartupPath + @"\wav\Seven.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 8:
					Sound.Play(Application.StartupPath + @"\wav\Eight.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
				case 9:
					Sound.Play(Application.StartupPath + @"\wav\Nine.wav",PlaySoundFlags.SND_ASYNC|PlaySoundFlags.SND_FILENAME);
					break;
			}
		}
		/// <summary>
		/// 找零方法
		/// </summary>
		private void Give()
		{
			// Runs on the thread started by btnOk_Click and speaks the copies made there; the
			// change is announced only when above zero.
			this.RealCollect();
			System.Threading.Thread.Sleep(1300);
			this.SoundPrice(realPay);
			if(float.Parse(giveSmall) > 0 )
			{
				this.GiveSmall(giveSmall);
			}		
		}
        /// <summary>
        /// 等待时间
        /// </summary>
		private const int TIME_SLEEP =500;
        /// <summary>
        /// wav文件所在目录
        /// </summary>
		private const string FILE_PATH = @"wav\";
        /// <summary>
        /// 加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void PayCash_Load(object sender, System.EventArgs e)
		{
			// Only failures in starting the thread reach this catch; the speaking itself runs on
			// the new thread.
			try 
			{
				if(POSConfig.PaySound) 
				{
					System.Threading.Thread soundThread = new System.Threading.Thread(new System.Threading.ThreadStart(Paying));
					soundThread.Start();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"异常",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		
		}

		private void nebRealPay_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				error.Clear();
				// The change uses the due box, so an edited due amount counts: 50 received against
				// 42.30 gives 7.70 and enables OK, while 40 gives -2.30 and disables it.
				decimal giveSmall = decimal.Parse(this.nebRealPay.Text) - decimal.Parse(this.nebPay.Text);
				this.nebGiveSmall.Text = giveSmall.ToString("0.00"); 
				if(giveSmall >= 0) 
				{
					this.btnOk.Enabled = true;				
				}
				else
				{
					this.btnOk.Enabled = false;
				}
			}
			catch
			{
				// Unreadable input resets the change to minus the amount due, as at the start, and
				// disables OK.
				this.nebGiveSmall.Text = "-" + this.nebPay.Text;
				this.btnOk.Enabled = false;
				error.SetError(this.nebRealPay,"输入数据错误！");
			}
		}
		/// <summary>
		/// 按键处理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nebRealPay_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				error.Clear();
				// Enter confirms when the change is not negative; otherwise it runs the validation
				// only to show why the amount is refused.
				if(e.KeyCode == Keys.Return)
				{
					if(float.Parse(this.nebGiveSmall.Text) >= 0)
					{
						this.btnOk_Click(sender,e);
					}
					else
					{
						this.nebRealPay_Validating(null,null);
					}					
				}				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"异常",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Stops at the first problem, in this order: unreadable, negative, zero, then not enough;
		/// e is never used, and e.Cancel is never set, so focus may still leave the box.
		/// </summary>
		private void nebRealPay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				error.Clear();
				float realpay = Convert.ToSingle(this.nebRealPay.Text);
				if(realpay < 0)
				{
					error.SetError(this.nebRealPay,"不能为负数！");
					return;
				}
				if(realpay==0)
				{
					error.SetError(this.nebRealPay,"未录入实收金额！");
					return;
				}
				if(float.Parse(this.nebGiveSmall.Text)<0)
				{
					error.SetError(this.nebRealPay,"金额不足！");
				}
				else
				{
					error.SetError(this.nebRealPay,"");
				}
			}
			catch
			{
				error.SetError(this.nebRealPay,"输入数据错误！");
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// These are copied before the dialog closes so the caller can read them from the
				// properties, and before the sound thread starts, which speaks these copies.
				realPay = this.nebRealPay.Text;
				giveSmall = this.nebGiveSmall.Text;
				pay = this.nebPay.Text;	
				// The speech runs on a separate thread so its sleeps do not hold up closing the
				// dialog.
				if(POSConfig.PaySound) 
				{
					System.Threading.Thread soundThread = new System.Threading.Thread(new System.Threading.ThreadStart(Give));
					soundThread.Start();
				}
				//串口显示器
				try
				{
					// When PoleDisplayer is off, a change text of exactly "0.00" sends the
					// received amount to the serial port, and any other change text is sent
					// instead.
					if(!POSConfig.PoleDisplayer)
					{
						if(giveSmall.Equals("0.00"))
						{
							SerialPortOutput.RealPay(realPay);
						}
						else
						{
							SerialPortOutput.GiveSmall(giveSmall);
						}
					}
				}
				catch
				{}
				// Setting DialogResult on a modal form closes it; the failure path sets No, which
				// also closes, so callers should treat only OK as paid.
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"异常",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				this.DialogResult = DialogResult.No;
			}
  		}
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Runs before the focused control sees the key, so these shortcuts work from any box.
			switch(keyData)
			{
				case Keys.Escape:					
					// Closing a modal form without a result returns Cancel to the caller.
					this.Close();
					return true;
				case Keys.F2:
					this.btnOk.Focus();
					// F2 confirms only when the focus reached OK (the box left passed its validation)
					// and the change is not negative.
					if(this.btnOk.Focused && float.Parse(this.nebGiveSmall.Text) >= 0)
					{
						this.btnOk_Click(null,null);	
					}				
					return true;
				case Keys.Home:
					// Needs both the system setting and the constructor's isDiscount; setting
					// Checked also fires chkEdit_CheckedChanged.
					if(SysDispositionFCD.IsPayDiscount && this.chkEdit.Enabled)
					{
						this.chkEdit.Checked = true;
						this.nebPay.ReadOnly = false;
						this.nebPay.Enabled = true;
						this.nebPay.Focus();		
					}
					return true;
				default:					
					return base.ProcessCmdKey (ref msg, keyData);
			}
		}

		private void PayCash_Shown(object sender, System.EventArgs e)
		{
			// Focus goes to the received box so the cashier can type at once.
			this.nebRealPay.Focus();
		}

		private void btnCancal_Click(object sender, System.EventArgs e)
		{
		}

		private void nebPay_TextChanged(object sender, System.EventArgs e)
		{
			// The guard skips recomputation while the box is locked, including when the
			// constructor fills it.
			if(this.nebPay.ReadOnly)
			{
				return;
			}
			error.Clear();
			try
			{
				decimal giveSmall = decimal.Parse(this.nebRealPay.Text) - decimal.Parse(this.nebPay.Text);
				this.nebGiveSmall.Text = giveSmall.ToString("0.00");
				float pay = float.Parse(this.nebPay.Text);
				if(pay > 0)
				{
					// E.g. a total of 80 with 72 entered gives 90.000, shown as "90%"; 85 gives
					// 106.25, shown as "100%" and rejected on validation. A total of 0 throws and
					// lands in the catch.
					discount = Math.Round(((decimal)pay*100)/allCash,3);
					if(discount <= 100)
					{
						this.lblDiscount.Text = Math.Truncate(discount).ToString() + "%";
					}
					else
					{
						this.lblDiscount.Text = "100%";
					}
				}
				if(giveSmall >= 0) 
				{
					this.btnOk.Enabled = true;				
				}
				else
				{
					this.btnOk.Enabled = false;
				}
			}
			catch
			{
				// An empty or unreadable amount disables OK until it is corrected.
				this.btnOk.Enabled = false;
				error.SetError(this.nebPay,"输入数据错误！");
			}
		}

		private void nebPay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			error.Clear();
			// All three checks run, and each failing one overwrites the error text, so the last
			// failure is shown; e.Cancel keeps focus in the box.
			if(discount > 100)
			{
				error.SetError(nebPay,"输入的应付款已经超出实际应付款："+allCash.ToString("0.00"));
				e.Cancel=true;
			}
			// discount holds the last value computed from a positive entry, so a zero or
			// unreadable entry is caught by the Value check below instead.
			if(discount < (decimal)SysDispositionFCD.MinDiscount)
			{
				error.SetError(nebPay,"已经低于允许的最低折扣："+SysDispositionFCD.MinDiscount.ToString()+"%");
				e.Cancel=true;
			}
			if(nebPay.Value<=0)
			{
				error.SetError(nebPay,"未输入应付款或输入不正确！");
				e.Cancel=true;
			}
		}

		private void chkEdit_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking locks the box again but leaves it enabled and keeps the edited amount and
			// discount.
			this.nebPay.ReadOnly = !this.chkEdit.Checked;
			if(this.chkEdit.Checked)
			{
				this.nebPay.Enabled = true;
				this.nebPay.Focus();
			}
		}
		#endregion

	}
}
