using System;
using System.Drawing;
using ColorPane;

namespace Bubbles
{
    /// <summary>
    /// One bubble: a circle that moves, bounces off the edges and turns away from other bubbles.
    /// </summary>
    public class Bubble
    {
        public Point                Pivot { get; private set; }     // 中心
        public int                  Radius { get; private set; }    // 半径
        public Point                Velocity { get; set; }          // 1回の移動量
        public ColorSpace.HSB       HsbColor { get; set; } = ColorSpace.HSB.FromHSB(0, 1, 1);

        // 右と下に落とす影の幅
        public int                  Shadow => Math.Max(2, Radius / 10);

        // 輪郭
        public Circle               Contour => new Circle(Pivot, Radius);

        // コンストラクタ
        public Bubble(
            Point                   pivot,          // 中心
            int                     radius,         // 半径
            int                     angle,          // 進行方向（度数）
            int                     speed           // スピード
            )
        {
            Pivot   = pivot;
            Radius  = radius;
            double rad = angle * Math.PI / 180.0;
            // Angle 0 gives (speed, 0), and 90 gives (0, speed), which points down on screen.
            // Speed 5 at 45 degrees gives (4, 4), because each part of 3.54 is rounded.
            Velocity = new Point((int)Math.Round(speed * Math.Cos(rad)), (int)Math.Round(speed * Math.Sin(rad)));
        }

        // 移動して、領域の端で跳ね返る。跳ね返ったら true
        public bool Move(
            Rectangle               region          // 移動範囲
            )
        {
            int x   = Pivot.X + Velocity.X;
            int y   = Pivot.Y + Velocity.Y;
            int vx  = Velocity.X;
            int vy  = Velocity.Y;
            bool bounce = false;

            // A velocity is reversed only while it still points out through the edge. A bubble
            // already heading back is not flipped a second time, so it cannot get stuck wobbling
            // on the edge.
            if ((x - Radius < region.Left && vx < 0) || (region.Right < x + Radius && 0 < vx)) {
                vx = -vx;
                bounce = true;
            }
            if ((y - Radius < region.Top && vy < 0) || (region.Bottom < y + Radius && 0 < vy)) {
                vy = -vy;
                bounce = true;
            }
            // 領域の中に留める
            x = Math.Max(region.Left + Radius, Math.Min(region.Right - Radius, x));
            y = Math.Max(region.Top + Radius, Math.Min(region.Bottom - Radius, y));

            Pivot       = new Point(x, y);
            Velocity    = new Point(vx, vy);
            return bounce;
        }

        // 重なった相手に向かっていれば、相手から離れる向きに変える（自身だけ）
        public void ConflictBehavior(
            Bubble                  other           // 相手のバブル
            )
        {
            int dx  = other.Pivot.X - Pivot.X;
            int dy  = other.Pivot.Y - Pivot.Y;
            int r   = Radius + other.Radius;
            // Squared distances avoid a square root. Circles that only touch, with distance equal
            // to r, count as not overlapping.
            if (r * r <= dx * dx + dy * dy) { return; }                 // 重なっていない
            // The dot product is zero or less when moving sideways or away, so a bubble already
            // leaving is not turned.
            if (Velocity.X * dx + Velocity.Y * dy <= 0) { return; }     // 近づいていない

            // 相手へ向かう成分を反転する
            int vx  = (0 < Velocity.X * dx) ? -Velocity.X : Velocity.X;
            int vy  = (0 < Velocity.Y * dy) ? -Velocity.Y : Velocity.Y;
            Velocity = new Point(vx, vy);
        }

        // 色相を少し進める
        public void ColorChange( )
        {
            // Each call adds 0.005 to the hue, so 200 calls add 1.0.
            HsbColor = ColorSpace.HSB.FromHSB(HsbColor.Hue + 0.005, HsbColor.Saturation, HsbColor.Brightness);
        }

        // 影、バブルの順に描画
        public void Render(
            Graphics                g               // 描画先
            )
        {
            Rectangle rc = Contour.GetBounds();
            using (var shadow = new SolidBrush(Color.FromArgb(64, 0, 0, 0))) {
                // The shadow is painted first, shifted right and down by Shadow, so the bubble
                // covers all of it except a crescent. Radius 50 gives a shift of 5, and any radius
                // under 30 gives the minimum of 2.
                g.FillEllipse(shadow, rc.X + Shadow, rc.Y + Shadow, rc.Width, rc.Height);
            }
            using (var brush = new SolidBrush(HsbColor.ToColor())) {
                g.FillEllipse(brush, rc);
            }
        }

        /// <summary>
        /// The outline of a bubble.
        /// </summary>
        public struct Circle
        {
            private readonly Point  _pivot;
            private readonly int    _radius;

            public Circle(Point pivot, int radius)
            {
                _pivot  = pivot;
                _radius = radius;
            }

            // 外接矩形
            public Rectangle GetBounds( )
            {
                // Pivot (50, 50) with radius 20 gives (30, 30, 40, 40).
                return new Rectangle(_pivot.X - _radius, _pivot.Y - _radius, _radius * 2, _radius * 2);
            }

            public static implicit operator RectangleF(Circle c)
            {
                return c.GetBounds();
            }
        }
    } // Bubble
} // namespace
