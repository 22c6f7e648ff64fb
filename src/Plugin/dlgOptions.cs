/*
 * Shows a modal options dialog that edits a clsOptions object passed in by the caller. On Load,
 * SetConfigues copies every setting into a control. The user then changes values with check boxes,
 * drop-down lists, file pickers and color pickers. OK copies the control values back into the same
 * object and closes the dialog, while Cancel closes it without that copy-back. Colors travel as
 * HTML color strings, and the BackColor of a preview box holds the working value. The web page
 * list is rewritten into one name-tab-address line per entry whenever focus leaves its text box.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace neta
{
	/// <summary>
	/// オプションダイアログ実装
	/// </summary>
	public class dlgOptions : System.Windows.Forms.Form
	{
		#region メンバー変数
		/// <summary>
		/// Designer必須
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// ＯＫボタン
		/// </summary>
		private System.Windows.Forms.Button btnOK;
		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 前回開いた位置を保存
		/// </summary>
		private System.Windows.Forms.CheckBox cbSaveWinPosition;
		/// <summary>
		/// 開くワェブページ設定
		/// </summary>
		private System.Windows.Forms.TextBox tbWebpage;
		/// <summary>
		/// 開くウェブページ設定用ラベル
		/// </summary>
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// ツールチップ
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// 日付を追加
		/// </summary>
		private System.Windows.Forms.CheckBox cbAddDate2Memo;
		/// <summary>
		/// 開発者情報
		/// </summary>
		private System.Windows.Forms.Button btnInfo;
		/// <summary>
		/// 選択文字をクリップボードにコピー
		/// </summary>
		private System.Windows.Forms.CheckBox cbSelCopyClip;
		/// <summary>
		/// クリップメモ
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// ウィンドウ
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// IME
		/// </summary>
		private System.Windows.Forms.CheckBox cbOnIme;
		/// <summary>
		/// Logo image loaded from the form's resources; clicking it only plays the system beep.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// 背景色選択ラベル
		/// </summary>
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// 開いた時の音
		/// </summary>
		private System.Windows.Forms.CheckBox cbOpenSound;
		/// <summary>
		/// 背景画像
		/// </summary>
		private System.Windows.Forms.Button btnMemoBGPath;
		/// <summary>
		/// Read-only holder for the memo background image path; btnMemoBGPath_Click fills it, and
		/// OK copies it to MemoBackgroundImage.
		/// </summary>
		private System.Windows.Forms.TextBox tbMemoBGImagePath;
		/// <summary>
		/// 背景画像指定ラベル
		/// </summary>
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// 背景色選択ラベル
		/// </summary>
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// 閉じる時の音OUT
		/// </summary>
		private System.Windows.Forms.Button btnCloseSoundPath;
		/// <summary>
		/// 開く時の音OUT
		/// </summary>
		private System.Windows.Forms.Button btnOpenSoundPath;
		/// <summary>
		/// 閉まる時の音フルパス表示
		/// </summary>
		private System.Windows.Forms.TextBox tbCloseSoundPath;
		/// <summary>
		/// 開く時の音フルパス表示
		/// </summary>
		private System.Windows.Forms.TextBox tbOpenSoundPath;
		/// <summary>
		/// 閉まる時の音
		/// </summary>
		private System.Windows.Forms.CheckBox cbCloseSound;
		/// <summary>
		/// ファイルダイアログ
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		/// <summary>
		/// タブの位置選択
		/// </summary>
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// タブの位置コンボボックス
		/// </summary>
		private System.Windows.Forms.ComboBox cbTabPosition;
		/// <summary>
		/// カーソル位置を保存
		/// </summary>
		private System.Windows.Forms.CheckBox cbSaveCurPos;
		/// <summary>
		/// カーソルを文末に移動
		/// </summary>
		private System.Windows.Forms.CheckBox cbCurMoveEnd;
		/// <summary>
		/// カレンダーに印
		/// </summary>
		private System.Windows.Forms.CheckBox cbCheckCal;
		/// <summary>
		/// フォーカススタートコンボボックス
		/// </summary>
		private System.Windows.Forms.ComboBox cbStartFocus;
		/// <summary>
		/// フォーカススタートラベル
		/// </summary>
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// 時間表示
		/// </summary>
		private System.Windows.Forms.CheckBox cbViewTime;
		/// <summary>
		/// 初期化
		/// </summary>
		private System.Windows.Forms.Button btnInit;
		/// <summary>
		/// ウェブブラウザ
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// 背景色選択ボタン
		/// </summary>
		private System.Windows.Forms.Button btnMemoBGColor;
		/// <summary>
		/// Opens the shared colorDialog seeded with pbWinBGColor's current color.
		/// </summary>
		private System.Windows.Forms.Button btnWinBGColor;
		/// <summary>
		/// カラーダイアログ
		/// </summary>
		private System.Windows.Forms.ColorDialog colorDialog;
		/// <summary>
		/// Its BackColor is the working memo background color itself, not a copy: SetConfigues and
		/// OK convert it to and from MemoBackgroundColor.
		/// </summary>
		private System.Windows.Forms.PictureBox pbMemoBGColor;
		/// <summary>
		/// Same role as pbMemoBGColor for the window background, round-tripped through
		/// BackgroundColor.
		/// </summary>
		private System.Windows.Forms.PictureBox pbWinBGColor;
		/// <summary>
		/// Picks a bitmap for tbBGImagePath through the shared openFileDialog.
		/// </summary>
		private System.Windows.Forms.Button btnBGPath;
		/// <summary>
		/// Read-only holder for the window background image path, saved as BackgroundImage on OK.
		/// </summary>
		private System.Windows.Forms.TextBox tbBGImagePath;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Mirrors the FixedFont setting in both directions.
		/// </summary>
		private System.Windows.Forms.CheckBox cbFixedFont;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Mirrors the WindowOpacity setting in both directions.
		/// </summary>
		private System.Windows.Forms.CheckBox cbOpacity;

		#endregion
		/// <summary>
		/// 設定クラス
		/// </summary>
		private clsOptions m_settings;
		/// <summary>
		/// Asks for confirmation, then resets the shared settings object and reloads every control
		/// from it.
		/// </summary>
		private System.Windows.Forms.Button btnAllInit;
		private System.Windows.Forms.Label label10;

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Container-held components are released only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				// components owns toolTip, because the tooltip was created with this container.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the base form always releases its handle and child controls.
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dlgOptions));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cbSaveWinPosition = new System.Windows.Forms.CheckBox();
			this.tbWebpage = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.cbAddDate2Memo = new System.Windows.Forms.CheckBox();
			this.btnInfo = new System.Windows.Forms.Button();
			this.cbSelCopyClip = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pbMemoBGColor = new System.Windows.Forms.PictureBox();
			this.cbFixedFont = new System.Windows.Forms.CheckBox();
			this.cbOnIme = new System.Windows.Forms.CheckBox();
			this.btnMemoBGColor = new System.Windows.Forms.Button();
			this.cbSaveCurPos = new System.Windows.Forms.CheckBox();
			this.cbCurMoveEnd = new System.Windows.Forms.CheckBox();
			this.btnMemoBGPath = new System.Windows.Forms.Button();
			this.tbMemoBGImagePath = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.cbOpacity = new System.Windows.Forms.CheckBox();
			this.btnWinBGColor = new System.Windows.Forms.Button();
			this.btnBGPath = new System.Windows.Forms.Button();
			this.tbBGImagePath = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.pbWinBGColor = new System.Windows.Forms.PictureBox();
			this.cbViewTime = new System.Windows.Forms.CheckBox();
			this.cbStartFocus = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbCheckCal = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbOpenSound = new System.Windows.Forms.CheckBox();
			this.btnCloseSoundPath = new System.Windows.Forms.Button();
			this.btnOpenSoundPath = new System.Windows.Forms.Button();
			this.tbCloseSoundPath = new System.Windows.Forms.TextBox();
			this.tbOpenSoundPath = new System.Windows.Forms.TextBox();
			this.cbCloseSound = new System.Windows.Forms.CheckBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.label5 = new System.Windows.Forms.Label();
			this.cbTabPosition = new System.Windows.Forms.ComboBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnInit = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.label8 = new System.Windows.Forms.Label();
			this.btnAllInit = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbMemoBGColor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbWinBGColor)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(482, 632);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 40);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.toolTip.SetToolTip(this.btnOK, "全てのオプション項目を保存し、閉じます");
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(376, 632);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 40);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "キャンセル";
			this.toolTip.SetToolTip(this.btnCancel, "変更されたオプション項目を、取り消しし閉じます");
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// cbSaveWinPosition
			// 
			this.cbSaveWinPosition.AutoSize = true;
			this.cbSaveWinPosition.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbSaveWinPosition.Location = new System.Drawing.Point(6, 45);
			this.cbSaveWinPosition.Name = "cbSaveWinPosition";
			this.cbSaveWinPosition.Size = new System.Drawing.Size(176, 17);
			this.cbSaveWinPosition.TabIndex = 2;
			this.cbSaveWinPosition.Text = "ウィンドウの状態を保存する(&W)";
			this.toolTip.SetToolTip(this.cbSaveWinPosition, "閉じられた際のウィンドウの位置とサイズ、区切り幅、選択タブ等を保存します");
			this.cbSaveWinPosition.UseVisualStyleBackColor = true;
			// 
			// tbWebpage
			// 
			this.tbWebpage.AcceptsReturn = true;
			this.tbWebpage.AcceptsTab = true;
			this.tbWebpage.Location = new System.Drawing.Point(6, 34);
			this.tbWebpage.Multiline = true;
			this.tbWebpage.Name = "tbWebpage";
			this.tbWebpage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbWebpage.Size = new System.Drawing.Size(405, 100);
			this.tbWebpage.TabIndex = 1;
			this.toolTip.SetToolTip(this.tbWebpage, "表示するウェブサイトを行単位で記述します。\r\n表示（タブ）名とアドレスを入力します。その際はタブ文字" +
					"で区切ります（自動処理）\r\nアドレスのチェックはしておりませんので注意して記述してください（IE" +
					"で表示できるものは全て可能）\r\n先頭に\"#\"を入れた行は無効になります。");
			this.tbWebpage.WordWrap = false;
			this.tbWebpage.Leave += new System.EventHandler(this.tbWebpage_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(4, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(128, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "開くウェブページのリスト(&L):";
			// 
			// cbAddDate2Memo
			// 
			this.cbAddDate2Memo.AutoSize = true;
			this.cbAddDate2Memo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbAddDate2Memo.Location = new System.Drawing.Point(7, 18);
			this.cbAddDate2Memo.Name = "cbAddDate2Memo";
			this.cbAddDate2Memo.Size = new System.Drawing.Size(199, 17);
			this.cbAddDate2Memo.TabIndex = 0;
			this.cbAddDate2Memo.Text = "閉じる時にメモに日付を追記する(&N)";
			this.toolTip.SetToolTip(this.cbAddDate2Memo, "ウィンドウを閉じる時に、日付を自動的に最後の行に追記します");
			this.cbAddDate2Memo.UseVisualStyleBackColor = true;
			// 
			// btnInfo
			// 
			this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnInfo.Location = new System.Drawing.Point(86, 632);
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.Size = new System.Drawing.Size(100, 40);
			this.btnInfo.TabIndex = 4;
			this.btnInfo.Text = "情報...";
			this.toolTip.SetToolTip(this.btnInfo, "開発者ウェブサイトを開きます");
			this.btnInfo.UseVisualStyleBackColor = true;
			this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
			// 
			// cbSelCopyClip
			// 
			this.cbSelCopyClip.AutoSize = true;
			this.cbSelCopyClip.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbSelCopyClip.Location = new System.Drawing.Point(7, 40);
			this.cbSelCopyClip.Name = "cbSelCopyClip";
			this.cbSelCopyClip.Size = new System.Drawing.Size(292, 17);
			this.cbSelCopyClip.TabIndex = 1;
			this.cbSelCopyClip.Text = "選択されたテキストを自動でクリップボードにコピーする(&C)";
			this.toolTip.SetToolTip(this.cbSelCopyClip, "テキストを選択した際に、自動的にクリップボードにコピーします");
			this.cbSelCopyClip.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cbFixedFont);
			this.groupBox1.Controls.Add(this.pbMemoBGColor);
			this.groupBox1.Controls.Add(this.btnMemoBGColor);
			this.groupBox1.Controls.Add(this.cbSaveCurPos);
			this.groupBox1.Controls.Add(this.cbCurMoveEnd);
			this.groupBox1.Controls.Add(this.btnMemoBGPath);
			this.groupBox1.Controls.Add(this.tbMemoBGImagePath);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cbAddDate2Memo);
			this.groupBox1.Controls.Add(this.cbSelCopyClip);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point(14, 158);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(568, 159);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "クリップメモ";
			// 
			// pbMemoBGColor
			// 
			this.pbMemoBGColor.BackColor = System.Drawing.Color.Black;
			this.pbMemoBGColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbMemoBGColor.Location = new System.Drawing.Point(21, 109);
			this.pbMemoBGColor.Name = "pbMemoBGColor";
			this.pbMemoBGColor.Size = new System.Drawing.Size(45, 23);
			this.pbMemoBGColor.TabIndex = 21;
			this.pbMemoBGColor.TabStop = false;
			this.pbMemoBGColor.Tag = "";
			this.toolTip.SetToolTip(this.pbMemoBGColor, "背景色の表示例です");
			// 
			// cbFixedFont
			// 
			this.cbFixedFont.AutoSize = true;
			this.cbFixedFont.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbFixedFont.Location = new System.Drawing.Point(296, 41);
			this.cbFixedFont.Name = "cbFixedFont";
			this.cbFixedFont.Size = new System.Drawing.Size(166, 17);
			this.cbFixedFont.TabIndex = 3;
			this.cbFixedFont.Text = "固定長フォントを使用する(&F)";
			this.toolTip.SetToolTip(this.cbFixedFont, "フォントを文字幅が固定長のものを使用します。\r\nチェックON時は、MSゴシックを使用します。");
			this.cbFixedFont.UseVisualStyleBackColor = true;
			// 
			// cbOnIme
			// 
			this.cbOnIme.AutoSize = true;
			this.cbOnIme.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbOnIme.Location = new System.Drawing.Point(6, 23);
			this.cbOnIme.Name = "cbOnIme";
			this.cbOnIme.Size = new System.Drawing.Size(209, 17);
			this.cbOnIme.TabIndex = 0;
			this.cbOnIme.Text = "ウィンドウを開く際、IMEをONにする(&M)";
			this.toolTip.SetToolTip(this.cbOnIme, "ウィンドウを開く時に、IMEをONにします");
			this.cbOnIme.UseVisualStyleBackColor = true;
			// 
			// btnMemoBGColor
			// 
			this.btnMemoBGColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMemoBGColor.Location = new System.Drawing.Point(72, 109);
			this.btnMemoBGColor.Name = "btnMemoBGColor";
			this.btnMemoBGColor.Size = new System.Drawing.Size(75, 23);
			this.btnMemoBGColor.TabIndex = 6;
			this.btnMemoBGColor.Text = "選択(&I)...";
			this.toolTip.SetToolTip(this.btnMemoBGColor, "背景色を選択します");
			this.btnMemoBGColor.UseVisualStyleBackColor = true;
			this.btnMemoBGColor.Click += new System.EventHandler(this.btnMemoBGColor_Click);
			// 
			// cbSaveCurPos
			// 
			this.cbSaveCurPos.AutoSize = true;
			this.cbSaveCurPos.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbSaveCurPos.Location = new System.Drawing.Point(296, 18);
			this.cbSaveCurPos.Name = "cbSaveCurPos";
			this.cbSaveCurPos.Size = new System.Drawing.Size(238, 17);
			this.cbSaveCurPos.TabIndex = 2;
			this.cbSaveCurPos.Text = "ウィンドウを閉じる時、カーソルを保存する(&U)";
			this.toolTip.SetToolTip(this.cbSaveCurPos, "カーソル位置を保存し、ウィンドウを開いた時に、移動します");
			this.cbSaveCurPos.UseVisualStyleBackColor = true;
			// 
			// cbCurMoveEnd
			// 
			this.cbCurMoveEnd.AutoSize = true;
			this.cbCurMoveEnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbCurMoveEnd.Location = new System.Drawing.Point(296, 64);
			this.cbCurMoveEnd.Name = "cbCurMoveEnd";
			this.cbCurMoveEnd.Size = new System.Drawing.Size(272, 17);
			this.cbCurMoveEnd.TabIndex = 4;
			this.cbCurMoveEnd.Text = "ウィンドウを開いた時、文末にカーソルを移動する(&B)";
			this.toolTip.SetToolTip(this.cbCurMoveEnd, "ウィンドウを開いた時に、カーソルを最後の行に移動します");
			this.cbCurMoveEnd.UseVisualStyleBackColor = true;
			this.cbCurMoveEnd.Visible = false;
			// 
			// btnMemoBGPath
			// 
			this.btnMemoBGPath.Enabled = false;
			this.btnMemoBGPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnMemoBGPath.Location = new System.Drawing.Point(489, 110);
			this.btnMemoBGPath.Name = "btnMemoBGPath";
			this.btnMemoBGPath.Size = new System.Drawing.Size(75, 23);
			this.btnMemoBGPath.TabIndex = 9;
			this.btnMemoBGPath.Text = "参照(&I)...";
			this.toolTip.SetToolTip(this.btnMemoBGPath, "背景画像を選択します");
			this.btnMemoBGPath.UseVisualStyleBackColor = true;
			this.btnMemoBGPath.Visible = false;
			this.btnMemoBGPath.Click += new System.EventHandler(this.btnMemoBGPath_Click);
			// 
			// tbMemoBGImagePath
			// 
			this.tbMemoBGImagePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbMemoBGImagePath.Enabled = false;
			this.tbMemoBGImagePath.Location = new System.Drawing.Point(161, 113);
			this.tbMemoBGImagePath.Name = "tbMemoBGImagePath";
			this.tbMemoBGImagePath.ReadOnly = true;
			this.tbMemoBGImagePath.Size = new System.Drawing.Size(322, 19);
			this.tbMemoBGImagePath.TabIndex = 8;
			this.tbMemoBGImagePath.Visible = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Enabled = false;
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Location = new System.Drawing.Point(159, 91);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(130, 12);
			this.label3.TabIndex = 7;
			this.label3.Text = "背景に画像を使用する(&B)";
			this.label3.Visible = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(6, 91);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(107, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "背景色を選択する(&L)";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(14, 608);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(64, 64);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			this.toolTip.SetToolTip(this.pictureBox1, "ネタ帖之助のイメージロゴです");
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.cbOpacity);
			this.groupBox2.Controls.Add(this.btnBGPath);
			this.groupBox2.Controls.Add(this.tbBGImagePath);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.pbWinBGColor);
			this.groupBox2.Controls.Add(this.btnWinBGColor);
			this.groupBox2.Controls.Add(this.cbViewTime);
			this.groupBox2.Controls.Add(this.cbStartFocus);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cbCheckCal);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.btnCloseSoundPath);
			this.groupBox2.Controls.Add(this.btnOpenSoundPath);
			this.groupBox2.Controls.Add(this.tbCloseSoundPath);
			this.groupBox2.Controls.Add(this.tbOpenSoundPath);
			this.groupBox2.Controls.Add(this.cbCloseSound);
			this.groupBox2.Controls.Add(this.cbOpenSound);
			this.groupBox2.Controls.Add(this.cbOnIme);
			this.groupBox2.Controls.Add(this.cbSaveWinPosition);
			this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox2.Location = new System.Drawing.Point(14, 323);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(568, 271);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "ウィンドウ";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label10.Location = new System.Drawing.Point(244, 19);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(167, 12);
			this.label10.TabIndex = 23;
			this.label10.Text = "※登録数により非常に重くなります";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label9.Location = new System.Drawing.Point(334, 156);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(218, 12);
			this.label9.TabIndex = 13;
			this.label9.Text = "※表示サイトにより動作しない場合があります";
			// 
			// cbOpacity
			// 
			this.cbOpacity.AutoSize = true;
			this.cbOpacity.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbOpacity.Location = new System.Drawing.Point(6, 67);
			this.cbOpacity.Name = "cbOpacity";
			this.cbOpacity.Size = new System.Drawing.Size(162, 17);
			this.cbOpacity.TabIndex = 4;
			this.cbOpacity.Text = "ウィンドウを半透明にする(&O)";
			this.toolTip.SetToolTip(this.cbOpacity, "ウィンドウを７０％の透過率で半透明表示をします");
			this.cbOpacity.UseVisualStyleBackColor = true;
			// 
			// btnWinBGColor
			// 
			this.btnWinBGColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnWinBGColor.Location = new System.Drawing.Point(72, 203);
			this.btnWinBGColor.Name = "btnWinBGColor";
			this.btnWinBGColor.Size = new System.Drawing.Size(75, 23);
			this.btnWinBGColor.TabIndex = 15;
			this.btnWinBGColor.Text = "選択(&I)...";
			this.toolTip.SetToolTip(this.btnWinBGColor, "ウィンドウの背景色を選択しますが、可視領域が狭く、あまり意味の無い設定項目です。");
			this.btnWinBGColor.UseVisualStyleBackColor = true;
			this.btnWinBGColor.Click += new System.EventHandler(this.btnWinBGColor_Click);
			// 
			// btnBGPath
			// 
			this.btnBGPath.Enabled = false;
			this.btnBGPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBGPath.Location = new System.Drawing.Point(489, 203);
			this.btnBGPath.Name = "btnBGPath";
			this.btnBGPath.Size = new System.Drawing.Size(75, 23);
			this.btnBGPath.TabIndex = 18;
			this.btnBGPath.Text = "参照(&I)...";
			this.toolTip.SetToolTip(this.btnBGPath, "背景画像ファイルを選択します");
			this.btnBGPath.UseVisualStyleBackColor = true;
			this.btnBGPath.Visible = false;
			this.btnBGPath.Click += new System.EventHandler(this.btnBGPath_Click);
			// 
			// tbBGImagePath
			// 
			this.tbBGImagePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbBGImagePath.Enabled = false;
			this.tbBGImagePath.Location = new System.Drawing.Point(161, 207);
			this.tbBGImagePath.Name = "tbBGImagePath";
			this.tbBGImagePath.ReadOnly = true;
			this.tbBGImagePath.Size = new System.Drawing.Size(322, 19);
			this.tbBGImagePath.TabIndex = 17;
			this.tbBGImagePath.Visible = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Enabled = false;
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Location = new System.Drawing.Point(157, 184);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(130, 12);
			this.label7.TabIndex = 16;
			this.label7.Text = "背景に画像を使用する(&B)";
			this.label7.Visible = false;
			// 
			// pbWinBGColor
			// 
			this.pbWinBGColor.BackColor = System.Drawing.Color.Black;
			this.pbWinBGColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pbWinBGColor.Location = new System.Drawing.Point(19, 203);
			this.pbWinBGColor.Name = "pbWinBGColor";
			this.pbWinBGColor.Size = new System.Drawing.Size(45, 23);
			this.pbWinBGColor.TabIndex = 22;
			this.pbWinBGColor.TabStop = false;
			this.toolTip.SetToolTip(this.pbWinBGColor, "背景色の表示例です");
			// 
			// cbViewTime
			// 
			this.cbViewTime.AutoSize = true;
			this.cbViewTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbViewTime.Location = new System.Drawing.Point(296, 23);
			this.cbViewTime.Name = "cbViewTime";
			this.cbViewTime.Size = new System.Drawing.Size(216, 17);
			this.cbViewTime.TabIndex = 1;
			this.cbViewTime.Text = "ウィンドウタイトルに、時間を表示する(&J)";
			this.toolTip.SetToolTip(this.cbViewTime, "ウィンドウを開く時に、IMEをONにします");
			this.cbViewTime.UseVisualStyleBackColor = true;
			// 
			// cbStartFocus
			// 
			this.cbStartFocus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStartFocus.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbStartFocus.FormattingEnabled = true;
			this.cbStartFocus.Items.AddRange(new object[] {
            "タブ",
            "クリップメモ",
            "カレンダー",
            "タブ内"});
			this.cbStartFocus.Location = new System.Drawing.Point(224, 148);
			this.cbStartFocus.Name = "cbStartFocus";
			this.cbStartFocus.Size = new System.Drawing.Size(104, 20);
			this.cbStartFocus.TabIndex = 12;
			this.toolTip.SetToolTip(this.cbStartFocus, "ウィンドウを開いた時に、最初にフォーカスが有る場所を指定します。\r\n但し、表示するウェブページによ" +
					"り、正しく動作しない場合があります。\r\n（Yahoo!やGoogleなど、JavaScriptで操作されている場合）");
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label6.Location = new System.Drawing.Point(4, 148);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(198, 12);
			this.label6.TabIndex = 11;
			this.label6.Text = "ウィンドウを開いた時、フォーカスを移す(&F)";
			// 
			// cbCheckCal
			// 
			this.cbCheckCal.AutoSize = true;
			this.cbCheckCal.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbCheckCal.Location = new System.Drawing.Point(296, 45);
			this.cbCheckCal.Name = "cbCheckCal";
			this.cbCheckCal.Size = new System.Drawing.Size(264, 17);
			this.cbCheckCal.TabIndex = 3;
			this.cbCheckCal.Text = "ウィンドウを開いた日を、カレンダーに印を付ける(&S)";
			this.toolTip.SetToolTip(this.cbCheckCal, "閉じられた際のウィンドウの位置とサイズを保存します");
			this.cbCheckCal.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Location = new System.Drawing.Point(4, 184);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(107, 12);
			this.label4.TabIndex = 14;
			this.label4.Text = "背景色を選択する(&L)";
			this.toolTip.SetToolTip(this.label4, "ウィンドウの背景画像を指定します");
			// 
			// btnCloseSoundPath
			// 
			this.btnCloseSoundPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCloseSoundPath.Location = new System.Drawing.Point(489, 118);
			this.btnCloseSoundPath.Name = "btnCloseSoundPath";
			this.btnCloseSoundPath.Size = new System.Drawing.Size(75, 23);
			this.btnCloseSoundPath.TabIndex = 10;
			this.btnCloseSoundPath.Text = "参照(&I)...";
			this.toolTip.SetToolTip(this.btnCloseSoundPath, "サウンドファイルを指定します");
			this.btnCloseSoundPath.UseVisualStyleBackColor = true;
			this.btnCloseSoundPath.Click += new System.EventHandler(this.btnCloseSoundPath_Click);
			// 
			// btnOpenSoundPath
			// 
			this.btnOpenSoundPath.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOpenSoundPath.Location = new System.Drawing.Point(489, 86);
			this.btnOpenSoundPath.Name = "btnOpenSoundPath";
			this.btnOpenSoundPath.Size = new System.Drawing.Size(75, 23);
			this.btnOpenSoundPath.TabIndex = 7;
			this.btnOpenSoundPath.Text = "参照(&I)...";
			this.toolTip.SetToolTip(this.btnOpenSoundPath, "サウンドファイルを指定します");
			this.btnOpenSoundPath.UseVisualStyleBackColor = true;
			this.btnOpenSoundPath.Click += new System.EventHandler(this.btnOpenSoundPath_Click);
			// 
			// tbCloseSoundPath
			// 
			this.tbCloseSoundPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbCloseSoundPath.Location = new System.Drawing.Point(227, 121);
			this.tbCloseSoundPath.Name = "tbCloseSoundPath";
			this.tbCloseSoundPath.ReadOnly = true;
			this.tbCloseSoundPath.Size = new System.Drawing.Size(256, 19);
			this.tbCloseSoundPath.TabIndex = 9;
			// 
			// tbOpenSoundPath
			// 
			this.tbOpenSoundPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbOpenSoundPath.Location = new System.Drawing.Point(227, 90);
			this.tbOpenSoundPath.Name = "tbOpenSoundPath";
			this.tbOpenSoundPath.ReadOnly = true;
			this.tbOpenSoundPath.Size = new System.Drawing.Size(256, 19);
			this.tbOpenSoundPath.TabIndex = 6;
			// 
			// cbCloseSound
			// 
			this.cbCloseSound.AutoSize = true;
			this.cbCloseSound.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbCloseSound.Location = new System.Drawing.Point(6, 118);
			this.cbCloseSound.Name = "cbCloseSound";
			this.cbCloseSound.Size = new System.Drawing.Size(219, 17);
			this.cbCloseSound.TabIndex = 8;
			this.cbCloseSound.Text = "ウィンドウを閉じる時にサウンドを再生(&O)";
			this.toolTip.SetToolTip(this.cbCloseSound, "ウィンドウを閉じる時に指定したサウンドを再生します");
			this.cbCloseSound.UseVisualStyleBackColor = true;
			// 
			// cbOpenSound
			// 
			this.cbOpenSound.AutoSize = true;
			this.cbOpenSound.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbOpenSound.Location = new System.Drawing.Point(6, 89);
			this.cbOpenSound.Name = "cbOpenSound";
			this.cbOpenSound.Size = new System.Drawing.Size(219, 17);
			this.cbOpenSound.TabIndex = 5;
			this.cbOpenSound.Text = "ウィンドウを開いた時にサウンドを再生(&S)";
			this.toolTip.SetToolTip(this.cbOpenSound, "ウィンドウを開いた時に指定したサウンドを再生します");
			this.cbOpenSound.UseVisualStyleBackColor = true;
			// 
			// openFileDialog
			// 
			this.openFileDialog.RestoreDirectory = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(417, 37);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 12);
			this.label5.TabIndex = 2;
			this.label5.Text = "タブの位置(&T)";
			// 
			// cbTabPosition
			// 
			this.cbTabPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTabPosition.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cbTabPosition.FormattingEnabled = true;
			this.cbTabPosition.Items.AddRange(new object[] {
            "上部",
            "左部",
            "右部",
            "下部"});
			this.cbTabPosition.Location = new System.Drawing.Point(419, 52);
			this.cbTabPosition.Name = "cbTabPosition";
			this.cbTabPosition.Size = new System.Drawing.Size(89, 20);
			this.cbTabPosition.TabIndex = 3;
			this.toolTip.SetToolTip(this.cbTabPosition, "ウェブブラウザを表示しているタブ位置を指定します");
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Controls.Add(this.tbWebpage);
			this.groupBox3.Controls.Add(this.btnInit);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.cbTabPosition);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox3.Location = new System.Drawing.Point(14, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(568, 140);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "ウェブブラウザ";
			// 
			// btnInit
			// 
			this.btnInit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnInit.Location = new System.Drawing.Point(419, 89);
			this.btnInit.Name = "btnInit";
			this.btnInit.Size = new System.Drawing.Size(143, 23);
			this.btnInit.TabIndex = 4;
			this.btnInit.Text = "初期状態に戻す(&I)...";
			this.toolTip.SetToolTip(this.btnInit, "ウェブサイトのリストを、初期状態に戻します");
			this.btnInit.UseVisualStyleBackColor = true;
			this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
			// 
			// colorDialog
			// 
			this.colorDialog.AnyColor = true;
			this.colorDialog.FullOpen = true;
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label8.AutoSize = true;
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label8.Location = new System.Drawing.Point(84, 608);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(274, 12);
			this.label8.TabIndex = 3;
			this.label8.Text = "※コントロールの上にポインターを置くとヘルプ表示されます";
			// 
			// btnAllInit
			// 
			this.btnAllInit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAllInit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAllInit.Location = new System.Drawing.Point(192, 632);
			this.btnAllInit.Name = "btnAllInit";
			this.btnAllInit.Size = new System.Drawing.Size(100, 40);
			this.btnAllInit.TabIndex = 5;
			this.btnAllInit.Text = "設定初期化...";
			this.toolTip.SetToolTip(this.btnAllInit, "全ての設定項目を初期化します");
			this.btnAllInit.UseVisualStyleBackColor = true;
			this.btnAllInit.Click += new System.EventHandler(this.btnAllInit_Click);
			// 
			// dlgOptions
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(594, 684);
			this.Controls.Add(this.btnAllInit);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnInfo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "dlgOptions";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ネタ帖之助 - オプション";
			this.Load += new System.EventHandler(this.dlgOptions_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbMemoBGColor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbWinBGColor)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="settings"></param>
		public dlgOptions(clsOptions settings)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Load reads this object, so it must not be null before the dialog is shown. The
			// caller's instance is written to directly on OK.
			m_settings = settings;
		}
		#endregion

		#region 項目設定関数
		/// <summary>
		/// 設定項目を画面に設定する
		/// </summary>
		/// <returns></returns>
		private bool SetConfigues()
		{
			// 設定項目からコントロールへ値設定
			tbWebpage.Text = m_settings.WebpageList;
			// The list has four items, so a stored value outside 0 to 3 (or -1 for no selection)
			// makes this setter throw.
			cbTabPosition.SelectedIndex = m_settings.TabPosition;
			cbAddDate2Memo.Checked = m_settings.AddDate2Memo;
			cbCurMoveEnd.Checked = m_settings.CursolMoveEnd;
			cbSelCopyClip.Checked = m_settings.SelectText2Clipboard;
			cbSaveCurPos.Checked = m_settings.SaveCursolPosition;
			tbMemoBGImagePath.Text = m_settings.MemoBackgroundImage;
			// FromHtml accepts both named colors and "#RRGGBB"; ToHtml in btnOK_Click writes one
			// of these forms back.
			pbMemoBGColor.BackColor = System.Drawing.ColorTranslator.FromHtml(m_settings.MemoBackgroundColor);
			cbFixedFont.Checked = m_settings.FixedFont;
			cbOnIme.Checked = m_settings.onIME;
			cbViewTime.Checked = m_settings.ViewTime;
			cbSaveWinPosition.Checked = m_settings.SaveWindowPosition;
			cbCheckCal.Checked = m_settings.Chack2Calender;
			cbOpacity.Checked = m_settings.WindowOpacity;
			cbOpenSound.Checked = m_settings.OpeningSound;
			cbCloseSound.Checked = m_settings.ClosingSound;
			tbOpenSoundPath.Text = m_settings.OpeningSoundPath;
			tbCloseSoundPath.Text = m_settings.ClosingSoundPath;
			// Same 0 to 3 range rule as cbTabPosition; the index order follows the four focus
			// items listed in InitializeComponent.
			cbStartFocus.SelectedIndex = m_settings.StartForcus;
			pbWinBGColor.BackColor = System.Drawing.ColorTranslator.FromHtml(m_settings.BackgroundColor);
			tbBGImagePath.Text = m_settings.BackgroundImage;
			// Always returns true; the result carries no failure information.
			return true;
		}
		#endregion

		#region ダイアログイベント処理関数
		/// <summary>
		/// ダイアログをロードしたときの処理
		/// </summary>
		private void dlgOptions_Load(object sender, System.EventArgs e)
		{
			// 設定項目を単独でコントロールに設定したい場合はSetConfigures関数を使用してください。
			SetConfigues();
		}

		/// <summary>
		/// ＯＫボタンを押したときの処理
		/// </summary>
		///
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			//
			// 設定値を設定する
			//
			m_settings.WebpageList = tbWebpage.Text;
			// The index is saved in the list's item order: 0 top, 1 left, 2 right, 3 bottom.
			m_settings.TabPosition = cbTabPosition.SelectedIndex;
			m_settings.AddDate2Memo = cbAddDate2Memo.Checked;
			m_settings.CursolMoveEnd = cbCurMoveEnd.Checked;
			m_settings.SelectText2Clipboard = cbSelCopyClip.Checked;
			m_settings.SaveCursolPosition = cbSaveCurPos.Checked;
			// Converts the preview box color into the string form that SetConfigues reads back
			// with FromHtml.
			m_settings.MemoBackgroundColor = System.Drawing.ColorTranslator.ToHtml(pbMemoBGColor.BackColor);
			m_settings.MemoBackgroundImage = tbMemoBGImagePath.Text;
			m_settings.FixedFont = cbFixedFont.Checked;
			// onIME and ViewTime are copied through this like the others; the qualifier makes no
			// difference.
			m_settings.onIME = this.cbOnIme.Checked;
			m_settings.ViewTime = this.cbViewTime.Checked;
			m_settings.SaveWindowPosition = cbSaveWinPosition.Checked;
			m_settings.Chack2Calender = cbCheckCal.Checked;
			m_settings.WindowOpacity = cbOpacity.Checked;
			m_settings.OpeningSound= cbOpenSound.Checked;
			m_settings.ClosingSound = cbCloseSound.Checked;
			m_settings.OpeningSoundPath= tbOpenSoundPath.Text;
			m_settings.ClosingSoundPath= tbCloseSoundPath.Text;
			// The index is saved in item order: 0 tab, 1 clip memo, 2 calendar, 3 inside tab.
			m_settings.StartForcus = cbStartFocus.SelectedIndex;
			m_settings.BackgroundColor = System.Drawing.ColorTranslator.ToHtml(pbWinBGColor.BackColor);
			// This runs before the close that btnOK's DialogResult.OK also triggers, so the caller
			// sees the new values once ShowDialog returns.
			m_settings.BackgroundImage = tbBGImagePath.Text;

			// ダイアログを閉じる
			this.Close();
		}

		/// <summary>
		/// 開くウェブページのリストがフォーカスを失ったら、正規表現で整形する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbWebpage_Leave(object sender, System.EventArgs e)
		{
			// Reads the control that raised the event; only tbWebpage is wired to this handler.
			string str = ((TextBox)sender).Text;

			// Multiline lets ^ and $ match at each line. Because \s also matches line breaks, the
			// gap between name and address can cross lines. A one-word line can therefore pair
			// with the first word of the next line, and blank lines are skipped as leading
			// whitespace.
			System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^\s*(?<name>[\S]+)\s+(?<url>\S+)\s*$", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.Multiline);
			// With no matching line, the result stays empty and the text box is cleared.
			string ret = string.Empty;
			// Walks every match in order, so the output keeps the input's entry order.
			for (System.Text.RegularExpressions.Match ma = reg.Match(str); ma.Success; ma = ma.NextMatch())
			{
				// 見つかったグループを値出力
				try
				{
					// Example: "  News   a/b  " becomes "News", a tab, "a/b" and a newline. A line
					// with three words such as "x y z" cannot reach $ after the second word and is
					// dropped. Lines starting with "#" still match, because "#" is not whitespace.
					ret += string.Format("{0}\t{1}" + Environment.NewLine, ma.Groups["name"].Value, ma.Groups["url"].Value);
				}
				catch { }
			}
			// Replaces the user's text wholesale with the rebuilt list, including the added
			// trailing newline.
			tbWebpage.Text = ret;
		}

		/// <summary>
		/// メモクリップの背景イメージのパスをファイルダイアログで設定する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMemoBGPath_Click(object sender, System.EventArgs e)
		{
			// The file dialog is shared by four handlers, so each one sets its own Title and
			// Filter before showing it.
			this.openFileDialog.Title = "メモクリップの背景画像ファイルを指定してください";
			this.openFileDialog.Filter = "ビットマップ(*.bmp)|*.bmp";
			System.Windows.Forms.DialogResult res = this.openFileDialog.ShowDialog();
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				// The text box changes only on OK; cancelling the picker keeps the previous path.
				this.tbMemoBGImagePath.Text = this.openFileDialog.FileName;
			}
		}

		/// <summary>
		/// ウィンドウ部分の背景イメージのパスをファイルダイアログで取得する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBGPath_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog.Title = "ウィンドウの背景画像ファイルを指定してください";
			this.openFileDialog.Filter = "ビットマップ(*.bmp)|*.bmp";
			System.Windows.Forms.DialogResult res = this.openFileDialog.ShowDialog();
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				// Like the memo image picker, the path changes only when the picker returns OK.
				tbBGImagePath.Text = this.openFileDialog.FileName;
			}
		}

		/// <summary>
		/// ウィンドウを開く時のサウンドをファイルダイアログで取得する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOpenSoundPath_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog.Title = "開く時のサウンドファイルを指定してください";
			// Limits the choice to .wav files; the chosen path is shown read-only and saved as
			// OpeningSoundPath on OK.
			this.openFileDialog.Filter = "WAVファイル(*.wav)|*.wav";
			System.Windows.Forms.DialogResult res = this.openFileDialog.ShowDialog();
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				tbOpenSoundPath.Text = this.openFileDialog.FileName;
			}
		}

		/// <summary>
		/// ウィンドウを閉じる時のサウンドをファイルダイアログで取得する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCloseSoundPath_Click(object sender, System.EventArgs e)
		{
			this.openFileDialog.Title = "閉じる時のサウンドファイルを指定してください";
			// Same pattern for the closing sound, saved as ClosingSoundPath on OK.
			this.openFileDialog.Filter = "WAVファイル(*.wav)|*.wav";
			System.Windows.Forms.DialogResult res = this.openFileDialog.ShowDialog();
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				tbCloseSoundPath.Text = this.openFileDialog.FileName;
			}
		}

		/// <summary>
		/// メモクリップの背景色をフォームで取得する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnMemoBGColor_Click(object sender, System.EventArgs e)
		{
			// Seeds the shared color dialog with the current color so that cancelling or reopening
			// starts from it.
			this.colorDialog.Color = pbMemoBGColor.BackColor;
			System.Windows.Forms.DialogResult res = this.colorDialog.ShowDialog();
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				// Only the preview box changes here; the setting itself is updated when OK is
				// pressed.
				this.pbMemoBGColor.BackColor = this.colorDialog.Color;
			}
		}

		/// <summary>
		/// ウィンドウの背景色をフォームで取得する。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnWinBGColor_Click(object sender, System.EventArgs e)
		{
			this.colorDialog.Color = pbWinBGColor.BackColor;
			System.Windows.Forms.DialogResult res = this.colorDialog.ShowDialog();
			if (res == System.Windows.Forms.DialogResult.OK)
			{
				// As with the memo color, the saved value comes from this BackColor only when OK
				// is pressed.
				this.pbWinBGColor.BackColor = this.colorDialog.Color;
			}
		}


		/// <summary>
		/// ウェブページのリストを初期化する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnInit_Click(object sender, System.EventArgs e)
		{
			// Button2 (No) is the default, so pressing Enter does not reset the list.
			DialogResult res = MessageBox.Show("ウェブページのリストを初期化します\nよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (res == DialogResult.Yes)
			{
				// The defaults use several tabs for alignment and start with a blank line. They
				// are kept as written unless focus later leaves tbWebpage, when the Leave handler
				// drops the blank line and reduces each gap to one tab. Lines prefixed with "#"
				// follow the tooltip's convention for disabled entries.
				tbWebpage.Text =
					"\r\n" +
					"GoogleNews\t\thttp://news.google.co.jp/\r\n" +
					"2ch痛いニュース\thttp://blog.livedoor.jp/dqnplus/\r\n" +
					"#ガジェット通信\thttp://getnews.jp/\r\n" +
					"#サイゾー\t\thttp://www.cyzo.com/\r\n" +
					"#ZAKZAK\t\t\thttp://www.zakzak.co.jp/\r\n" +
					"#GIGAZINE\t\thttp://gigazine.net/\r\n" +
					"#開発者サイト\thttp://blog.developer.example\r\n" +
					"#iGoogle\t\t\thttp://www.google.co.jp/ig\r\n" +
					"#GoogleReader\thttp://www.google.com/reader/view/#overview-page#\r\n" +
					"#はてなブ\t\thttp://b.hatena.ne.jp/\r\n" +
					"#FaceBook\t\thttp://www.facebook.com/\r\n" +
					"#mixi\t\t\thttp://mixi.jp/\r\n" +
					"#Evernote\t\thttps://www.evernote.com/Login.action?targetUrl=%2FHome.action\r\n" +
					"#Twitter\t\thttps://twitter.com/\r\n" +
					"#Youtube\t\thttp://www.youtube.com\r\n" +
					"#ニコニコ動画\thttp://www.nicovideo.jp/my/top\r\n" +
					"#LAN共有ホルダ\t\\\\192.168.1.1\r\n" +
					"";
			}
		}

		/// <summary>
		/// 全ての設定項目を初期化する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAllInit_Click(object sender, System.EventArgs e)
		{
			// Button2 (No) is the default, so a reset needs an explicit Yes.
			DialogResult res = MessageBox.Show("全ての設定項目を初期化しますか？\n\nまた、ウィンドウ位置やカレンダー印などの情報も初期化されます。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (res == DialogResult.Yes)
			{
				// The reset acts on the caller's own settings object, not on a copy held by the
				// dialog.
				clsOptions.AllInitialize(this.m_settings);
				// Reloads every control so the form shows whatever AllInitialize left in the
				// settings.
				SetConfigues();
			}
		}

		/// <summary>
		/// ロゴマークをクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Gives audible feedback only; no setting changes.
			System.Media.SystemSounds.Beep.Play();
		}

		/// <summary>
		/// 情報ボタンを押したときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnInfo_Click(object sender, System.EventArgs e)
		{
			// Hands a fixed web address to Process.Start, which opens it with the system's default
			// handler.
			System.Diagnostics.Process.Start("http://blog.developer.example/?page_id=707");
		}
		#endregion
	}
}
