/*
 * Sizes a button so its caption fits: each dimension keeps the control's size unless the measured
 * text is larger, then becomes text plus 4.
 */
using System;
using System.Drawing;

namespace CommonGUI.Utility
{
    public class SizeCalculate
    {
        public static SizeF CalculateButtonSize(Graphics graphics, Font stringFont, SizeF controlSize, string strControl)
        {
            try
            {
                SizeF textSize = graphics.MeasureString(strControl, stringFont);
                // Text width is truncated before comparing, so control 50 and text 60.7 gives
                // 64.7, while control 61 keeps 61.
                if (controlSize.Width < (int)textSize.Width)
                {
                    textSize.Width += 4;

                }
                else
                {
                    textSize.Width = controlSize.Width;
                }
                if (controlSize.Height < (int)textSize.Height)
                {
                    textSize.Height += 4;
                }
                else
                {
                    textSize.Height = controlSize.Height;
                }
                return textSize;
            }
            catch (Exception)
            { 
                // Any failure yields -1 by -1; callers must check for it.
                return  new Size(-1,-1);      
            }

        }

    }
}
