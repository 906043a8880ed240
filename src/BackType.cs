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
