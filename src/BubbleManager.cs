/*
 * Animates coloured bubbles over a WinForms control whose background is a still image found for
 * the current screen, or black when none is found, and plays effect sounds. A Forms timer drives
 * each frame: it invalidates the area around every bubble, then Move handles collisions, bounces
 * and a tick countdown that adds, splits or removes bubbles, and the Paint handler draws the
 * bubbles inside the invalidated area. Radii in settings are unscaled and are multiplied by
 * _scale, which UpdateQuantity derives from the surface height. RenderPreview is a separate
 * blocking loop that draws straight onto the window handle. BubbleSound wraps one media player per
 * effect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ColorPane;
using ControlLibrary;

namespace Bubbles
{
    /// <summary>
    /// Owns the bubble list, the redraw timer and the four sound players for one surface; Dispose
    /// stops the timer, unhooks Paint, releases the drawing surface and closes the players.
    /// </summary>
    public class BubbleManager : IDisposable
    {
        private Graphics            _drawTarget;                // 描画サーフェイス
        private Properties.Settings _setting;                   // コンフィグ
        private BubbleSound         _musicPlayer1;              // 跳ね返る効果音
        private BubbleSound         _musicPlayer2;              // 消滅の効果音
        private BubbleSound         _musicPlayer3;              // 復活の効果音
        private BubbleSound         _musicPlayer4;              // 応答の効果音
        private Control             _surface;                   // ボールが跳ね回るサーフェイス
        private System.Windows.Forms.Timer _timer;              // 描画タイマー
        /// <summary>
        /// Counted down once per Move call; when it goes below zero Move adds, removes or splits
        /// bubbles.
        /// </summary>
        private int                 _lifespan;                  // 生存時間
        private int                 MinLifeSpan;                // 最小生存時間
        private int                 MaxLifeSpan;                // 最大生存時間
        private int                 MaxQuantity;                // 最大数
        private bool                _disappearance;             // ボールを消す
        private bool                _stealthMode;               // ステルス効果
        private IntPtr              _handle;                    // ウィンドウハンドル

        // ステルス効果の切り替え
        public void StealthMode() { _stealthMode = !_stealthMode; }

        // バブル
        public List<Bubble>         Bubbles { get; private set; } = new List<Bubble>();

        // スケール
        private double              _scale = 1;

        // システムDPI
        private double              _systemDpi = 96;

        // インポート
        // 指定されたウィンドウが表示状態にあるかどうかを判断
        [DllImport("user32.dll")]
        static extern bool IsWindowVisible( IntPtr handle
            );

        // コンストラクタ
        // インスタンスを作成する
        private BubbleManager(
            IntPtr                  hWnd
            )
        {
            _handle     = hWnd;
            // Draws directly on the window of hWnd; RenderPreview and the Preview background use
            // its VisibleClipBounds as the drawn size.
            _drawTarget = Graphics.FromHwnd(hWnd);
            _setting    = Properties.Settings.Default;

            // Lifespans are counted in timer ticks: 1000 / Redrawinterval is ticks per second, so
            // a 50 ms interval gives MinLifeSpan 20 * 4 = 80 and MaxLifeSpan 320. Integer division
            // truncates first, so 300 ms gives 3 * 4 = 12.
            MinLifeSpan = 1000 / _setting.Redrawinterval * 4;
            MaxLifeSpan = 1000 / _setting.Redrawinterval * 16;

            // The primary screen's horizontal DPI; the Popup background divides each screen's DPI
            // by it.
            var dpi     = DpiHelper.GetDpi(Screen.PrimaryScreen);
            _systemDpi  = dpi.PixelsPerInchX;
        }


        // 指定されたサーフェイスに関連付けられたインスタンスを作成。
        public BubbleManager(
                                        // 描画サーフェイス
            Control                 surface,
            int                     x,              // ウィンドウ位置
            int                     y,              // ウィンドウ位置
            BackType                type,           // 背景のタイプ
            bool                    sound,          // 効果音
            IntPtr                  hwnd            // 画面判定用のウィンドウハンドル
        ):  this(surface.Handle)     // 別のコンストラクタを呼ぶ
        {
            _surface      = surface;
            // The screen is taken from hwnd when one is given, otherwise from the surface's own
            // handle.
            _surface.BackgroundImage = GetBackImage(x, y, type, Screen.FromHandle((IntPtr.Zero != hwnd) ? hwnd : _handle));

            // Players are created before AddBubbles so its creation sound can play; with sound off
            // they stay null and SoundEffect ignores them.
            if (sound) { SoundSetup(); }

            // バブルの初期化
            AddBubbles(); // バブルを追加

            // The Paint handler is attached before the timer starts, so the first tick's
            // invalidation is drawn.
            _surface.Paint += OnRender; // Paint イベント ハンドラを追加

            // タイマーの初期化
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = _setting.Redrawinterval;      // 更新間隔（ミリ秒）
            _timer.Tick     += OnTimeElapsed;               // 更新処理のイベントハンドラ
            _timer.Start();                                 // タイマー起動
        }


        // デストラクタ
        ~BubbleManager( )
        {
            Dispose( );
        }

        // 効果音のセットアップ
        public void SoundSetup( )
        {
            // Closing any existing players first makes a repeated call replace them rather than
            // leave the old ones open.
            SoundStop();
            _musicPlayer1   = new BubbleSound(_setting.Sound1File,  App.CollisionWave);
            _musicPlayer2   = new BubbleSound(_setting.Sound2File,  App.DivisionWave);
            _musicPlayer3   = new BubbleSound(_setting.Sound3File,  App.CreateWave);
            // The fourth player has no built-in wave and loops when the Sound4 setting is on,
            // starting playback as soon as it is created.
            _musicPlayer4   = new BubbleSound(_setting.Sound4File,  null, _setting.Sound4);
        }

        // 効果音を止める
        public void SoundStop( )
        {
            if (null != _musicPlayer1) { _musicPlayer1.Close(); }
            if (null != _musicPlayer2) { _musicPlayer2.Close(); }
            if (null != _musicPlayer3) { _musicPlayer3.Close(); }
            if (null != _musicPlayer4) { _musicPlayer4.Close(); }
        }

        // ポップアップ時の背景画像セット
        public void SetBackImage( 
                                        // サーフェイスの位置
            int                     x, int y
            )
        {
            _surface.BackgroundImage = GetBackImage( x, y
                                                   , BackType.Popup
                                                   , Screen.FromHandle(_handle)
                                                   );
        }

        // すべてのバブルを消す
        public void Clear( )
        {
            // The next Move decrements the countdown to -1 and, with _disappearance set, removes
            // bubbles on each expiry until fewer than six remain; AddBubbles then refills the
            // surface.
            _lifespan       = 0;
            _disappearance  = true;
        }

        // クリック
        public void Click( 
                                        // クリック座標
            int                     x, 
            int                     y
            )
        {
            // Only the first bubble whose bounds contain the point is split and removed.
            foreach (Bubble b in Bubbles) {
                Rectangle vr = b.Contour.GetBounds();

                if (vr.Contains(x, y)) { // 触られて
                    var rand = new Random( Environment.TickCount );

                    // SplitBubble appends fragments to Bubbles during this foreach; the break
                    // right after Remove leaves before the enumerator advances again.
                    SplitBubble(b, rand); // バブルを分裂させる

                    vr.Width    += b.Shadow;
                    vr.Height   += b.Shadow;
                    // 軌跡を描画領域にする。
                    vr.Inflate(Math.Abs(b.Velocity.X), Math.Abs(b.Velocity.Y));
                    _surface.Invalidate(vr);
                    Bubbles.Remove(b);
                    SoundEffect(_musicPlayer2, _setting.Sound2);
                    break;
                }
            }
        }

        // 描画処理
        private void OnTimeElapsed( 
                                        // 送信元
            Object                  sender, 
                                        // イベントハンドラ
            System.EventArgs        e
            )
        {
            // Areas are invalidated before Move changes positions; inflating by the velocity makes
            // each rectangle also cover the next position, so the later Paint redraws the
            // background over the old spot and the bubble at the new one.
            foreach (Bubble b in Bubbles) {
                if (_setting.ColorChange) { b.ColorChange(); }

                Rectangle vr = b.Contour.GetBounds();
                vr.Width    += b.Shadow;
                vr.Height   += b.Shadow;
                vr.Inflate(Math.Abs(b.Velocity.X), Math.Abs(b.Velocity.Y));
                _surface.Invalidate(vr);    // 無効領域を設定する
            }
            Move(_surface.ClientRectangle); // バブルを移動する
        } // OnTimeElapsed

        // 背景画像作成
        public Image GetBackImage(
                                        // ウィンドウ位置
            int                     x, int y,
                                        // 背景のタイプ
            BackType                type,
                                        // 現在のディスプレイ
            Screen                  scr
            )
        {
            float nowdpix, nowdpiy;
            // The target screen's DPI becomes the resolution of the returned bitmap.
            DpiHelper.GetDpi(scr, out nowdpix, out nowdpiy);

            // When no still image is found, or the type matches no case, control falls to the
            // trailing block that returns a black bitmap the size of the screen.
            if (App.ScreenImage.FileSearch(scr, out string file
                                          , !App.isWinMode
                                          ))
            {   // 静止画が存在するとき
                switch (type) {    // 背景のタイプで分岐
                    case BackType.Preview:
                        // The image is stretched to the window's visible size, while the bitmap is
                        // screen-sized; the rest of it stays transparent.
                        int w = (int)_drawTarget.VisibleClipBounds.Width;
                        int h = (int)_drawTarget.VisibleClipBounds.Height;
                        var img = System.Drawing.Image.FromFile(file);
                        var pre = new Bitmap(scr.Bounds.Width, scr.Bounds.Height);
                        pre.SetResolution(nowdpix, nowdpiy);
                        using (var gr = Graphics.FromImage(pre)) {
                            gr.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            gr.DrawImage(img, 0, 0, w, h);
                            img.Dispose();
                        }
                        return pre;
                    
                    case BackType.Popup:
                        // Example: a 144 DPI screen against a 96 DPI system gives 1.5, which
                        // scales the frame sizes from SystemInformation.
                        double scaleX = nowdpix / _systemDpi;
                        double scaleY = nowdpiy / _systemDpi;

                        double xpos = x ;       // ウィンドウ位置
                        double ypos = y ;

                        // ネイティブ ポップアップ ウィンドウにない
                        if (!App.NoFrame) {
                            // フレームボーダーサイズと
                            // タイトルバー高さを逆算して座標軸を調整
                            xpos += SystemInformation.FrameBorderSize.Width * 2 
                                  * scaleX;
                            // Example at scale 1 with border 4 and caption 23: xpos = x + 8 and
                            // ypos = y + 31.
                            ypos += (SystemInformation.FrameBorderSize.Height * 2 + SystemInformation.CaptionHeight) 
                                  * scaleY;
                        }

                        var s   = System.Drawing.Image.FromFile(file);
                        var bak = new Bitmap(scr.Bounds.Width, scr.Bounds.Height);
                        bak.SetResolution(nowdpix, nowdpiy);  

                        // Subtracting the window position from the screen origin shifts the image
                        // so the part under the window lands at the bitmap's top-left; screen X 0
                        // and xpos 208 draws it at -208.
                        xpos = scr.Bounds.X - xpos;
                        ypos = scr.Bounds.Y - ypos;
                        using (var gr = Graphics.FromImage(bak)) {
                            gr.DrawImage(s, (int)xpos, (int)ypos);
                            // Stealth mode dims the copied image with a half-transparent grey,
                            // alpha 128, over the same area.
                            if (_stealthMode) {
                                var brush = new SolidBrush(Color.FromArgb(128,165,165,165));
                                gr.FillRectangle(brush
                                    , (int)xpos, (int)ypos
                                    , scr.Bounds.Width, scr.Bounds.Height
                                    );
                                brush.Dispose();
                            }
                            s.Dispose();
                        }
                        return bak;
                   
                    case BackType.Saver:
                        // The still image is returned at its own size, without DPI or position
                        // changes.
                        return new Bitmap(file);
                }
            }
            {   // 静止画が存在しないとき
                var img = new Bitmap(scr.Bounds.Width, scr.Bounds.Height);
                using (Graphics g = Graphics.FromImage(img)) {
                    g.FillRectangle(Brushes.Black, scr.Bounds);
                }
                return img;
            }
        } // GetBackImage

        // 指定されたデバイス コンテキストにバブルを描画
        public void RenderPreview( )
        {
            Image img;
            Image tmp;

            // The still image is shrunk to the window's visible size once, so each frame only
            // copies the thumbnail.
            tmp = GetBackImage(0, 0, BackType.Saver, Screen.FromHandle(_handle));
            img = tmp.GetThumbnailImage((int)_drawTarget.VisibleClipBounds.Width, (int)_drawTarget.VisibleClipBounds.Height, null, IntPtr.Zero);
            tmp.Dispose();

            // ボールが跳ね回るスピードを調整したいので、
            // ここでループするようにした。
            _drawTarget.DrawImageUnscaledAndClipped(img, Rectangle.Round(_drawTarget.VisibleClipBounds));
            // Blocks the calling thread and ignores the timer: each pass redraws the background,
            // then draws, moves and recolours every bubble and sleeps one redraw interval, until
            // the window is no longer visible.
            while (IsWindowVisible(_handle)) {
                _drawTarget.DrawImageUnscaledAndClipped(img, Rectangle.Round(_drawTarget.VisibleClipBounds));
                //バブルを描画
                foreach (Bubble b in Bubbles) {
                    b.Render(_drawTarget);   // 描画
                    b.Move( Rectangle.Round(_drawTarget.VisibleClipBounds) );
                    b.ColorChange();
                }
                // スリープ
                Thread.Sleep(_setting.Redrawinterval);
            }
            img.Dispose();
        }

        // 描画処理
        private void OnRender( 
                                        // 送信元
            Object                  sender, 
                                        // 図面イベント引数
            PaintEventArgs          e 
            )
        {
            Render(e.Graphics);
        } // OnRender

        // 指定されたデバイス コンテキストにバブルを描画
        public void Render(
                                        // グラフィック コンポーネント
            Graphics                g 
            )
        {
            foreach (Bubble b in Bubbles) {    // 表示円の数だけループ
                // Bubbles outside this Paint's clip area are skipped, so painting one invalidated
                // rectangle draws only the bubbles touching it.
                if (g.ClipBounds.IntersectsWith(b.Contour)) {
                    b.Render(g);   // 描画
                }
            }
        }

        // 効果音の発生
        public void SoundEffect( BubbleSound sound, bool on)
        {
            if (null == sound || !on) { return; }
            sound.Play();
        }

        // バブルを移動する
        public void Move( 
                                        // 移動範囲
            Rectangle               moveRegion
            )
        {
            // With a zero-sized area, such as a minimized window, nothing moves and the countdown
            // is not decremented.
            if (0 == moveRegion.Width || 0 == moveRegion.Height) { return; }

            int num     = Bubbles.Count;
            int minR    = 0;    // ボールの半径が一番小さいものの半径
            int selR    = 0;
            int maxR    = 0;

            // One pass finds the smallest radius and the index of the first largest one (selR
            // stays 0 when bubble 0 is largest), and calls ConflictBehavior for every ordered
            // pair, so each pair is handled once from each side.
            for (int i = 0; i < num; i++) {
                Bubble target = Bubbles[i];

                if (0 == i) { minR = maxR = target.Radius; }
                if (maxR < target.Radius) {
                    maxR = target.Radius;
                    selR = i;
                }
                if (target.Radius < minR) {
                    minR = target.Radius;
                }
                for (int j = 0; j < num; j++) {
                    if (i == j) { continue; }

                    target.ConflictBehavior( Bubbles[j] );
                }

                // When Bubble.Move returns true, the sound plays only if the unscaled radius
                // exceeds MinRadius; at scale 0.5 a radius of 8 compares as 16.
                if (target.Move(moveRegion)) {
                    // 最小半径より大きければ効果音を発生させる
                    if (_setting.MinRadius < target.Radius / _scale) {
                        SoundEffect(_musicPlayer1, _setting.Sound1);
                    }
                }
            }

            // Below six bubbles the surface is refilled; AddBubbles also resets the countdown and
            // clears _disappearance.
            _lifespan--;
            if (0 > _lifespan) {
                if ( 6 > num) {
                    AddBubbles();   // バブルを追加
                } else {
                    var rand = new Random( Environment.TickCount );
                    if (MaxQuantity < num || _disappearance) {
                        // バブルの数が多すぎる
                        int delete = rand.Next(1, MaxQuantity / 4 + 1);
                        for (int i = 0; i < delete; i++) {
                            Bubbles.RemoveAt(0); // バブルを削除
                            if (6 > Bubbles.Count) { break; }
                        }
                        // 次のチェックまでの待ち時間を設定
                        _lifespan       = rand.Next(8, 26);     // 8 + random to 25
                        _disappearance  = true;
                        SoundEffect(_musicPlayer2, _setting.Sound2);
                    } else {
                        // 次のチェックまでの待ち時間を設定
                        if (minR == maxR) {
                            selR        = rand.Next( num);
                            _lifespan   = 1000 / _setting.Redrawinterval;
                        } else {
                            _lifespan   = rand.Next( MinLifeSpan, MaxLifeSpan );
                        }
                        // SplitBubble only appends, so selR still points at the split bubble when
                        // it is removed.
                        SplitBubble(Bubbles[selR], rand); // バブルを分裂させる

                        // 選択要素を削除
                        Bubbles.RemoveAt(selR); // リストからバブルを削除
                        SoundEffect(_musicPlayer2, _setting.Sound2); // 効果音発生
                    }
                }
            }
        } // Move

        // バブル数の上限を算出する
        public int UpdateQuantity(
            bool                s = true
            )
        {
            // メイン画面の最大数を更新する。　
            int width   = _surface.ClientRectangle.Width;
            int height  = _surface.ClientRectangle.Height;
            // 現在の画面のスケールを取得する。
            if (s) {
                // Ratio of surface height to the height of the screen at the surface's location; a
                // 150 pixel preview on a 1080 pixel screen gives about 0.139.
                _scale = (double)height / Screen.GetBounds(
                                                 Point.Round(_surface.Location)).Height;
            }
            // Mean diameter in scaled pixels; MinRadius 10, MaxRadius 30 and scale 1 give 40, so
            // an 800 x 600 surface allows 20 * 15 = 300 bubbles.
            double length   = ((_setting.MinRadius + _setting.MaxRadius) / 2.0) * 2.0 * _scale;
            double wDivide  = width / length;
            double hDivide  = height / length;
            MaxQuantity     = (int)(wDivide * hDivide);

            // The height is the starting y that AddBubbles uses for new bubbles.
            return height;
        }
        
        // バブルを追加
        public void AddBubbles( )
        {
            // Refilling restarts the countdown at the minimum lifespan and ends any removal phase
            // started by Clear or by too many bubbles.
            _lifespan       = MinLifeSpan;
            _disappearance  = false;

            int height = UpdateQuantity();

            // New bubbles start at the bottom-left corner of the surface.
            AddBubbles(new Point(0, height), _setting.StartQuantity);                   // バブルを追加
            SoundEffect(_musicPlayer3, _setting.Sound3);
        } // AddBubbles

        // バブルを追加します
        private void AddBubbles(
                                        // バブルの垂直の開始位置
            Point                   p,      
                                        // 作成するバブルの数
            int                     num,
            int                     R = 0
            )
        {
            // Min and Max are taken again so swapped radius settings still give a valid range for
            // rand.Next.
            int maxR    = Math.Max(_setting.MinRadius, _setting.MaxRadius);
            int minR    = Math.Min(_setting.MinRadius, _setting.MaxRadius);
            var rand    = new Random( Environment.TickCount );

            for (int i = 0; i < num; i++)              // バブルを作成するのループ
            {
                // R is unscaled and is multiplied by _scale like a random radius; maxR + 1 makes
                // the largest radius reachable.
                int R1  = (int)(((0 < R) ? R : rand.Next(minR, (maxR + 1))) * _scale);

                int angle   = rand.Next(0, 360);    // 進行方向（度数）
                int speed   = rand.Next(-8, 9);     // スピード
                var bubble  = new Bubble(p, R1, angle, speed);

                bubble.HsbColor = ColorSpace.HSB.FromHSB(rand.NextDouble(), 1, 1);

                // 4 - rand.Next(9) gives -4 to 4; the loop repeats until neither component is
                // zero, so no bubble stands still or moves only along one axis.
                while (0 == bubble.Velocity.X || 0 == bubble.Velocity.Y) {
                    bubble.Velocity  = new Point(4 - rand.Next(9), 4 - rand.Next(9));
                }

                Bubbles.Add(bubble);                // リストに追加
            }
        } // AddBubbles

        // バブルを分裂させる
        private void SplitBubble(
                                        // 分裂するボール
            Bubble                  bubble,
                                        // 乱数
            Random                  rand
            )
        {
            // Dividing by _scale returns the radius to settings units, because AddBubbles scales
            // the radius it is given.
            int R   = (int)(bubble.Radius / _scale);
            int maxR= Math.Max(_setting.MinRadius, R);
            int minR= Math.Min(_setting.MinRadius, _setting.MaxRadius);
            // The multiplier is -2 to 3, so 0 or negative never splits while MinRadius is
            // positive; R 20 and MinRadius 10 split for multipliers 1 to 3. Fragment radii range
            // from the smaller setting up to the larger of MinRadius and R.
            if (_setting.MinRadius < R * rand.Next(-2, 4)) {
                if (minR == maxR) {
                    AddBubbles(bubble.Pivot, rand.Next(3, 7), minR); // 3～6個
                } else {
                    AddBubbles(bubble.Pivot, rand.Next(3, 7), rand.Next( minR, maxR + 1) ); // 3～6個
                }
            }
        } // SplitBubble

        // リソースの解放
        public void Dispose( )
        {
            // The timer is only stopped and Paint unhooked, so no further ticks or paints touch
            // the released Graphics or the closed players.
            if (null != _timer) { _timer.Stop(); }
            if (null != _surface) { _surface.Paint -= OnRender; }
            if (null != _drawTarget) { _drawTarget.Dispose(); }
            SoundStop();
        } // Dispose()

    } // BubbleManager

    /// 効果音クラス
    public class BubbleSound 
    {
        private System.Windows.Media.MediaPlayer    _soundPlayer;
        private System.Windows.Media.MediaPlayer    _mediaPlayer;
        private bool                                _loop;

        // ファイル名指定あり、またはWAVEファイルから作成
        public BubbleSound(
                                // MP3ファイル名
            string              file, 
                                // WAVEファイル名
            string              wave,
                                // ループ再生
            bool                loop = false)
        {
            // A readable file takes precedence over the built-in wave; only the file player can
            // loop.
            _loop = loop;
            // ファイル存在チェック
            try {
                if (System.IO.File.Exists(file)) {
                    _mediaPlayer = new System.Windows.Media.MediaPlayer();
                    _mediaPlayer.Open(new Uri(file, UriKind.RelativeOrAbsolute));
                    if (_loop) {
                        Play();
                    }
                    // 音楽が終わった時点のイベントハンドラ
                    _mediaPlayer.MediaEnded += (s, e) => {
                        if (_loop) {
                            Play();
                        }
                    };
                } else {
                    if (System.IO.File.Exists(wave)) {
                        _soundPlayer    = new System.Windows.Media.MediaPlayer();
                        _soundPlayer.Open(new Uri(wave, UriKind.RelativeOrAbsolute));
                    }
                }
            } catch (Exception) {
                // Any failure leaves both players null, which turns Play and Close into no-ops.
                _mediaPlayer    = null;
                _soundPlayer    = null;
            }
        } // BubbleSound

        // ファイル名が一致しているか
        public bool Equals(string file)
        {
            // True only when the file exists, a file player exists and its source string matches
            // ignoring case; a wave-based sound never matches.
            return  ( (System.IO.File.Exists(file))
                        && (null != _mediaPlayer)
                        && (_mediaPlayer.Source.OriginalString.Equals(file, StringComparison.OrdinalIgnoreCase))
                    );
        } // Equals

        // 再生開始
        public void Play( )
        {
            if (null != _mediaPlayer) {
                // Rewinding first makes a repeated effect restart instead of continuing or being
                // ignored.
                _mediaPlayer.Position = new TimeSpan(0);
                _mediaPlayer.Play();
            } else {
                if (null != _soundPlayer) {
                    _soundPlayer.Position = new TimeSpan(0);
                    _soundPlayer.Play();
                }
            }
        } // Play

        // 閉じる
        public void Close( )
        {
            if (null != _mediaPlayer) {
                _mediaPlayer.Close();
            }
            if (null != _soundPlayer) {
                _soundPlayer.Close();
            }
            // Clearing the references makes later Play calls silent until new players are created.
            _mediaPlayer    = null;
            _soundPlayer    = null;
        } // Close
    } // BubbleSound
} // namespace
