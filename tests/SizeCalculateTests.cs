/*
 * Pins the button sizing rule against a GDI+ measurement of one caption: a smaller control grows
 * to the measure plus 4 in each direction, a control equal to the truncated measure is returned
 * unchanged, and a null Graphics yields (-1, -1).
 */
using System.Drawing;
using CommonGUI.Utility;
using Xunit;

namespace CommonGUI.Tests
{
    public class SizeCalculateTests
    {
        static readonly Font font = new Font(FontFamily.GenericSansSerif, 12);
        const string caption = "A long caption";

        static SizeF Calculate(SizeF controlSize, out SizeF measured)
        {
            // The measure and the call use the same Graphics and font, so expected and actual
            // values come from identical numbers.
            using (var graphics = Graphics.FromImage(new Bitmap(1, 1)))
            {
                measured = graphics.MeasureString(caption, font);
                return SizeCalculate.CalculateButtonSize(graphics, font, controlSize, caption);
            }
        }

        [Fact]
        public void CaptionLargerThanControlGrowsByFourPixels()
        {
            SizeF size = Calculate(new SizeF(10, 5), out SizeF measured);
            Assert.Equal(new SizeF(measured.Width + 4, measured.Height + 4), size);
        }

        [Fact]
        public void ControlAsLargeAsTheTruncatedMeasureKeepsItsSize()
        {
            Calculate(SizeF.Empty, out SizeF measured);
            // Casting to int truncates, so a measure of 120.4 by 18.6 gives a control of 120 by
            // 18.
            var control = new SizeF((int)measured.Width, (int)measured.Height);
            Assert.Equal(control, Calculate(control, out measured));
        }

        [Fact]
        public void MeasuringFailureGivesMinusOne()
        {
            Assert.Equal(new SizeF(-1, -1), SizeCalculate.CalculateButtonSize(null, font, SizeF.Empty, caption));
        }
    }
}
