/*
 * Wraps the plugin's IProperties store in typed properties, one string key per setting, so reads
 * and writes go straight to the store and not to fields of this object. Each getter passes a
 * fallback default, so a key that was never written still yields a usable value. AllInitialize
 * writes every key at once to reset the store. The ordinary properties are user options, while the
 * _save_ group holds window, memo and calendar state that the viewer form writes when it closes
 * and reads back on its next load.
 */
using System.Text;
using WindowsLive.Writer.Api;

namespace neta
{
    public class clsOptions
    {
        /// <summary>
        /// Default tab list with one entry per line: a name, whitespace, then an address. The
        /// viewer splits it on line feeds, requires exactly two whitespace-free fields, and skips
        /// any entry whose name starts with '#', so only the first two entries here open as tabs.
        /// The leading blank line matches nothing and is ignored.
        /// </summary>
        public const string c_init_webpagelist = "\r\nGoogleNews\t\thttp://news.google.co.jp/\r\n2ch痛いニュース\thttp://blog.livedoor.jp/dqnplus/\r\n#ガジェット通信\thttp://getnews.jp/\r\n#サイゾー\t\thttp://www.cyzo.com/\r\n#ZAKZAK\t\t\thttp://www.zakzak.co.jp/\r\n#GIGAZINE\t\thttp://gigazine.net/\r\n#開発者サイト\thttp://blog.publisher.example\r\n#iGoogle\t\t\thttp://www.google.co.jp/ig\r\n#GoogleReader\thttp://www.google.com/reader/view/#overview-page#\r\n#はてなブ\t\thttp://b.hatena.ne.jp/\r\n#FaceBook\t\thttp://www.facebook.com/\r\n#mixi\t\t\thttp://mixi.jp/\r\n#Evernote\t\thttps://www.evernote.com/Login.action?targetUrl=%2FHome.action\r\n#Twitter\t\thttps://twitter.com/\r\n#Youtube\t\thttp://www.youtube.com\r\n#ニコニコ動画\thttp://www.nicovideo.jp/my/top\r\n#LAN共有ホルダ\t\\\\192.168.1.1\r\n";

        /// <summary>
        /// Backing store for every property; two clsOptions built on the same IProperties read and
        /// write the same values. It is not checked for null, so a null store fails on the first
        /// property access.
        /// </summary>
        private IProperties m_properties = null;

        public clsOptions(IProperties properties)
        {
            m_properties = properties;
        }

        /// <summary>
        /// Resets every setting through the setters, including the _save_ state, so the next viewer
        /// load starts with default placement, tab, memo and calendar. The values match the getter
        /// fallbacks except the two sound paths, which get a file path here but fall back to empty
        /// when the key is unset. Always returns true.
        /// </summary>
        public static bool AllInitialize(clsOptions cls)
        {
            cls.WebpageList = clsOptions.c_init_webpagelist;
            cls.TabPosition = 2;
            cls.AddDate2Memo = true;
            cls.CursolMoveEnd = false;
            cls.SelectText2Clipboard = false;
            cls.SaveCursolPosition = true;
            cls.FixedFont = false;
            cls.MemoBackgroundColor = "#FFFACD";
            cls.MemoBackgroundImage = "";
            cls.onIME = true;
            cls.ViewTime = true;
            cls.SaveWindowPosition = true;
            cls.WindowOpacity = false;
            cls.OpeningSound = false;
            cls.OpeningSoundPath = "C:\\Windows\\Media\\chimes.wav";
            cls.ClosingSound = false;
            cls.ClosingSoundPath = "C:\\Windows\\Media\\recycle.wav";
            cls.BackgroundColor = "#DDDDDD";
            cls.BackgroundImage = "";
            cls.Chack2Calender = false;
            cls.StartForcus = 0;
            cls._save_Memo = "（ここにメモを書きます）";
            cls._save_WindowX = -1;
            cls._save_WindowY = -1;
            cls._save_WindowWidth = -1;
            cls._save_WindowHeight = -1;
            cls._save_SplitDist = -1;
            cls._save_SelectedTab = -1;
            cls._save_CursorPos = 0;
            cls._save_CursorPosSelected = 0;
            cls._save_WorkDate = "";
            return (true);
        }

        /// <summary>
        /// Raw tab list text in the c_init_webpagelist format; when the key is absent, the getter
        /// returns that constant.
        /// </summary>
        public string WebpageList
        {
            set {
                m_properties.SetString("WEBPAGELIST", value);
            }
            get {
              return(m_properties.GetString("WEBPAGELIST", clsOptions.c_init_webpagelist));
            }
        }

        /// <summary>
        /// Side of the tab strip as read by the viewer: 0 top, 1 left, 2 right, 3 bottom. Any other
        /// value leaves the designer's right-hand placement.
        /// </summary>
        public int TabPosition
        {
            set {
                m_properties.SetInt("TABPOSITION", value);
            }
            get {
              return(m_properties.GetInt("TABPOSITION", 2));
            }
        }

        /// <summary>
        /// When true, the viewer appends a timestamp line to the saved memo every time it closes.
        /// </summary>
        public bool AddDate2Memo
        {
            set {
                m_properties.SetBoolean("ADDDATE2MEMO", value);
            }
            get {
              return(m_properties.GetBoolean("ADDDATE2MEMO", true));
            }
        }
        
        public bool CursolMoveEnd
        {
            set {
                m_properties.SetBoolean("CURMOVEEND", value);
            }
            get {
              return(m_properties.GetBoolean("CURMOVEEND", false));
            }
        }
        
        /// <summary>
        /// When true, the memo's selected text is copied to the clipboard whenever the viewer loses
        /// activation.
        /// </summary>
        public bool SelectText2Clipboard
        {
            set {
                m_properties.SetBoolean("SELTEXT2CLIP", value);
            }
            get {
              return(m_properties.GetBoolean("SELTEXT2CLIP", false));
            }
        }
        
        /// <summary>
        /// When true, the saved caret start and selection length are reapplied on load. They are
        /// saved on close whatever this value is.
        /// </summary>
        public bool SaveCursolPosition
        {
            set {
                m_properties.SetBoolean("SAVECURPOS", value);
            }
            get {
              return(m_properties.GetBoolean("SAVECURPOS", true));
            }
        }
        
        /// <summary>
        /// Chooses between a fixed-width and a proportional 12-point memo font.
        /// </summary>
        public bool FixedFont
        {
            set {
                m_properties.SetBoolean("FIXEDFONT", value);
            }
            get {
              return(m_properties.GetBoolean("FIXEDFONT", false));
            }
        }
        
        /// <summary>
        /// HTML colour string such as #RRGGBB, parsed with ColorTranslator.FromHtml for the memo
        /// box background.
        /// </summary>
        public string MemoBackgroundColor
        {
            set {
                m_properties.SetString("MEMOBGCOLOR", value);
            }
            get {
              return(m_properties.GetString("MEMOBGCOLOR", "#FFFACD"));
            }
        }
        
        public string MemoBackgroundImage
        {
            set {
                m_properties.SetString("MEMOBGIMAGE", value);
            }
            get {
              return(m_properties.GetString("MEMOBGIMAGE", ""));
            }
        }
        
        public bool onIME
        {
            set {
                m_properties.SetBoolean("ONIME", value);
            }
            get {
              return(m_properties.GetBoolean("ONIME", true));
            }
        }

        public bool ViewTime
        {
            set {
                m_properties.SetBoolean("VIEWTIME", value);
            }
            get {
              return(m_properties.GetBoolean("VIEWTIME", true));
            }
        }
        
        public bool SaveWindowPosition
        {
            set {
                m_properties.SetBoolean("SAVEWINPOS", value);
            }
            get {
              return(m_properties.GetBoolean("SAVEWINPOS", true));
            }
        }
        
        /// <summary>
        /// When true, the viewer opens at 0.8 opacity.
        /// </summary>
        public bool WindowOpacity
        {
            set {
                m_properties.SetBoolean("OPACITY", value);
            }
            get {
              return(m_properties.GetBoolean("OPACITY", false));
            }
        }
        
        public bool OpeningSound
        {
            set {
                m_properties.SetBoolean("OPENSOUND", value);
            }
            get {
              return(m_properties.GetBoolean("OPENSOUND", false));
            }
        }
        
        /// <summary>
        /// The sound plays on load only when OpeningSound is true and this path names an existing
        /// file, so the empty fallback plays nothing.
        /// </summary>
        public string OpeningSoundPath
        {
            set {
                m_properties.SetString("OPENSOUNDPATH", value);
            }
            get {
              return(m_properties.GetString("OPENSOUNDPATH", ""));
            }
        }
        
        public bool ClosingSound
        {
            set {
                m_properties.SetBoolean("CLOSESOUND", value);
            }
            get {
              return(m_properties.GetBoolean("CLOSESOUND", false));
            }
        }
        
        /// <summary>
        /// Same rule on close: ClosingSound must be true and the file must exist.
        /// </summary>
        public string ClosingSoundPath
        {
            set {
                m_properties.SetString("CLOSESOUNDPATH", value);
            }
            get {
              return(m_properties.GetString("CLOSESOUNDPATH", ""));
            }
        }

        /// <summary>
        /// Parsed with FromHtml and applied to both the form and the main splitter.
        /// </summary>
        public string BackgroundColor
        {
            set {
                m_properties.SetString("BGCOLOR", value);
            }
            get {
              return(m_properties.GetString("BGCOLOR", "#DDDDDD"));
            }
        }
        
        public string BackgroundImage
        {
            set {
                m_properties.SetString("BGIMAGE", value);
            }
            get {
              return(m_properties.GetString("BGIMAGE", ""));
            }
        }
        
        /// <summary>
        /// When true, the viewer bolds today and every date stored in _save_WorkDate, then rebuilds
        /// that list on close.
        /// </summary>
        public bool Chack2Calender
        {
            set {
                m_properties.SetBoolean("CHK2CAL", value);
            }
            get {
              return(m_properties.GetBoolean("CHK2CAL", false));
            }
        }
        
        /// <summary>
        /// Control focused on load: 0 the tabs, 2 the calendar, 3 the first control of the selected
        /// page, and any other value (including 1) the memo.
        /// </summary>
        public int StartForcus
        {
            set {
                m_properties.SetInt("STARTFOCUS", value);
            }
            get {
              return(m_properties.GetInt("STARTFOCUS", 0));
            }
        }



        /// <summary>
        /// Memo text restored into the empty memo box on load; on close it is overwritten with the
        /// box text plus an optional timestamp.
        /// </summary>
        public string _save_Memo
        {
            set {
                m_properties.SetString("_SAVEMEMO", value);
            }
            get {
              return(m_properties.GetString("_SAVEMEMO", "（ここにメモを書きます）"));
            }
        }
        
        /// <summary>
        /// -1 means no position has been saved yet. The viewer tests only X and then uses Y with
        /// it, because close writes both together.
        /// </summary>
        public int _save_WindowX
        {
            set {
                m_properties.SetInt("_SAVEWINX", value);
            }
            get {
              return(m_properties.GetInt("_SAVEWINX", -1));
            }
        }
        
        public int _save_WindowY
        {
            set {
                m_properties.SetInt("_SAVEWINY", value);
            }
            get {
              return(m_properties.GetInt("_SAVEWINY", -1));
            }
        }
        
        /// <summary>
        /// -1 means no size has been saved yet; the viewer tests only the width and then uses the
        /// height with it.
        /// </summary>
        public int _save_WindowWidth
        {
            set {
                m_properties.SetInt("_SAVEWINW", value);
            }
            get {
              return(m_properties.GetInt("_SAVEWINW", -1));
            }
        }
        
        public int _save_WindowHeight
        {
            set {
                m_properties.SetInt("_SAVEWINH", value);
            }
            get {
              return(m_properties.GetInt("_SAVEWINH", -1));
            }
        }
        
        /// <summary>
        /// SplitterDistance of the main splitter between the tabs and the side panel; -1 leaves the
        /// designer value.
        /// </summary>
        public int _save_SplitDist
        {
            set {
                m_properties.SetInt("_SAVESPLITDIST", value);
            }
            get {
              return(m_properties.GetInt("_SAVESPLITDIST", -1));
            }
        }
        
        /// <summary>
        /// Index of the selected tab. If the tab control rejects the value on load, the viewer
        /// falls back to the first tab.
        /// </summary>
        public int _save_SelectedTab
        {
            set {
                m_properties.SetInt("_SAVESELTAB", value);
            }
            get {
              return(m_properties.GetInt("_SAVESELTAB", -1));
            }
        }
        
        /// <summary>
        /// Caret start in the memo; 0 means the start of the text.
        /// </summary>
        public int _save_CursorPos
        {
            set {
                m_properties.SetInt("_SAVECURPOS", value);
            }
            get {
              return(m_properties.GetInt("_SAVECURPOS", 0));
            }
        }
        
        /// <summary>
        /// Selection length starting at _save_CursorPos; 0 means a bare caret.
        /// </summary>
        public int _save_CursorPosSelected
        {
            set {
                m_properties.SetInt("_SAVECURPOSSEL", value);
            }
            get {
              return(m_properties.GetInt("_SAVECURPOSSEL", 0));
            }
        }
        
        /// <summary>
        /// Bolded calendar dates stored as yyMMdd entries, each followed by a comma. On load, the
        /// empty piece after the last comma fails to parse and is skipped.
        /// </summary>
        public string _save_WorkDate
        {
            set {
                m_properties.SetString("_SAVEWORKDATE", value);
            }
            get {
              return(m_properties.GetString("_SAVEWORKDATE", ""));
            }
        }

    }
}
