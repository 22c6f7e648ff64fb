// Windows Live Writer のプラグイン API（WindowsLive.Writer.Api）のスタンドイン（代役）です。
// 本物はどのレジストリにもないので、neta が呼ぶメンバーだけを書いています。
using System;
using System.Windows.Forms;

namespace WindowsLive.Writer.Api
{
    /// <summary>
    /// プラグインのオプション保存先（ホストが渡す）
    /// </summary>
    public interface IProperties
    {
        string GetString(string name, string defaultValue);
        void SetString(string name, string value);
        int GetInt(string name, int defaultValue);
        void SetInt(string name, int value);
        bool GetBoolean(string name, bool defaultValue);
        void SetBoolean(string name, bool value);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class WriterPluginAttribute : Attribute
    {
        public WriterPluginAttribute(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
        public string Description { get; set; }
        public bool HasEditableOptions { get; set; }
        public string ImagePath { get; set; }
        public string PublisherUrl { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class InsertableContentSourceAttribute : Attribute
    {
        public InsertableContentSourceAttribute(string menuText)
        {
            MenuText = menuText;
        }

        public string MenuText { get; private set; }
    }

    /// <summary>
    /// 挿入メニューから呼ばれるプラグインの基底クラス
    /// </summary>
    public class ContentSource
    {
        private IProperties m_options = null;

        protected IProperties Options
        {
            get { return m_options; }
        }

        public virtual void Initialize(IProperties pluginOptions)
        {
            m_options = pluginOptions;
        }

        public virtual DialogResult CreateContent(IWin32Window dialogOwner, ref string content)
        {
            return DialogResult.Cancel;
        }

        public virtual void EditOptions(IWin32Window dialogOwner)
        {
        }
    }
}
