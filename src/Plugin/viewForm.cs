/*
 * A window with web page tabs on one side and a calendar, a memo box and a close button stacked on
 * the other. On load it applies options from m_settings, which the creator must assign before the
 * form is shown. It then restores geometry, memo text, caret, selected tab and bolded dates from
 * the _save_ properties, and builds one tab for each enabled line of the page list. On close it
 * writes that state back through the same clsOptions, so it persists in the plugin's property
 * store between openings. A one-second timer can show the clock in the title, and losing
 * activation can copy the memo selection to the clipboard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Media;
using System.IO;
using System.Text.RegularExpressions;

namespace neta
{
    public class clsView : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnClose;
        private MonthCalendar monthCalendar;
        private TextBox tbMemo;
        private TabControl tabControl;
        private TabPage tabTopPage;
        private SplitContainer splitContainerMain;
        private SplitContainer splitContainerCalender;
        private SplitContainer splitContainerMemo;
        private Timer timer;
        private Label label1;

        /// <summary>
        /// Assigned by the creator before Show; every event handler dereferences it without a null
        /// check.
        /// </summary>
        public clsOptions m_settings = null;
        private bool m_Locale = false;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(clsView));
            this.btnClose = new System.Windows.Forms.Button();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.tbMemo = new System.Windows.Forms.TextBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabTopPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerCalender = new System.Windows.Forms.SplitContainer();
            this.splitContainerMemo = new System.Windows.Forms.SplitContainer();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabTopPage.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.splitContainerCalender.Panel1.SuspendLayout();
            this.splitContainerCalender.Panel2.SuspendLayout();
            this.splitContainerCalender.SuspendLayout();
            this.splitContainerMemo.Panel1.SuspendLayout();
            this.splitContainerMemo.Panel2.SuspendLayout();
            this.splitContainerMemo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(0, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(215, 40);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "閉じる(&X)";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // monthCalendar
            // 
            this.monthCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.monthCalendar.BackColor = System.Drawing.SystemColors.Window;
            this.monthCalendar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.monthCalendar.Location = new System.Drawing.Point(-3, 0);
            this.monthCalendar.Margin = new System.Windows.Forms.Padding(0);
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 0;
            // 
            // tbMemo
            // 
            this.tbMemo.BackColor = System.Drawing.Color.LemonChiffon;
            this.tbMemo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMemo.HideSelection = false;
            this.tbMemo.Location = new System.Drawing.Point(0, 0);
            this.tbMemo.Margin = new System.Windows.Forms.Padding(0);
            this.tbMemo.Multiline = true;
            this.tbMemo.Name = "tbMemo";
            this.tbMemo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbMemo.Size = new System.Drawing.Size(215, 415);
            this.tbMemo.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Right;
            this.tabControl.Controls.Add(this.tabTopPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Font = new System.Drawing.Font("メイリオ", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.Padding = new System.Drawing.Point(0, 0);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(612, 647);
            this.tabControl.TabIndex = 0;
            this.tabControl.TabIndexChanged += new System.EventHandler(this.tabControl_TabIndexChanged);
            // 
            // tabTopPage
            // 
            this.tabTopPage.Controls.Add(this.label1);
            this.tabTopPage.Location = new System.Drawing.Point(4, 4);
            this.tabTopPage.Name = "tabTopPage";
            this.tabTopPage.Size = new System.Drawing.Size(573, 639);
            this.tabTopPage.TabIndex = 0;
            this.tabTopPage.Text = "トップ";
            this.tabTopPage.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(168, 291);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(218, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "タブをクリックしてください";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tabControl);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.splitContainerCalender);
            this.splitContainerMain.Panel2MinSize = 80;
            this.splitContainerMain.Size = new System.Drawing.Size(834, 649);
            this.splitContainerMain.SplitterDistance = 614;
            this.splitContainerMain.SplitterWidth = 3;
            this.splitContainerMain.TabIndex = 9;
            // 
            // splitContainerCalender
            // 
            this.splitContainerCalender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCalender.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerCalender.IsSplitterFixed = true;
            this.splitContainerCalender.Location = new System.Drawing.Point(0, 0);
            this.splitContainerCalender.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerCalender.Name = "splitContainerCalender";
            this.splitContainerCalender.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCalender.Panel1
            // 
            this.splitContainerCalender.Panel1.Controls.Add(this.monthCalendar);
            // 
            // splitContainerCalender.Panel2
            // 
            this.splitContainerCalender.Panel2.Controls.Add(this.splitContainerMemo);
            this.splitContainerCalender.Size = new System.Drawing.Size(215, 647);
            this.splitContainerCalender.SplitterDistance = 190;
            this.splitContainerCalender.SplitterWidth = 1;
            this.splitContainerCalender.TabIndex = 8;
            // 
            // splitContainerMemo
            // 
            this.splitContainerMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMemo.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerMemo.IsSplitterFixed = true;
            this.splitContainerMemo.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMemo.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerMemo.Name = "splitContainerMemo";
            this.splitContainerMemo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerMemo.Panel1
            // 
            this.splitContainerMemo.Panel1.Controls.Add(this.tbMemo);
            // 
            // splitContainerMemo.Panel2
            // 
            this.splitContainerMemo.Panel2.Controls.Add(this.btnClose);
            this.splitContainerMemo.Size = new System.Drawing.Size(215, 456);
            this.splitContainerMemo.SplitterDistance = 415;
            this.splitContainerMemo.SplitterWidth = 1;
            this.splitContainerMemo.TabIndex = 0;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // clsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(834, 649);
            this.Controls.Add(this.splitContainerMain);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "clsView";
            this.Text = "ネタ帖之助";
            this.Deactivate += new System.EventHandler(this.clsView_Deactivate);
            this.Load += new System.EventHandler(this.netaview_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.clsView_FormClosed);
            this.tabControl.ResumeLayout(false);
            this.tabTopPage.ResumeLayout(false);
            this.tabTopPage.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerCalender.Panel1.ResumeLayout(false);
            this.splitContainerCalender.Panel2.ResumeLayout(false);
            this.splitContainerCalender.ResumeLayout(false);
            this.splitContainerMemo.Panel1.ResumeLayout(false);
            this.splitContainerMemo.Panel1.PerformLayout();
            this.splitContainerMemo.Panel2.ResumeLayout(false);
            this.splitContainerMemo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public clsView()
        {
            InitializeComponent();
            m_Locale = CheckLocale();   // 外国
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void clsView_FormClosed(object sender, FormClosedEventArgs e)
        {
            SoundPlayer sound = null;

            // SoundPlayer.Play plays without blocking, so the form finishes closing while the
            // sound continues. A missing file is skipped silently.
            if( m_settings.ClosingSound && File.Exists(m_settings.ClosingSoundPath) ) {
                sound = new System.Media.SoundPlayer(m_settings.ClosingSoundPath);
                sound.Play();
            }

            if( this.WindowState != FormWindowState.Minimized ) {      // 最小化中の位置とサイズは保存しない
                m_settings._save_WindowX = this.Location.X;
                m_settings._save_WindowY = this.Location.Y;
                m_settings._save_WindowWidth = this.Size.Width;
                m_settings._save_WindowHeight = this.Size.Height;
                m_settings._save_SplitDist = this.splitContainerMain.SplitterDistance;
            }
            m_settings._save_SelectedTab = this.tabControl.SelectedIndex;
            // Caret and selection are saved even when SaveCursolPosition is off; that option only
            // controls whether they are restored.
            m_settings._save_CursorPos = this.tbMemo.SelectionStart;
            m_settings._save_CursorPosSelected = this.tbMemo.SelectionLength;
            // The stamp goes into the saved text, not into the box, so the memo grows with each
            // close. For example, the text abc is saved as abc, a newline, a MM/dd(ddd) HH:mm
            // stamp, and another newline.
            m_settings._save_Memo = this.tbMemo.Text + (m_settings.AddDate2Memo ? Environment.NewLine + DateTime.Now.ToString("MM/dd(ddd) HH:mm") + Environment.NewLine : "");
            if (m_settings.Chack2Calender)              // 印を付けない設定では、前の印を残す
                m_settings._save_WorkDate = String.Empty;
            // Each bolded date is appended as yyMMdd plus a comma. With the option off, load bolds
            // nothing, so nothing is appended and the old list survives unchanged.
            foreach (DateTime d in this.monthCalendar.BoldedDates) {
                m_settings._save_WorkDate += d.ToString("yyMMdd,");
            }
        }

        private void netaview_Load(object sender, EventArgs e)
        {
            SoundPlayer sound = null;

            if( m_settings.OpeningSound && File.Exists(m_settings.OpeningSoundPath) ) {
                sound = new System.Media.SoundPlayer(m_settings.OpeningSoundPath);
                sound.Play();
            }

            if( m_settings.SaveWindowPosition ) {
                // -1 marks a value never saved. Y and height are applied along with X and width,
                // because close writes each pair together.
                if( m_settings._save_WindowX != -1 ) {
                    this.Location = new Point(m_settings._save_WindowX, m_settings._save_WindowY);
                }
                if( m_settings._save_WindowWidth != -1 ) {
                    this.Size = new Size(m_settings._save_WindowWidth, m_settings._save_WindowHeight);
                }
                if( m_settings._save_SplitDist != -1 ) {
                    this.splitContainerMain.SplitterDistance = m_settings._save_SplitDist;
                }
            }
            
            // Values outside 0 to 3 leave the designer's right alignment in place.
            switch( m_settings.TabPosition )
            {
                case 0:
                    this.tabControl.Alignment = TabAlignment.Top;
                    break;
                case 1:
                    this.tabControl.Alignment = TabAlignment.Left;
                    break;
                case 2:
                    this.tabControl.Alignment = TabAlignment.Right;
                    break;
                case 3:
                    this.tabControl.Alignment = TabAlignment.Bottom;
                    break;
            }

            if (m_settings.FixedFont) {         //固定幅フォントを利用する
                this.tbMemo.Font = new Font("ＭＳ ゴシック", 12f);
            } else {
                this.tbMemo.Font = new Font("MS UI Gothic", 12f);
            }

            if( m_settings.WindowOpacity) {     //ウィンドウを半透明にする
                this.Opacity =0.8;
            }

            // FromHtml throws on a malformed colour string, and nothing here catches it.
            this.BackColor = ColorTranslator.FromHtml(m_settings.BackgroundColor);     // 背景色を変更
            this.splitContainerMain.BackColor = ColorTranslator.FromHtml(m_settings.BackgroundColor);

            if (m_settings.Chack2Calender ) {       // カレンタにチェックを入れる
                // Today is bolded whenever the option is on, so the next close adds it to the
                // saved list.
                this.monthCalendar.AddBoldedDate(DateTime.Today);

                foreach (string day in m_settings._save_WorkDate.Split(',')) {
                    try {
                        // Each entry is six digits, yyMMdd, with the century fixed at 20, so year
                        // digits nn become 20nn. Empty or malformed entries, including the piece
                        // after the final comma, throw and are skipped.
                        DateTime dt = new DateTime(int.Parse("20" + day.Substring(0, 2)), int.Parse(day.Substring(2, 2)), int.Parse(day.Substring(4, 2)));
                        this.monthCalendar.AddBoldedDate(dt);
                    } catch {// 変な日付だったので無視する
                    }

                }
                // Repaints the calendar once, after all the AddBoldedDate calls.
                this.monthCalendar.UpdateBoldedDates();

            }
           
            // Removing the placeholder first keeps the restored tab index counting only the pages
            // built from the list.
            this.tabControl.Controls[0].Dispose();          // 仮のページを消す

            // Splitting on line feeds leaves a trailing carriage return on each piece; the final
            // \s* in the pattern absorbs it.
            foreach( string s in m_settings.WebpageList.Split('\n') ) {     // 登録されているページを読み込む
                // Exactly two whitespace-free fields are required. A name containing a space, or a
                // line with a third field, does not match and is dropped without a message.
                Match m = Regex.Match(s, @"^(?<name>\S+)\s+(?<url>\S+)\s*$");
                if( m.Success ) {
                    string name = m.Groups["name"].Value;
                    // A successful match guarantees a non-empty name, so name[0] exists; a leading
                    // '#' disables the entry.
                    if( name[0] == '#' )
                        continue;
                    // A malformed address makes the Uri constructor throw. The entry is reported
                    // in a message box and the loop goes on to the next line.
                    try {
                        TabPage tab = new TabPage(name);
                        clsTabpage wb = new clsTabpage();
                        wb.Dock = DockStyle.Fill;
                        wb.ChangePage(name, new Uri(m.Groups["url"].Value));                  // デフォルトページを設定する
                        tab.Controls.Add(wb);
                        this.tabControl.TabPages.Add(tab);
                    }catch {
                        MessageBox.Show(string.Format("以下のウェブページの登録に失敗しました\n\n名前：{0}\u3000アドレス：{1}", name, m.Groups["url"].Value), "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            try {
                this.tabControl.SelectedIndex = m_settings._save_SelectedTab;         // 前回選んだタブ
            } catch {
                this.tabControl.SelectedIndex = 0;
            }

            this.tbMemo.BackColor = ColorTranslator.FromHtml(m_settings.MemoBackgroundColor);     // メモの背景色
            // AppendText into the empty box restores the memo and leaves the caret at the end; the
            // saved selection below replaces that position only if the option is on.
            this.tbMemo.AppendText(m_settings._save_Memo);                    // 前回のメモを復帰
            if (m_settings.SaveCursolPosition) {               // カーソル位置保存
                try {
                    // Select clamps positions past the end of the text. Negative values throw, and
                    // the empty catch ignores them, leaving the caret at the end.
                    this.tbMemo.Select(m_settings._save_CursorPos, m_settings._save_CursorPosSelected);
                    this.tbMemo.Focus();
                    this.tbMemo.ScrollToCaret();
                } catch {
                }
            }


            if (m_settings.ViewTime) {                  // タイトルに時刻表示
                // The timer ticks every 1000 ms and rewrites the title with the current time.
                this.timer.Enabled =true;
            }

            switch( m_settings.StartForcus )            // 起動時のフォーカス
            {
                case 0:
                    this.ActiveControl = this.tabControl;
                    break;
                case 2:
                    this.ActiveControl = this.monthCalendar;
                    break;
                case 3:
                    // Controls[0] is the clsTabpage added during loading; the null check covers a
                    // list with no valid entries.
                    if( this.tabControl.SelectedTab != null )
                        this.ActiveControl = this.tabControl.SelectedTab.Controls[0];
                    break;
                default:
                    this.ActiveControl = this.tbMemo;
                    break;
            }

            if( m_settings.onIME ) {                    // 日本語入力オン
                this.tbMemo.ImeMode = ImeMode.On;
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.Text = string.Format("ネタ帖之助 - ただいまの時刻：{0}", DateTime.Now.ToString("HH:mm:ss"));
        }

        private void tabControl_TabIndexChanged(object sender, EventArgs e)
        {
        }

        private void clsView_Deactivate(object sender, EventArgs e)
        {
            // Clipboard.SetText rejects an empty string, so deactivating with nothing selected
            // throws; that exception, like any clipboard failure, is swallowed.
            if( m_settings.SelectText2Clipboard ) {     // 選択文字列をクリップボードにセット
                try {
                    Clipboard.SetText(tbMemo.SelectedText);
                }catch{
                }
            }
        }

        /// <summary>
        /// Returns true for culture names containing ko-KR, or containing zh- but not starting with
        /// zh-TW. The constructor stores the result in m_Locale.
        /// </summary>
        private bool CheckLocale()
        {
            bool bLocale = false;
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            if (ci.Name.IndexOf("ko-KR") >= 0)      bLocale = true;
            if (ci.Name.IndexOf("zh-") >= 0) {
                if (ci.Name.IndexOf("zh-TW") != 0)  bLocale = true;
            }
            return bLocale;
        }
    }


}
