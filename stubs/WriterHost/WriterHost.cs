// Windows Live Writer のスタンドイン（代役）です。Writer 本体は作り直さず、
// プラグインを読み込んでオプションの保存先を渡し、挿入ボタンとオプションボタンから呼ぶだけです。
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WindowsLive.Writer.Api;

namespace WriterHost
{
    /// <summary>
    /// プラグインのオプション保存先（メモリ上に保持する）
    /// </summary>
    public class clsProperties : IProperties
    {
        /// <summary>
        /// Values live only in this dictionary and are gone when the process ends, whereas Writer
        /// keeps plugin options between sessions.
        /// </summary>
        private Dictionary<string, object> m_values = new Dictionary<string, object>();

        public string GetString(string name, string defaultValue) { return Get(name, defaultValue); }
        public void SetString(string name, string value) { m_values[name] = value; }
        public int GetInt(string name, int defaultValue) { return Get(name, defaultValue); }
        public void SetInt(string name, int value) { m_values[name] = value; }
        public bool GetBoolean(string name, bool defaultValue) { return Get(name, defaultValue); }
        public void SetBoolean(string name, bool value) { m_values[name] = value; }

        private T Get<T>(string name, T defaultValue)
        {
            object value;
            return m_values.TryGetValue(name, out value) ? (T)value : defaultValue;
        }
    }

    /// <summary>
    /// ホストのメインウィンドウ
    /// </summary>
    public class clsHostForm : Form
    {
        public clsProperties m_options = new clsProperties();
        public ContentSource m_plugin = null;
        public Button btnInsert = new Button();
        public Button btnOptions = new Button();

        public clsHostForm()
        {
            // Only neta.dll beside the executable is scanned, and only the first plugin type found
            // is used.
            Assembly asm = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "neta.dll"));
            foreach (Type type in asm.GetTypes()) {
                WriterPluginAttribute plugin = (WriterPluginAttribute)Attribute.GetCustomAttribute(type, typeof(WriterPluginAttribute));
                if (plugin == null)
                    continue;
                InsertableContentSourceAttribute insert = (InsertableContentSourceAttribute)Attribute.GetCustomAttribute(type, typeof(InsertableContentSourceAttribute));
                m_plugin = (ContentSource)Activator.CreateInstance(type);
                m_plugin.Initialize(m_options);

                this.Text = plugin.Name;
                this.btnInsert.Text = insert.MenuText;
                this.btnInsert.Image = new Bitmap(asm.GetManifestResourceStream(type, plugin.ImagePath));
                this.btnInsert.ImageAlign = ContentAlignment.MiddleLeft;
                this.btnInsert.SetBounds(10, 10, 200, 30);
                this.btnInsert.Click += new EventHandler(this.btnInsert_Click);
                this.btnOptions.Text = "オプション";
                this.btnOptions.Enabled = plugin.HasEditableOptions;
                this.btnOptions.SetBounds(10, 50, 200, 30);
                this.btnOptions.Click += new EventHandler(this.btnOptions_Click);
                this.Controls.Add(this.btnInsert);
                this.Controls.Add(this.btnOptions);
                break;
            }
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            string content = string.Empty;
            // The result and the returned content are dropped, whereas Writer puts the content
            // into the post when OK comes back.
            m_plugin.CreateContent(this, ref content);
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            m_plugin.EditOptions(this);
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new clsHostForm());
        }
    }
}
