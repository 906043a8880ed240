namespace Bubbles.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bubbles.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Bubbles に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景音に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string B_BACK {
            get {
                return ResourceManager.GetString("B_BACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   衝突音に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string B_COLL {
            get {
                return ResourceManager.GetString("B_COLL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   円の色が変化する に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string B_Color {
            get {
                return ResourceManager.GetString("B_Color", resourceCulture);
            }
        }
        
        /// <summary>
        ///   生成音に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string B_GENE {
            get {
                return ResourceManager.GetString("B_GENE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   枠なし に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string B_NOFrame {
            get {
                return ResourceManager.GetString("B_NOFrame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   消去音に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string B_SIFT {
            get {
                return ResourceManager.GetString("B_SIFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景音を削除に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string E_BkDel {
            get {
                return ResourceManager.GetString("E_BkDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景音を保存に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string E_BSave {
            get {
                return ResourceManager.GetString("E_BSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景音 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string G_Sound {
            get {
                return ResourceManager.GetString("G_Sound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   生成音乱数（省電力のため1秒程度の抑制機能付き） に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string L_RAND {
            get {
                return ResourceManager.GetString("L_RAND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サウンド時間制限（省電力、生成音乱数と同時もOK） に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string L_TIME {
            get {
                return ResourceManager.GetString("L_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   音量設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string L_VOLM {
            get {
                return ResourceManager.GetString("L_VOLM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景音を削除しますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_BkDel {
            get {
                return ResourceManager.GetString("M_BkDel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景音を保存しますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_BSave {
            get {
                return ResourceManager.GetString("M_BSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定を保存して終了しますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Close {
            get {
                return ResourceManager.GetString("M_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カスタマイズ構成ファイルが作成されました に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Config {
            get {
                return ResourceManager.GetString("M_Config", resourceCulture);
            }
        }
        
        /// <summary>
        ///   確認 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Confirm {
            get {
                return ResourceManager.GetString("M_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DPIが変更されたようです！
        /// に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_DpiChange {
            get {
                return ResourceManager.GetString("M_DpiChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_File {
            get {
                return ResourceManager.GetString("M_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   枠なしの設定を有効にするするには再起動してください に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Frame {
            get {
                return ResourceManager.GetString("M_Frame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最小化しますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Mini {
            get {
                return ResourceManager.GetString("M_Mini", resourceCulture);
            }
        }
        
        /// <summary>
        ///   移動 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Move {
            get {
                return ResourceManager.GetString("M_Move", resourceCulture);
            }
        }
        
        /// <summary>
        ///   次回起動時に有効になります に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Next {
            get {
                return ResourceManager.GetString("M_Next", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既定値に戻しますか？ に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Reset {
            get {
                return ResourceManager.GetString("M_Reset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   サイズ変更 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Resize {
            get {
                return ResourceManager.GetString("M_Resize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スクリーンセーバー に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Saver {
            get {
                return ResourceManager.GetString("M_Saver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スクリーンセーバー表示に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Screen1 {
            get {
                return ResourceManager.GetString("M_Screen1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スクリーンセーバー設定に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Screen2 {
            get {
                return ResourceManager.GetString("M_Screen2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   スクリーンセーバー終了処理に失敗しました に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Screen3 {
            get {
                return ResourceManager.GetString("M_Screen3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設定 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Setup {
            get {
                return ResourceManager.GetString("M_Setup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Version {
            get {
                return ResourceManager.GetString("M_Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   警告 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string M_Warning {
            get {
                return ResourceManager.GetString("M_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景音を再生
        ///ファイルの場合はオープンダイアログから選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string T_Back {
            get {
                return ResourceManager.GetString("T_Back", resourceCulture);
            }
        }
        
        /// <summary>
        ///   衝突音を再生
        ///ファイルの場合はオープンダイアログから選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string T_Collision {
            get {
                return ResourceManager.GetString("T_Collision", resourceCulture);
            }
        }
        
        /// <summary>
        ///   消去音を再生
        ///ファイルの場合はオープンダイアログから選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string T_Destr {
            get {
                return ResourceManager.GetString("T_Destr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   生成音を再生
        ///ファイルの場合はオープンダイアログから選択 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string T_Gene {
            get {
                return ResourceManager.GetString("T_Gene", resourceCulture);
            }
        }
        
        /// <summary>
        ///   衝突音試聴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string T_Test1 {
            get {
                return ResourceManager.GetString("T_Test1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   消去音試聴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string T_Test2 {
            get {
                return ResourceManager.GetString("T_Test2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   生成音試聴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string T_Test3 {
            get {
                return ResourceManager.GetString("T_Test3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   背景音試聴 に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string T_Test4 {
            get {
                return ResourceManager.GetString("T_Test4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap VoiceOff {
            get {
                object obj = ResourceManager.GetObject("VoiceOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   型 System.Drawing.Bitmap のローカライズされたリソースを検索します。
        /// </summary>
        public static System.Drawing.Bitmap VoiceOn {
            get {
                object obj = ResourceManager.GetObject("VoiceOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   有効なファイルを指定しないと再生されません に類似したローカライズされた文字列を検索します。
        /// </summary>
        public static string W_Sound {
            get {
                return ResourceManager.GetString("W_Sound", resourceCulture);
            }
        }
    }
}
