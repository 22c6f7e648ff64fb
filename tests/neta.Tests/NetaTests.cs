using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using neta;
using WindowsLive.Writer.Api;
using WriterHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// ホスト（Writer のスタンドイン）から起動したプラグインを通して、各機能を確かめる
/// </summary>
public class NetaTests : IDisposable
{
    /// <summary>
    /// Because the host is built per test, every test starts with an empty store and a freshly
    /// initialised plugin.
    /// </summary>
    private clsHostForm m_host = new clsHostForm();     // 起動：属性でプラグインを探して Initialize する
    /// <summary>
    /// Same store as the plugin's own settings (checked in
    /// Registration_HostInitialisesPluginWithItsStore), so values set here are what the plugin
    /// reads and values it saves can be read here.
    /// </summary>
    private clsOptions m_settings;
    /// <summary>
    /// Holds the first exception thrown inside a WhenShown action, so Options can rethrow it on the
    /// test's own call path once the modal call returns.
    /// </summary>
    private Exception m_error = null;

    public NetaTests()
    {
        // Showing the host puts it in Application.OpenForms, which is where Dispose finds it.
        m_host.Show();
        m_settings = new clsOptions(m_host.m_options);
        // Gives every test two tabs, A and B, unless the test replaces the list;
        // Window_ClockOpacityBackgroundAndFirstFocus relies on a second tab at index 1.
        m_settings.WebpageList = "A\thttp://127.0.0.1:1/a\r\nB\thttp://127.0.0.1:1/b\r\n";
    }

    public void Dispose()
    {
        // The list is copied first because disposing a form removes it from OpenForms, which would
        // break a live enumeration.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
    }

    private clsView Open()
    {
        // Last picks the newest view, since a test may open several without closing the earlier
        // ones.
        m_host.btnInsert.PerformClick();                // 挿入メニュー
        return Application.OpenForms.OfType<clsView>().Last();
    }

    private static T Field<T>(object target, string name)
    {
        // Only fields declared on the object's runtime type are found; an unknown name makes
        // GetField return null and the call throws NullReferenceException.
        return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    private static void Handler(object form, string name, object sender)
    {
        // Runs a private event handler directly with EventArgs.Empty, so a test can fire, say, a
        // deactivate handler without a real focus change.
        form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { sender, EventArgs.Empty });
    }

    /// <summary>
    /// 次に開くモーダルなフォームを act で操作する（失敗したら閉じて、後で報告する）
    /// </summary>
    private void WhenShown(Func<Form, bool> match, Action<Form> act)
    {
        // A Forms timer ticks on the UI thread's message loop, which keeps running inside a modal
        // dialog, so the action runs while the caller is still blocked; it polls every 100 ms
        // until a matching form exists.
        Timer timer = new Timer();
        timer.Interval = 100;
        timer.Tick += delegate {
            // LastOrDefault takes the newest matching form, so the host or an earlier view does
            // not satisfy a broad match.
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(match);
            if (form == null)
                return;
            // Stopped before acting, so the action runs at most once even if it opens further
            // forms.
            timer.Stop();
            try {
                act(form);
            } catch (Exception ex) {
                // Only the first failure is kept; closing the form ends the modal call, so the
                // test returns and reports instead of hanging.
                m_error = m_error ?? ex;
                form.Close();
            }
        };
        timer.Start();
    }

    private void Press(Func<Form, bool> match, string button)
    {
        // Single throws when no button or several buttons carry that text, and WhenShown records
        // it as the error.
        WhenShown(match, f => f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
    }

    private void Options(Action<dlgOptions> act)
    {
        // Armed before the click because PerformClick on the options button does not return until
        // the dialog is closed.
        WhenShown(f => f is dlgOptions, f => act((dlgOptions)f));
        m_host.btnOptions.PerformClick();               // オプションボタン（モーダル）
        // Every Options action must leave the dialog closed, by OK, Cancel or Close.
        Assert.Empty(Application.OpenForms.OfType<dlgOptions>());
        // Rethrown here so an assertion that failed inside the dialog fails the test instead of
        // only closing the dialog.
        if (m_error != null)
            throw m_error;
    }

    private static bool MessageBox(Form f)
    {
        // A message box is recognised by its form type's name, so no reference to that type is
        // needed.
        return f.GetType().Name == "MessageBoxForm";
    }

    [Fact]
    public void Registration_HostInitialisesPluginWithItsStore()
    {
        // The host found neta by its attribute, took the window title and button text from the
        // attributes, loaded the button image from the resource, and enabled options as the
        // attribute asks.
        Assert.IsType<neta.neta>(m_host.m_plugin);
        Assert.Equal("ネタ帖之助", m_host.Text);
        Assert.Equal("ネタ帖之助", m_host.btnInsert.Text);
        Assert.NotNull(m_host.btnInsert.Image);
        Assert.True(m_host.btnOptions.Enabled);

        clsOptions own = Field<clsOptions>(m_host.m_plugin, "m_settings");   // Initialize で作られた設定
        Assert.Same(m_host.m_options, Field<IProperties>(own, "m_properties"));
        Assert.Equal(2, own.TabPosition);               // 既定値
        Assert.Equal("#FFFACD", own.MemoBackgroundColor);
        // Writing 0 through the test's object and then resetting through the plugin's object
        // leaves 2 in the store, which shows both objects share one store and that the reset
        // default is 2.
        m_settings.TabPosition = 0;
        clsOptions.AllInitialize(own);
        Assert.Equal(2, m_host.m_options.GetInt("TABPOSITION", -9));
        Assert.Equal(clsOptions.c_init_webpagelist, m_host.m_options.GetString("WEBPAGELIST", null));
        // The reset writes the work-date key as an empty string, not a missing key, so the -9 and
        // null defaults are not returned.
        Assert.Equal("", m_host.m_options.GetString("_SAVEWORKDATE", null));
    }

    [Fact]
    public void Insert_OpensWindowAndNextOpeningRestoresWhatClosingSaved()
    {
        string content = string.Empty;
        // CreateContent returns OK, and the view is still visible afterwards, so the window stays
        // open after the call returns.
        Assert.Equal(DialogResult.OK, m_host.m_plugin.CreateContent(m_host, ref content));
        clsView view = Application.OpenForms.OfType<clsView>().Single();
        Assert.True(view.Visible);
        Field<TextBox>(view, "tbMemo").Text = "ネタ";
        view.Location = new Point(30, 40);
        view.Size = new Size(700, 500);
        Field<SplitContainer>(view, "splitContainerMain").SplitterDistance = 400;
        Field<TabControl>(view, "tabControl").SelectedIndex = 1;
        // Closing the window is what saves the memo and the window layout into the store.
        Field<Button>(view, "btnClose").PerformClick();     // 閉じる(X)

        Assert.True(view.IsDisposed);
        // The saved memo starts with the typed text and a newline because a date line is appended
        // by default (see Memo_DateLineIsAppendedOnlyWithAddDate2Memo).
        Assert.StartsWith("ネタ" + Environment.NewLine, m_settings._save_Memo);
        // Order: X, Y, width, height, splitter distance, selected tab.
        Assert.Equal(new[] { 30, 40, 700, 500, 400, 1 }, new[] { m_settings._save_WindowX, m_settings._save_WindowY,
            m_settings._save_WindowWidth, m_settings._save_WindowHeight, m_settings._save_SplitDist, m_settings._save_SelectedTab });

        view = Open();
        Assert.Equal(m_settings._save_Memo, Field<TextBox>(view, "tbMemo").Text);
        Assert.Equal(new Point(30, 40), view.Location);
        Assert.Equal(new Size(700, 500), view.Size);
        Assert.Equal(400, Field<SplitContainer>(view, "splitContainerMain").SplitterDistance);
        Assert.Equal(1, Field<TabControl>(view, "tabControl").SelectedIndex);
    }

    [Fact]
    public void WindowState_NotRestoredWhenSaveWindowPositionOff()
    {
        m_settings.SaveWindowPosition = false;
        m_settings._save_WindowWidth = 700;
        m_settings._save_WindowHeight = 500;
        // With SaveWindowPosition off, the saved 700 x 500 size is ignored when the window opens.
        Assert.NotEqual(new Size(700, 500), Open().Size);
    }

    [Fact]
    public void Tabs_AreTheEnabledLinesInOrderWhereTabPositionSays()
    {
        // The empty line and the '#' line give no tab, and a run of spaces works as a separator
        // like a tab, so only One and Two appear, in list order.
        m_settings.WebpageList = "\r\nOne\thttp://127.0.0.1:1/1\r\n#Off\thttp://127.0.0.1:1/off\r\nTwo   http://127.0.0.1:1/2\r\n";
        m_settings.TabPosition = 0;
        TabControl tabs = Field<TabControl>(Open(), "tabControl");

        Assert.Equal(new[] { "One", "Two" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
        Assert.All(tabs.TabPages.Cast<TabPage>(), t => Assert.IsType<clsTabpage>(Assert.Single(t.Controls.Cast<Control>())));
        // TabPosition 0 maps to Top.
        Assert.Equal(TabAlignment.Top, tabs.Alignment);
    }

    [Fact]
    public void Tabs_AddressThatIsNotUriShowsErrorAndOthersStillOpen()
    {
        m_settings.WebpageList = "Bad not-a-uri\r\nGood\thttp://127.0.0.1:1/\r\n";
        string error = null;
        // Records the title and text of the error box, then clicks its single button so Open can
        // carry on.
        WhenShown(MessageBox, f => { error = f.Text + ":" + Field<string>(f, "msgbox_text"); f.Controls.OfType<Button>().Single().PerformClick(); });
        TabControl tabs = Field<TabControl>(Open(), "tabControl");

        // The name and address are separated by an ideographic space; the bad line is reported and
        // skipped while the good one still opens.
        Assert.Equal("エラー:以下のウェブページの登録に失敗しました\n\n名前：Bad\u3000アドレス：not-a-uri", error);
        Assert.Equal(new[] { "Good" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
    }

    [Fact]
    public void Memo_DateLineIsAppendedOnlyWithAddDate2Memo()
    {
        clsView view = Open();
        Field<TextBox>(view, "tbMemo").Text = "typed";
        view.Close();
        string[] lines = m_settings._save_Memo.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        // The appended line has the form MM/dd(day) HH:mm, and the saved text is "typed", NewLine,
        // that line, NewLine, which is why the split ends with an empty string.
        Assert.Matches(@"^\d\d/\d\d\(.+\) \d\d:\d\d$", lines[1]);
        Assert.Equal(new[] { "typed", lines[1], "" }, lines);

        m_settings.AddDate2Memo = false;
        view = Open();
        Field<TextBox>(view, "tbMemo").Text = "as typed";
        view.Close();
        // With AddDate2Memo off, the text is saved exactly as typed, with no trailing newline.
        Assert.Equal("as typed", m_settings._save_Memo);
    }

    [Fact]
    public void Memo_ColourFontCursorAndImeFromSettings()
    {
        m_settings.MemoBackgroundColor = "#112233";
        m_settings.FixedFont = true;
        m_settings._save_Memo = "0123456789";
        m_settings._save_CursorPos = 2;
        m_settings._save_CursorPosSelected = 3;
        // The saved cursor position 2 and selection length 3 come back as the selection of the
        // memo.
        TextBox memo = Field<TextBox>(Open(), "tbMemo");

        Assert.Equal(ColorTranslator.FromHtml("#112233"), memo.BackColor);
        Assert.Equal("ＭＳ ゴシック", memo.Font.OriginalFontName);
        Assert.Equal(2, memo.SelectionStart);
        Assert.Equal(3, memo.SelectionLength);
        Assert.Equal(ImeMode.On, memo.ImeMode);

        m_settings.FixedFont = false;
        m_settings.SaveCursolPosition = false;
        memo = Field<TextBox>(Open(), "tbMemo");
        // SaveCursolPosition off restores no selection.
        Assert.Equal("MS UI Gothic", memo.Font.OriginalFontName);
        Assert.Equal(0, memo.SelectionLength);
    }

    [Fact]
    public void Calendar_MarksTheOpeningDayAndTheDaysMarkedBefore()
    {
        DateTime before = new DateTime(2026, 1, 2);
        // The work-date store is a comma-terminated list of yyMMdd strings, so "260102," is the
        // single date 2026-01-02 built on the line above.
        m_settings._save_WorkDate = "260102,";
        clsView view = Open();
        // With Chack2Calender off, nothing is bolded and the stored list is left as it was.
        Assert.Empty(Field<MonthCalendar>(view, "monthCalendar").BoldedDates);  // 印を付けない設定
        view.Close();
        Assert.Equal("260102,", m_settings._save_WorkDate);                       // 前の印は残る

        m_settings.Chack2Calender = true;
        view = Open();
        // Sorted before comparing because the order of BoldedDates is not asserted; today and the
        // earlier date are both bolded.
        Assert.Equal(new[] { DateTime.Today, before }, Field<MonthCalendar>(view, "monthCalendar").BoldedDates.OrderByDescending(d => d));
        view.Close();
        // Today is added to the saved list; the trailing comma gives the final empty string after
        // Split.
        Assert.Equal(new[] { DateTime.Today.ToString("yyMMdd"), "260102", "" }, m_settings._save_WorkDate.Split(',').OrderByDescending(d => d));
    }

    [Fact]
    public void Window_ClockOpacityBackgroundAndFirstFocus()
    {
        m_settings.WindowOpacity = true;
        m_settings.BackgroundColor = "#102030";
        m_settings.StartForcus = 2;
        clsView view = Open();
        DateTime until = DateTime.Now.AddSeconds(3);
        // The clock text is set by the view's timer, so messages are pumped for up to three
        // seconds until the title shows it.
        while (!view.Text.StartsWith("ネタ帖之助 - ただいまの時刻：") && DateTime.Now < until)
            Application.DoEvents();

        Assert.Matches(@"：\d\d:\d\d:\d\d$", view.Text);
        // Opacity is compared to two decimal places.
        Assert.Equal(0.8, view.Opacity, 2);
        Assert.Equal(ColorTranslator.FromHtml("#102030"), view.BackColor);
        // StartForcus 2 puts the first focus on the calendar; 3, used below, puts it inside the
        // selected tab's page.
        Assert.Same(Field<MonthCalendar>(view, "monthCalendar"), view.ActiveControl);

        m_settings.ViewTime = false;
        m_settings.StartForcus = 3;
        m_settings._save_SelectedTab = 1;
        view = Open();
        // ViewTime off leaves the clock timer stopped.
        Assert.False(Field<Timer>(view, "timer").Enabled);
        Assert.True(Field<TabControl>(view, "tabControl").TabPages[1].Controls[0].ContainsFocus);     // タブ内

        CultureInfo culture = CultureInfo.CurrentCulture;
        // CurrentCulture is set for the whole thread, which every test shares, so the finally
        // block must restore it.
        CultureInfo.CurrentCulture = new CultureInfo("ko-KR");
        try {
            // Under a Korean culture the view sets m_Locale.
            Assert.True(Field<bool>(Open(), "m_Locale"));       // 外国
        } finally {
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void Sounds_PlayOnlyAFileThatExists()
    {
        string wav = Path.Combine(Path.GetTempPath(), "neta_open.wav");
        using (BinaryWriter w = new BinaryWriter(File.Create(wav))) {     // 無音の PCM（1 サンプル）
            // 38 is the RIFF size, that is the 46 bytes written minus the 8-byte RIFF header: mono
            // 16-bit at 8000 Hz, so the byte rate is 16000 and the block align is 2.
            w.Write("RIFF".ToCharArray()); w.Write(38); w.Write("WAVEfmt ".ToCharArray());
            w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
            w.Write("data".ToCharArray()); w.Write(2); w.Write((short)0);
        }
        m_settings.OpeningSound = true;
        m_settings.OpeningSoundPath = wav;
        m_settings.ClosingSound = true;
        m_settings.ClosingSoundPath = wav + ".missing";
        clsView view = Open();
        // The closing sound path does not exist, yet closing still completes and saves the layout,
        // so width is no longer the reset value -1.
        view.Close();
        Assert.True(view.IsDisposed);
        Assert.NotEqual(-1, m_settings._save_WindowWidth);
    }

    [Fact]
    public void Deactivate_CopiesSelectedMemoTextOnlyWithSelectText2Clipboard()
    {
        clsView view = Open();
        TextBox memo = Field<TextBox>(view, "tbMemo");
        memo.Text = "abcdef";
        memo.Select(1, 3);
        Clipboard.SetText("before");
        // Without SelectText2Clipboard, deactivation leaves the clipboard as it was.
        Handler(view, "clsView_Deactivate", view);
        Assert.Equal("before", Clipboard.GetText());

        m_settings.SelectText2Clipboard = true;
        Handler(view, "clsView_Deactivate", view);
        // Select(1, 3) on "abcdef" covers "bcd", which is what deactivation copies.
        Assert.Equal("bcd", Clipboard.GetText());
    }

    [Fact]
    public void Options_ShowsTheStoreAndOkWritesTheControlsBack()
    {
        m_settings.TabPosition = 3;
        m_settings.MemoBackgroundColor = "#112233";
        Options(dlg => {
            Assert.Equal(m_settings.WebpageList, Field<TextBox>(dlg, "tbWebpage").Text);
            // Each control shows the store: TabPosition 3 as index 3, the colour string as the
            // picture box colour, and ViewTime true by default.
            Assert.Equal(3, Field<ComboBox>(dlg, "cbTabPosition").SelectedIndex);
            Assert.Equal(ColorTranslator.FromHtml("#112233"), Field<PictureBox>(dlg, "pbMemoBGColor").BackColor);
            Assert.True(Field<CheckBox>(dlg, "cbViewTime").Checked);
            Field<TextBox>(dlg, "tbWebpage").Text = "C\thttp://127.0.0.1:1/c\r\n";
            Field<ComboBox>(dlg, "cbTabPosition").SelectedIndex = 1;
            Field<CheckBox>(dlg, "cbViewTime").Checked = false;
            Field<ComboBox>(dlg, "cbStartFocus").SelectedIndex = 3;
            Field<TextBox>(dlg, "tbOpenSoundPath").Text = "/tmp/o.wav";
            Field<Button>(dlg, "btnOK").PerformClick();
        });
        Assert.Equal("C\thttp://127.0.0.1:1/c\r\n", m_settings.WebpageList);
        Assert.Equal(1, m_settings.TabPosition);
        Assert.False(m_settings.ViewTime);
        Assert.Equal(3, m_settings.StartForcus);
        Assert.Equal("/tmp/o.wav", m_settings.OpeningSoundPath);
        // The colour was not touched, so OK writes the same string back.
        Assert.Equal("#112233", m_settings.MemoBackgroundColor);
    }

    [Fact]
    public void Options_CancelWritesNothing()
    {
        Options(dlg => {
            Field<ComboBox>(dlg, "cbTabPosition").SelectedIndex = 0;
            Field<CheckBox>(dlg, "cbFixedFont").Checked = true;
            Field<Button>(dlg, "btnCancel").PerformClick();
        });
        // The -9 sentinel shows that TABPOSITION was never written, because Cancel stores nothing
        // and the constructor only set the webpage list.
        Assert.Equal(-9, m_host.m_options.GetInt("TABPOSITION", -9));
        Assert.False(m_host.m_options.GetBoolean("FIXEDFONT", false));
    }

    [Fact]
    public void Options_WebpageListIsTidiedWhenItLosesFocus()
    {
        Options(dlg => {
            TextBox list = Field<TextBox>(dlg, "tbWebpage");
            list.Text = "  One    http://127.0.0.1:1/1  \r\nnoaddress\r\n#Off http://127.0.0.1:1/off\r\n\r\n";
            Handler(dlg, "tbWebpage_Leave", list);
            // On leaving the box, blank lines and lines with no address are dropped, surrounding
            // spaces are trimmed, a space run becomes a tab, '#' lines are kept, and each line
            // ends with NewLine.
            Assert.Equal("One\thttp://127.0.0.1:1/1" + Environment.NewLine + "#Off\thttp://127.0.0.1:1/off" + Environment.NewLine, list.Text);
            dlg.Close();
        });
    }

    [Fact]
    public void Options_ColourAndSoundPickersFillTheirBoxes()
    {
        string wav = Path.Combine(Path.GetTempPath(), "neta_pick.wav");
        File.WriteAllText(wav, "");
        Color picked = Color.Empty;
        Options(dlg => {
            // The colour dialog is modal too, so a second watcher is armed before its button is
            // clicked; the swatch's colour is read first so the test knows what it chose.
            WhenShown(f => f.Text == "Color", f => {
                Control swatch = f.Controls.Cast<Control>().Single(c => c.GetType().Name == "BaseColorControl").Controls[9];
                picked = (Color)swatch.GetType().GetProperty("InternalColor").GetValue(swatch);
                // OnClick is protected, so it is called by reflection to select the swatch as a
                // mouse click would.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(swatch, new object[] { EventArgs.Empty });
                f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            Field<Button>(dlg, "btnMemoBGColor").PerformClick();
            // Colours are compared with ToArgb because Color equality also compares names, so a
            // named colour would not equal the same ARGB value.
            Assert.Equal(picked.ToArgb(), Field<PictureBox>(dlg, "pbMemoBGColor").BackColor.ToArgb());

            WhenShown(f => f.Text == "閉じる時のサウンドファイルを指定してください", f => {
                // The dialog checks that the file exists, which is why an empty file was created
                // above.
                f.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = wav;
                f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
            });
            Field<OpenFileDialog>(dlg, "openFileDialog").InitialDirectory = Path.GetTempPath();
            Field<Button>(dlg, "btnCloseSoundPath").PerformClick();
            Assert.Equal(wav, Field<TextBox>(dlg, "tbCloseSoundPath").Text);
            Field<Button>(dlg, "btnOK").PerformClick();
        });
        Assert.Equal(ColorTranslator.ToHtml(picked), m_settings.MemoBackgroundColor);
        Assert.Equal(wav, m_settings.ClosingSoundPath);
    }

    [Fact]
    public void Options_DefaultListIsPutBackOnlyAfterYes()
    {
        Options(dlg => {
            TextBox list = Field<TextBox>(dlg, "tbWebpage");
            // btnInit asks for confirmation in a modal box, so the answer is armed before the
            // click; No leaves the list unchanged.
            Press(MessageBox, "No");
            Field<Button>(dlg, "btnInit").PerformClick();
            Assert.Equal(m_settings.WebpageList, list.Text);

            Press(MessageBox, "Yes");
            Field<Button>(dlg, "btnInit").PerformClick();
            // Yes puts the default list into the box.
            Assert.StartsWith("\r\nGoogleNews\t\thttp://news.google.co.jp/\r\n", list.Text);
            Assert.Contains("\r\n#LAN共有ホルダ\t\\\\192.168.1.1\r\n", list.Text);
            dlg.Close();
        });
    }

    [Fact]
    public void Options_AllInitializeAfterYesResetsEverySettingAndShowsIt()
    {
        m_settings.TabPosition = 0;
        m_settings.FixedFont = true;
        m_settings._save_WindowX = 99;
        Options(dlg => {
            Press(MessageBox, "Yes");
            // Resetting after Yes refreshes the controls at once and, as the checks after the
            // dialog show, resets the store too, including saved window state, which goes back to
            // -1.
            Field<Button>(dlg, "btnAllInit").PerformClick();
            Assert.Equal(clsOptions.c_init_webpagelist, Field<TextBox>(dlg, "tbWebpage").Text);
            Assert.Equal(2, Field<ComboBox>(dlg, "cbTabPosition").SelectedIndex);
            Assert.False(Field<CheckBox>(dlg, "cbFixedFont").Checked);
            dlg.Close();
        });
        Assert.Equal(2, m_settings.TabPosition);
        Assert.False(m_settings.FixedFont);
        Assert.Equal(-1, m_settings._save_WindowX);
    }
}
