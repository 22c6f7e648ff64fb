/*
 * Registers a Windows Live Writer content source that does not insert content; it opens the
 * modeless viewer form, bound to the plugin's stored options. Initialize must run before
 * CreateContent so the shared clsOptions exists. Editing options builds a fresh clsOptions over
 * the same store and shows it in a modal dialog.
 */
using WindowsLive.Writer.Api;
using System.Windows.Forms;

namespace neta
{
    [WriterPlugin("{363FD1B0-643B-49e8-B09F-74779B542756}", "ネタ帖之助", Description="ネタ帖之助が貴方のブログ生活に、ちょっとしたネタ探しをお助けするかも、なプラグイン", HasEditableOptions=true, ImagePath="Tip.png", PublisherUrl="http://blog.publisher.example")]
    [InsertableContentSource("ネタ帖之助")]
    public class neta : ContentSource
    {
        private clsOptions m_settings = null;

        public override void Initialize(IProperties pluginOptions)
        {
            base.Initialize(pluginOptions);
            m_settings = new clsOptions(pluginOptions);
        }

        public override DialogResult CreateContent(IWin32Window dialogOwner, ref string content)
        {
            clsView clsview = new clsView();           // フォームを作成し、表示する
            // Must be assigned before Show, because Show raises Load, which reads the settings
            // without a null check.
            clsview.m_settings = m_settings;
            clsview.Show();
            return (DialogResult.OK);                  // ブラウザの表示を許可する          
        }
       
        public override void EditOptions(IWin32Window dialogOwner)
        {
            clsOptions settings = new clsOptions(Options);       // 一時変数に設定をコピー
            // ネタ帖之助の設定入力フォームを表示
            dlgOptions opform = new dlgOptions(settings);
            opform.ShowDialog();

        }
    }
}
