/*
 * Checks how Bubble moves, reacts to another bubble and paints itself. Each case builds its
 * bubbles with At from a chosen centre, radius and velocity, and no state is shared between tests.
 */
using System.Drawing;
using ColorPane;
using Xunit;

namespace Bubbles.Tests
{
    public class BubbleTests
    {
        /// <summary>
        /// The two zero constructor arguments stay fixed in every test; only centre, radius and
        /// velocity vary, and velocity is set through the initializer.
        /// </summary>
        private static Bubble At(int x, int y, int radius, int vx, int vy)
        {
            return new Bubble(new Point(x, y), radius, 0, 0) { Velocity = new Point(vx, vy) };
        }

        [Fact]
        public void MoveBouncesOffAnEdgeAndStaysInside()
        {
            var region = new Rectangle(0, 0, 100, 100);
            // The right side at 90 + 10 already touches 100, so a step of 8 would cross it: Move
            // is expected to return true, negate only x (8 to -8) and keep the outline inside the
            // region.
            var edge = At(90, 50, 10, 8, 3);
            Assert.True(edge.Move(region));
            Assert.Equal(new Point(-8, 3), edge.Velocity);
            Assert.True(edge.Contour.GetBounds().Right <= region.Right);

            // 50 ± 10 shifted by (3, -4) stays well inside, so Move is expected to return false
            // and simply move the pivot to (53, 46).
            var open = At(50, 50, 10, 3, -4);
            Assert.False(open.Move(region));
            Assert.Equal(new Point(53, 46), open.Pivot);
        }

        [Fact]
        public void ConflictTurnsOnlyAnOverlappingBubbleAway()
        {
            var a = At(50, 50, 10, 3, 2);
            // Centres 10 apart with radii 10 overlap, and a heads toward b along x: only a's x
            // velocity is reversed, and b is left unchanged.
            var b = At(60, 50, 10, 0, 1);
            a.ConflictBehavior(b);
            Assert.Equal(new Point(-3, 2), a.Velocity);
            Assert.Equal(new Point(0, 1), b.Velocity);

            // The other centre is offset by (5, 10), but this velocity points mostly away (y of
            // -5), so the bubbles overlap yet no change is expected.
            var leaving = At(50, 50, 10, 3, -5);
            leaving.ConflictBehavior(At(55, 60, 10, 0, 0));
            Assert.Equal(new Point(3, -5), leaving.Velocity);

            // Centres about 141 apart cannot touch with radii 10, so the velocity stays the same.
            var far = At(0, 0, 10, 3, 3);
            far.ConflictBehavior(At(100, 100, 10, -3, -3));
            Assert.Equal(new Point(3, 3), far.Velocity);
        }

        [Fact]
        public void ColorChangeAndRenderPaintTheBubblesColour()
        {
            var bubble = At(50, 50, 20, 1, 1);
            bubble.HsbColor = ColorSpace.HSB.FromHSB(0, 1, 1);
            Color before = bubble.HsbColor.ToColor();
            bubble.ColorChange();
            Assert.NotEqual(before, bubble.HsbColor.ToColor());

            // A new Bitmap starts fully transparent, with ARGB 0. The filled centre pixel should
            // match the bubble colour, while corner (0, 0), about 71 from a radius-20 bubble,
            // stays untouched.
            using (var bmp = new Bitmap(100, 100)) {
                using (Graphics g = Graphics.FromImage(bmp)) {
                    bubble.Render(g);
                }
                Assert.Equal(bubble.HsbColor.ToColor().ToArgb(), bmp.GetPixel(50, 50).ToArgb());
                Assert.Equal(0, bmp.GetPixel(0, 0).ToArgb());
            }
        }
    }
}
