using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Resources;
using System.Windows.Threading;
using ControlLibrary;

namespace Bubbles {
    /// <summary>
    /// 描画処理画面開放条件
    /// </summary>
    public enum BackType {
        /// <summary>
        /// Saver, Preview and Popup are 0, 1 and 2.
        /// </summary>
        Saver = 0,      //!< スクリーンセーバから起動された
        Preview = 1,    //!< プレビュー画面
        Popup = 2       //!< ポップアップ
    }
}
