/*
 * Draws two map overlays with GDI+: a north arrow that can be rotated by an azimuth, and a scale
 * bar whose length is rounded to a 1, 2, 5 step. The arrow uses per-instance pens, brushes and a
 * string format created on the first draw, plus an azimuth stored by setRotateAzimuth. The
 * overloads without a rotate argument use that stored value, and those without a size use 64x64.
 * The scale bar method is static, keeps its drawing objects in static fields shared by all
 * callers, and reads the length unit from the ConfigSystem singleton and the map scale from the
 * given ScreenMapConvert.
 */
using System;
using System.Drawing;

namespace VelvaLin
{
    /// <summary>
    /// 当前坐标界面指北针
    /// </summary>
    public class GeoCompassView
    {
        /// <summary>
        /// 旋转角度
        /// </summary>
        private float dRotateAzimuth = 0;

        /// <summary>
        /// Each of these is created on the first DrawNorthPointer call and reused for later draws.
        /// </summary>
        private Pen paint = null;
        private SolidBrush textBrush = null;
        private Font textFont = null;
        private SolidBrush paint_Fill = null;
        private StringFormat formatText = null;

        /// <summary>
        /// 设置旋转角度
        /// </summary>
        /// <param name="dAzimuth"></param>
        public void setRotateAzimuth(float dAzimuth)
        {
            // Changes of 0.0001 or less are ignored. For example, with 45 stored, a new value of
            // 45.00005 leaves 45 in place.
            if (Math.Abs(dRotateAzimuth - dAzimuth) > 0.0001) {
                dRotateAzimuth = dAzimuth;
            }
        }

        public bool isRotateDraw()
        {
            // True when the stored azimuth is more than 0.0001 away from zero, that is, when the
            // arrow would be drawn rotated.
            return Math.Abs(dRotateAzimuth) > 0.0001;
        }

        /// <summary>
        /// 绘制指北针
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="fx"></param>
        /// <param name="fy"></param>
        public void DrawNorthPointer(Graphics canvas, float fx, float fy)
        {
            DrawNorthPointer(canvas, dRotateAzimuth, fx, fy);
        }

        public void DrawNorthPointer(Graphics canvas, float rotate, float fx, float fy)
        {
            // Without a size, the arrow is drawn in a 64x64 box.
            DrawNorthPointer(canvas, rotate, fx, fy, 64, 64);
        }

        /// <summary>
        /// 绘制指北针
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="fx"></param>
        /// <param name="fy"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void DrawNorthPointer(Graphics canvas, float fx, float fy, float width, float height)
        {
            DrawNorthPointer(canvas, dRotateAzimuth, fx, fy, width, height);
        }

        /// <summary>
        /// The geometry is laid out on a 64-unit grid and scaled by width and height. With fx=fy=0
        /// at 64x64, the tip is at (32,24), the centre line ends at (32,54), the outer corners are
        /// (44,64) and (20,64), and the label box is the top 24 units.
        /// </summary>
        public void DrawNorthPointer(Graphics canvas, float rotate, float fx, float fy, float width, float height)
        {
            //指北针画笔
            if (paint == null) {
                paint = new Pen(Color.Blue, 1);
            }

            //指北针画笔(填充)
            if (paint_Fill == null) {
                paint_Fill = new SolidBrush(Color.Blue);
            }

            //指北针坐标
            //绘制直线坐标
            float fDLLineX0 = fx + width * 32 / 64;  //短线起始坐标 x0
            float fDLLineY0 = fy + height * 24 / 64; //短线起始坐标 y0

            float fDLLineHeight1 = height * 30 / 64; //长线高度
            float fDLLineHeight2 = height * 40 / 64; //短线高度
            float fDLLineWidth = width * 12 / 64; //底部宽带

            //直线
            float fDLLineX1 = fDLLineX0;  //直线终点坐标 x1
            float fDLLineY1 = fDLLineY0 + fDLLineHeight1; //直线终点坐标 y1

            //右边短线坐标
            float fDLLinePolyX2 = fDLLineX0 + fDLLineWidth; //短线终点坐标 x2
            float fDLLinePolyY2 = fDLLineY0 + fDLLineHeight2; //短线终点坐标 y2

            //左边短线坐标
            float fDLLinePolyX3 = fDLLineX0 - fDLLineWidth; //长线终点坐标 x3
            float fDLLinePolyY3 = fDLLineY0 + fDLLineHeight2; //长线终点坐标 y3

            //绘制文字画笔设置
            if (textBrush == null) {
                textBrush = new SolidBrush(Color.Red);
            }
            if (textFont == null) {
                // The font comes from GeoFont and is shared rather than created here.
                textFont = GeoFont.AppAssistFont;
            }

            if (formatText == null) {
                formatText = new StringFormat();
                formatText.Alignment = StringAlignment.Center;
                formatText.LineAlignment = StringAlignment.Center;
            }

            //顺时针旋转 = 360-一 View顺时针旋转一角度
            System.Drawing.Drawing2D.Matrix ma = canvas.Transform;
            ma.RotateAt(rotate, new PointF(fx + width / 2, fy + height / 2));
            canvas.Transform = ma;

            //绘制图标上层文字
            RectangleF rect = new RectangleF(fx, fy, width, fDLLineY0 - fy);
            // The label is "北" for Chinese and "N" otherwise, centred in the box above the tip.
            canvas.DrawString(AppFinalUtil.isLanguageZh() ? "北" : "N", textFont, textBrush, rect, formatText);

            //绘制箭头
            PointF[] mapTriangle = new PointF[3];
            mapTriangle[0] = new PointF(fDLLineX0, fDLLineY0);
            mapTriangle[1] = new PointF(fDLLineX1, fDLLineY1);
            mapTriangle[2] = new PointF(fDLLinePolyX2, fDLLinePolyY2);
            // The right half of the arrow is filled and the left half only outlined. Both halves
            // share the centre line from the tip.
            canvas.FillPolygon(paint_Fill, mapTriangle);

            //绘制下层箭头
            mapTriangle = new PointF[3];
            mapTriangle[0] = new PointF(fDLLineX0, fDLLineY0);
            mapTriangle[1] = new PointF(fDLLineX1, fDLLineY1);
            mapTriangle[2] = new PointF(fDLLinePolyX3, fDLLinePolyY3);
            canvas.DrawPolygon(paint, mapTriangle);
        }

        //---------------------------绘制比例尺------------------------
        //绘制文字画笔设置
        private static StringFormat formatTextScale = null;
        /// <summary>
        /// These are static, so every instance and caller shares the scale-bar drawing objects,
        /// which are created on the first DrawScale call.
        /// </summary>
        private static SolidBrush textBrushScale = null;
        private static Font textFontScale = null;
        private static Pen paintScale = null;

        /// <summary>
        /// 绘制比例尺
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="mapConvert"></param>
        /// <param name="fx"></param>
        /// <param name="fy"></param>
        public static void DrawScale(Graphics canvas, ScreenMapConvert mapConvert, float fx, float fy)
        {
            //比例尺画笔
            if (paintScale == null) {
                paintScale = new Pen(Color.Red, 1);
            }

            //单位模式
            LengthUnitType type = ConfigSystem.getInstance().getLenghtUnitType();

            //最小信息量 70个像素
            double dTempLen = type.getLength(mapConvert.getSurveyLength(70));
            if (dTempLen <= 0.001) {
                dTempLen = 0.001;
            } else if (dTempLen <= 0.002) {
                dTempLen = 0.002;
            } else if (dTempLen <= 0.005) {
                dTempLen = 0.005;
            } else if (dTempLen <= 0.01) {
                dTempLen = 0.01;
            } else if (dTempLen <= 0.02) {
                dTempLen = 0.02;
            } else if (dTempLen <= 0.05) {
                dTempLen = 0.05;
            } else if (dTempLen <= 0.1) {
                dTempLen = 0.1;
            } else if (dTempLen <= 0.2) {
                dTempLen = 0.2;
            } else if (dTempLen <= 0.5) {
                dTempLen = 0.5;
            } else if (dTempLen <= 1d) {
                dTempLen = 1;
            } else if (dTempLen <= 2d) {
                dTempLen = 2;
            } else if (dTempLen <= 5d) {
                dTempLen = 5;
            } else if (dTempLen <= 10d) {
                dTempLen = 10;
            } else if (dTempLen <= 20d) {
                dTempLen = 20;
            } else if (dTempLen <= 50d) {
                dTempLen = 50;
            } else if (dTempLen <= 100d) {
                dTempLen = 100;
            } else if (dTempLen <= 200d) {
                dTempLen = 200;
            } else if (dTempLen <= 500d) {
                dTempLen = 500;
            } else if (dTempLen <= 1000d) {
                dTempLen = 1000;
            } else if (dTempLen <= 2000d) {
                dTempLen = 2000;
            } else if (dTempLen <= 5000d) {
                dTempLen = 5000;
            } else if (dTempLen <= 10000d) {
                dTempLen = 10000;
            } else if (dTempLen <= 20000d) {
                dTempLen = 20000;
            } else if (dTempLen <= 50000d) {
                dTempLen = 50000;
            } else if (dTempLen <= 100000d) {
                dTempLen = 100000;
            } else if (dTempLen <= 200000d) {
                dTempLen = 200000;
            } else if (dTempLen <= 500000d) {
                dTempLen = 500000;
            } else {
                dTempLen = 1000000;
            }

            //转换屏幕比例尺
            float fScreenWidth = mapConvert.getScreenHLength(dTempLen);

            // The bar ends at fx and extends left by the screen width of the rounded length, so fx
            // is its right edge.
            float fx0 = fx - fScreenWidth; //起始坐标
            float fy0 = fy;
            float fx1 = fx0;  //终点坐标
            float fy1 = fy0 + 6;
            // The left tick runs 6 pixels down from fy, and the right tick below matches it at fx.
            canvas.DrawLine(paintScale, fx0, fy0, fx1, fy1);

            float fxEnd = fx0 + fScreenWidth;
            canvas.DrawLine(paintScale, fxEnd, fy0, fxEnd, fy0 + 6);

            // The midpoint of the ticks is rounded to a whole pixel. For example, fy=100.2 gives
            // 103.2, which plus 0.5 is 103.7 and truncates to 103.
            float fyMiddle = (int)(((fy0 + fy1) / 2d) + 0.5);
            canvas.DrawLine(paintScale, fx0, fyMiddle, fxEnd, fyMiddle);

            string sTempText;
            // In meters, lengths of 1000 or more are shown in km, so 2000 gives "2km". Other cases
            // show the value followed by the unit's own text.
            if (type.getUnitType() == eLengthUnitType.UNIT_TYPE_METER && dTempLen >= 1000) {
                sTempText = StringFunction.valueOf(dTempLen / 1000) + "km";
            } else {
                sTempText = StringFunction.format("{0}{1}", StringFunction.valueOf(dTempLen), type.getUnit());
            }

            //绘制文字画笔设置
            if (textBrushScale == null) {
                textBrushScale = new SolidBrush(Color.Red);
            }
            if (textFontScale == null) {
                textFontScale = GeoFont.AppAssistFont;
            }

            if (formatTextScale == null) {
                formatTextScale = new StringFormat();
                formatTextScale.Alignment = StringAlignment.Center;
                formatTextScale.LineAlignment = StringAlignment.Center;
            }
            //绘制文本
            int nHeight = (int)(canvas.MeasureString(sTempText, textFontScale).Height);
            RectangleF rect = new RectangleF(fx0, fy1 - nHeight, fScreenWidth, nHeight);
            canvas.DrawString(sTempText, textFontScale, textBrushScale, rect, formatTextScale);
        }
    }
}
