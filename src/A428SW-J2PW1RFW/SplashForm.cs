/*
 * Shows a topmost splash window with a message and a progress bar that a 100 ms timer steps around
 * in a loop, and lets callers open and close it through one static helper. The helper takes the
 * form by ref, so the caller's variable holds the one instance: a show call does nothing while it
 * is non-null, and a hide call closes, disposes and nulls it. lCount is static, so the bar
 * position carries over to the next splash. Closing fills the bar and stops the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TelroZo.Forms
{
    public class SplashForm : Form
    {
        private static readonly int MAXVALUE = 25;
        private static readonly int INTERVALTIME = 100;
        /// <summary>
        /// Shared by every instance, so a new splash starts where the last one's bar stopped, not
        /// at zero.
        /// </summary>
        private static int lCount = 0;

        public SplashForm(string strTitle, string strMsg)
        {
            InitializeComponent();
            this.Text = strTitle;
            // An empty message keeps the designer's default text in the label.
            if ("" != strMsg)
            {
                label_Message.Text = strMsg;
            }
        }

        /// <summary>
        /// 初回表示
        /// </summary>
        private void SplashForm_Load(object sender, EventArgs e)
        {
            //プログレスバーのパラメータ設定
            this.progressBar_Message.Minimum = 0;
            this.progressBar_Message.Maximum = MAXVALUE;
            this.progressBar_Message.Value = lCount;

            //タイマーの開始
            this.timer_Wait.Interval = INTERVALTIME;
            this.timer_Wait.Enabled = true;
            this.timer_Wait.Start();
        }

        /// <summary>
        /// クローズ前処理
        /// </summary>
        private void SplashForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //プログレスバーを予め最大値に設定
            this.progressBar_Message.Value = MAXVALUE;

            //タイマーを無効にする。
            this.timer_Wait.Stop();
            timer_Wait.Dispose();
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        private void timer_Wait_Tick(object sender, EventArgs e)
        {
            //プログレスバーがMAXになったらゼロに戻す。
            lCount = (lCount + 1) % MAXVALUE;
            // The modulo keeps the value in 0..24; for example, 24 becomes (24 + 1) % 25 = 0, so
            // the bar wraps before it reaches Maximum 25.
            this.progressBar_Message.Value = lCount;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.ProgressBar progressBar_Message;
        private System.Windows.Forms.Timer timer_Wait;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_Message = new System.Windows.Forms.Label();
            this.progressBar_Message = new System.Windows.Forms.ProgressBar();
            this.timer_Wait = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label_Message
            // 
            this.label_Message.Location = new System.Drawing.Point(12, 9);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(309, 36);
            this.label_Message.TabIndex = 0;
            this.label_Message.Text = "起動中です。しばらくお待ちください。";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar_Message
            // 
            this.progressBar_Message.Location = new System.Drawing.Point(14, 62);
            this.progressBar_Message.Name = "progressBar_Message";
            this.progressBar_Message.Size = new System.Drawing.Size(307, 23);
            this.progressBar_Message.TabIndex = 1;
            // 
            // timer_Wait
            // 
            this.timer_Wait.Tick += new System.EventHandler(this.timer_Wait_Tick);
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 104);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar_Message);
            this.Controls.Add(this.label_Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SplashForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashForm";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SplashForm_FormClosed);
            this.Load += new System.EventHandler(this.SplashForm_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// スプラッシュフォーム制御
    /// </summary>
    public static class SplashContorl
    {
        public static void CntrlSplashWindow(ref SplashForm sform, bool isShow, string strTitle, string strMsg)
        {
            try
            {
                if (isShow)
                {
                    // Only one splash per variable; a repeated show call leaves the current window
                    // as it is.
                    if (sform != null)
                    {
                        return;
                    }
                    sform = new SplashForm(strTitle, strMsg);
                    sform.Show();
                    // Processes pending messages so the new window can paint before the caller
                    // goes on.
                    Application.DoEvents();
                }
                else
                {
                    if (sform == null)
                    {
                        return;
                    }
                    // Close raises FormClosed, which stops the timer; nulling the reference lets a
                    // later show call create a new form.
                    sform.Close();
                    sform.Dispose();
                    sform = null;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
