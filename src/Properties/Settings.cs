/*
 * Holds the screensaver's settings in one shared instance and keeps them in an XML file named
 * Bubbles.xml under App.WorkPath. LoadSetting records the file's last-write time, reads the root
 * element's children through GetSettings and range-checks numeric values with CheckValue, then
 * migrates the old single Sound flag. SaveSetting writes every public setting back, but only if
 * the file's write time still equals the recorded SettingTime. After a successful write it records
 * the new time, so a program that loaded earlier and was not reloaded cannot overwrite changes
 * saved since.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml;
using ControlLibrary;

namespace Bubbles.Properties {
    /// <summary>
    /// アプリケーション全体の設定
    /// </summary>
    internal sealed class Settings : ViewModelBase {

        /// <summary>設定保存ファイル名</summary>
        private const string _strFileName = "Bubbles.xml";

        // 設定値格納域
        public DateTime SettingTime { get; private set; }   //!< 設定読込日時
        public string SettingDlg { get; set; } = string.Empty;  //!< 設定ダイアログの可否チェック用

        /// <summary>
        /// On load, WinPosX and WinPosY are accepted only between -9999 and 9999, otherwise the
        /// current value is kept.
        /// </summary>
        public int WinPosX { get; set; } = 0;               //!< スクリーンセーバのX位置
        public int WinPosY { get; set; } = 0;               //!< スクリーンセーバのY位置
        /// <summary>
        /// On load, StartQuantity is accepted only from 1 to 200.
        /// </summary>
        public int StartQuantity { get; set; } = 15;        //!< 初めに表示する個数
        /// <summary>
        /// On load, MinRadius and MaxRadius are each checked against 10–200 on their own, not
        /// against each other.
        /// </summary>
        public int MinRadius { get; set; } = 40;            //!< 最小の半径（単位はドット）
        public int MaxRadius { get; set; } = 80;            //!< 最大の半径（単位はドット）
        /// <summary>
        /// On load, Redrawinterval is accepted only from 20 to 200 milliseconds.
        /// </summary>
        public int Redrawinterval { get; set; } = 40;       //!< 再描画間隔ミリ秒
        /// <summary>
        /// On load, WinWidth and WinHeight share the -9999 to 9999 range used for the window
        /// position.
        /// </summary>
        public int WinWidth { get; set; } = 600;            //!< ポップアップ画面幅
        public int WinHeight { get; set; } = 400;           //!< ポップアップ画面速
        public bool ColorChange { get; set; } = true;       //!< 起動毎に色を変える
        public bool FrameBox { get; set; } = false;         //!< 画面枠を表示する
        public string Sound1File { get; set; } = string.Empty;  //!< 効果音ファイル名
        public string Sound2File { get; set; } = string.Empty;  //!< 効果音ファイル名
        public string Sound3File { get; set; } = string.Empty;  //!< 効果音ファイル名
        public string Sound4File { get; set; } = string.Empty;  //!< 効果音ファイル名
        /// <summary>
        /// Sound1 to Sound3 can also be switched on by the migration in LoadSetting when an old
        /// file set the Sound flag.
        /// </summary>
        public bool Sound1 { get; set; }                        //!< 効果音の使用の有無
        public bool Sound2 { get; set; }                        //!< 効果音の使用の有無
        public bool Sound3 { get; set; }                        //!< 効果音の使用の有無
        public bool Sound4 { get; set; }                        //!< 効果音の使用の有無

        // 旧設定値
        private bool Sound; //!< 旧V3.1の効果音の使用の有無
        /// <summary>
        /// Stays 0 when the file has no Version element, so such a file counts as older than 17 and
        /// is eligible for migration.
        /// </summary>
        private int Version;//!< 設定ファイルのバージョン

        /// <summary>
        /// デフォルト設定のシングルトンインスタンス
        /// </summary>
        private static Settings defaultInstance = new Settings();

        /// <summary>
        /// デフォルト設定のシングルトンインスタンス
        /// </summary>
        public static Settings Default {
            // Every caller gets the same instance, created when the type is first used, so loaded
            // values are shared across the program.
            get {
                return defaultInstance;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Settings() {
        }

        /// <summary>
        /// 設定ファイルのファイルタイムスタンプをチェック。自身が呼び出された以降
        /// に設定ファイルの最終更新が発生したら不一致とする。起動中のアプリケー
        /// ションがある場合に外部から停止要請・再起動を促す。
        /// </summary>
        /// <param name="pFile">ファイル名</param>
        /// <returns>管理情報と異なればtrue</returns>
        private bool FileTimeCheck(string pFile) {
            // A missing file gives false, so SaveSetting goes on and creates it.
            if (System.IO.File.Exists(pFile)) {
                try {
                    // Any change to the file after the last load or save makes the times differ,
                    // and that blocks the save.
                    return SettingTime != System.IO.File.GetLastWriteTime(pFile);
                }
                catch { }
            }
            // An exception while reading the time also counts as unchanged.
            return false;
        }

        /// <summary>
        /// 設定ファイルの書き込み
        /// </summary>
        public void SaveSetting() {
            string pFile = System.IO.Path.Combine(App.WorkPath, _strFileName);
            // Leaves the file alone when it was written after this instance last read or wrote it.
            if (FileTimeCheck(pFile)) {
                return;
            }

            XmlWriterSettings set = new XmlWriterSettings();
            set.Indent = true;      //インデントする
            set.IndentChars = "    ";    //インデントする文字列

            try {
                //XmlWriter作成
                using (XmlWriter wr = XmlWriter.Create(pFile, set)) {
                    // Element names here must match the case labels in GetSettings, or the value
                    // is not read back.
                    wr.WriteStartElement("Settings");
                    // Read back into Version and compared with 17 to decide whether the old Sound
                    // flag is migrated.
                    wr.WriteElementString("Version", String.Format("{0}", App.VerInfo.VersionNum));
                    wr.WriteElementString("Redrawinterval", $"{Redrawinterval}");
                    wr.WriteElementString("StartQuantity", $"{StartQuantity}");
                    wr.WriteElementString("SettingDlg", SettingDlg);
                    wr.WriteElementString("MinRadius", $"{MinRadius}");
                    wr.WriteElementString("MaxRadius", $"{MaxRadius}");
                    wr.WriteElementString("WinPosX", $"{WinPosX}");
                    wr.WriteElementString("WinPosY", $"{WinPosY}");
                    wr.WriteElementString("WinWidth", $"{WinWidth}");
                    wr.WriteElementString("WinHeight", $"{WinHeight}");
                    // Bools are written through interpolation, which gives "True" or "False".
                    wr.WriteElementString("ColorChange", $"{ColorChange}");
                    wr.WriteElementString("FrameBox", $"{FrameBox}");
                    wr.WriteElementString("Sound1File", Sound1File);
                    wr.WriteElementString("Sound2File", Sound2File);
                    wr.WriteElementString("Sound3File", Sound3File);
                    wr.WriteElementString("Sound4File", Sound4File);
                    wr.WriteElementString("Sound1", $"{Sound1}");
                    wr.WriteElementString("Sound2", $"{Sound2}");
                    wr.WriteElementString("Sound3", $"{Sound3}");
                    wr.WriteElementString("Sound4", $"{Sound4}");
                    wr.WriteEndElement();
                }
                // Refreshing SettingTime lets the next FileTimeCheck match, so a second save
                // succeeds. If the write throws, the time is not refreshed.
                SettingTime = System.IO.File.GetLastWriteTime(pFile);
            }
            catch {
            }
        }

        /// <summary>
        /// 設定ファイルの読み込み
        /// </summary>
        public void LoadSetting() {
            string pFile = System.IO.Path.Combine(App.WorkPath, _strFileName);
            // Recorded whether or not the read below succeeds, so that a save can rewrite a file
            // that failed to load.
            SettingTime = System.IO.File.GetLastWriteTime(pFile);

            // Any failure, including a missing file, ends the load here. Values already read stay,
            // and the migration below is skipped.
            try {
                using (XmlReader reader = XmlReader.Create(pFile)) {
                    while (reader.Read()) {
                        // The first element met is the Settings root. GetSettings then reads its
                        // children up to the closing tag.
                        if (reader.NodeType == XmlNodeType.Element) {
                            GetSettings(reader);
                        }
                    }
                }
            }
            catch {
                // 読み込みはデフォルト設定で済ます
                return;
            }

            // 旧設定値の移行
            if(Version < 17 && Sound) {
                // Only the first three sound flags take the old setting. Sound4 keeps its loaded
                // value.
                Sound2 = Sound3 = Sound1 = true;
            }
        }

        /// <summary>
        /// Parses str with Libs.CheckValue using def as fallback, then keeps the result only if min
        /// &lt;= value &lt;= max. Note that max comes before min. For example, "250" with def 40,
        /// max 200, min 20 fails the upper bound and returns 40. Callers pass the property's
        /// current value as def, so a bad entry leaves the setting unchanged.
        /// </summary>
        private int CheckValue(string str, int def, int max, int min) {
            int tmp = Libs.CheckValue(str, def);
            if (min <= tmp && max >= tmp) {
                return tmp;
            }
            return def;
        }

        /// <summary>
        /// 設定ファイルからの読み込み処理
        /// </summary>
        /// <param name="reader">リーダ</param>
        private void GetSettings(XmlReader reader) {
            // Stops at the closing Settings tag. Elements not named in the switch are read past
            // and ignored.
            while (reader.Read()) {
                if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "Settings") {
                    break;
                }

                if (reader.NodeType == XmlNodeType.Element) {
                    switch (reader.Name) {
                    case "Version":
                        // Version has no range check; only Libs.CheckValue's fallback applies.
                        Version = Libs.CheckValue(reader.ReadString(), Version);
                        break;
                    case "SettingDlg":
                        SettingDlg = Libs.CheckValue(reader.ReadString(), SettingDlg);
                        break;
                    case "Redrawinterval":
                        Redrawinterval = CheckValue(reader.ReadString(), Redrawinterval, 200, 20);
                        break;
                    case "StartQuantity":
                        this.StartQuantity = CheckValue(reader.ReadString(), StartQuantity, 200, 1);
                        break;
                    case "MinRadius":
                        this.MinRadius = CheckValue(reader.ReadString(), MinRadius, 200, 10);
                        break;
                    case "MaxRadius":
                        this.MaxRadius = CheckValue(reader.ReadString(), MaxRadius, 200, 10);
                        break;
                    case "WinPosX":
                        this.WinPosX = CheckValue(reader.ReadString(), WinPosX, 9999, -9999);
                        break;
                    case "WinPosY":
                        this.WinPosY = CheckValue(reader.ReadString(), WinPosY, 9999, -9999);
                        break;
                    case "WinWidth":
                        this.WinWidth = CheckValue(reader.ReadString(), WinWidth, 9999, -9999);
                        break;
                    case "WinHeight":
                        this.WinHeight = CheckValue(reader.ReadString(), WinHeight, 9999, -9999);
                        break;
                    case "ColorChange":
                        this.ColorChange = Libs.CheckValue(reader.ReadString(), ColorChange);
                        break;
                    // Only read, never written by SaveSetting, so it disappears from the file
                    // after the next save.
                    case "Sound":       // V3.1の旧形式
                        Sound = Libs.CheckValue(reader.ReadString(), Sound);
                        break;
                    case "FrameBox":
                        FrameBox = Libs.CheckValue(reader.ReadString(), FrameBox);
                        break;
                    case "Sound1File":
                        Sound1File = Libs.CheckValue(reader.ReadString(), Sound1File);
                        break;
                    case "Sound2File":
                        Sound2File = Libs.CheckValue(reader.ReadString(), Sound2File);
                        break;
                    case "Sound3File":
                        Sound3File = Libs.CheckValue(reader.ReadString(), Sound3File);
                        break;
                    case "Sound4File":
                        Sound4File = Libs.CheckValue(reader.ReadString(), Sound4File);
                        break;
                    case "Sound1":
                        Sound1 = Libs.CheckValue(reader.ReadString(), Sound1);
                        break;
                    case "Sound2":
                        Sound2 = Libs.CheckValue(reader.ReadString(), Sound2);
                        break;
                    case "Sound3":
                        Sound3 = Libs.CheckValue(reader.ReadString(), Sound3);
                        break;
                    case "Sound4":
                        Sound4 = Libs.CheckValue(reader.ReadString(), Sound4);
                        break;
                    }
                }
            }
        }

    }
}
