/*
 * Converts between survey N/E coordinates and screen pixels for a map view. The state is a center
 * survey point, shown at the middle of mScreenRect, and two scales in survey units per pixel.
 * mdVScale is for E along screen x and mdHScale is for N along screen y. Screen y grows downward,
 * so N is subtracted. setSurveyRect fits a range to the screen, and Zoom, ZoomH, Move and
 * MovetoCenter change the center or scales. Changes that go through OnRefreshDrawMap notify the
 * single registered listener. While the screen rectangle is empty most operations return without
 * effect.
 */
using System;
using System.Drawing;

namespace VelvaLin
{
    public class ScreenMapConvert
    {
        protected double mdVScale = 0.01; //垂直比例
        protected double mdHScale = 0.01; //水平比例
        protected double mCenterCoordN = 0;
        protected double mCenterCoordE = 0; // 地图中心坐标
        /// <summary>
        /// Fraction of the screen a fitted range fills; 0.8 leaves 10% at each side on the
        /// constraining axis.
        /// </summary>
        protected double mScreenScale = 0.8; //每次设置新的地图范围所用的缩小比例，从而实现最小范围内显示任务内的点
        protected RectangleF mScreenRect = new RectangleF(); //屏幕窗口坐标范围

        protected MapRefreshListener mRefreshListener = null;
        /// <summary>
        /// Only one listener is kept; registering another replaces it, and null stops
        /// notifications.
        /// </summary>
        public void regRefreshListener(MapRefreshListener listener)
        {
            mRefreshListener = listener;
        }

        /**! 设置屏幕坐标范围*/
        public void setScreenRect(RectangleF rectValue)
        {//地图的可视范围是按窗口的中心点来做沒有按矩阵的中心点做的
            // Only a width change shifts the map, by a quarter of the size difference on each
            // axis. Example: going from 800 to 600 wide at the same height gives Move(50, 0),
            // which lowers center E by 50 × mdVScale.
            if (!mScreenRect.IsEmpty && mScreenRect.Width != rectValue.Width)
            {
                Move((mScreenRect.Width - rectValue.Width) / 4, (rectValue.Height - mScreenRect.Height) / 4);
            }

            mScreenRect = rectValue;
        }

        /**! 设置屏幕坐标范围*/
        public void setScreenRect(float dWidth, float dHeight)
        {
            // Unlike the RectangleF overload, a height-only change also shifts the map, and the
            // new rectangle always starts at 0,0.
            if (mScreenRect.Width != dWidth || mScreenRect.Height != dHeight)
            {
                //按屏幕的比例移动地图的中心点
                if (!(mScreenRect.IsEmpty))
                {
                    Move((mScreenRect.Width - dWidth) / 4, (dHeight - mScreenRect.Height) / 4);
                }

                mScreenRect = new RectangleF(0, 0, dWidth, dHeight);
            }
        }

        /**! 获取屏幕坐标范围*/
        public RectangleF getScreenRect()
        {
            return mScreenRect;
        }

        /**! 设置工程坐标范围*/
        public bool setSurveyRect(double dminN, double dmaxN, double dminE, double dmaxE, bool bFreeScale)
        {
            return setSurveyRect(dminN, dmaxN, dminE, dmaxE, mScreenScale, bFreeScale);
        }
        public void OnRefreshDrawMap()
        {
            if (mRefreshListener != null)
            {
                mRefreshListener.OnReDrawCallBack();
            }
        }
        /**! 设置工程坐标范围*/
        public bool setSurveyRect(double dminN, double dmaxN, double dminE, double dmaxE, double dScreenScale, bool bFreeScale)
        {
            // A reversed or empty range, or a missing screen, fails. If either extent is
            // practically zero, the view is still centered on the range midpoint. With an empty
            // screen this only stores the center.
            if (dmaxN <= dminN || dmaxE <= dminE || mScreenRect.IsEmpty)
            {
                if (Math.Abs(dmaxN - dminN) < 0.00000001 || Math.Abs(dmaxE - dminE) < 0.00000001)
                {
                    xyhCoord temCoord = new xyhCoord();
                    temCoord.dx = (dmaxN + dminN) / 2;
                    temCoord.dy = (dmaxE + dminE) / 2;
                    this.MovetoCenter(temCoord, true);
                }

                return false;
            }
            // 设置比例
            mdVScale = (dmaxE - dminE) / (mScreenRect.Width * dScreenScale); //公里/绘图区单位距离
            // Example: E span 400, N span 300, screen 1000 × 500, factor 0.8 give mdVScale =
            // 400/800 = 0.5 and mdHScale = 300/400 = 0.75. Without bFreeScale both become 0.75,
            // the coarser scale, so the whole range fits on both axes.
            mdHScale = (dmaxN - dminN) / (mScreenRect.Height * dScreenScale);
            // 使比例满足当前设置值
            if (!bFreeScale)
            {//按最小的比例取地图的可视率
                if (mdHScale > mdVScale)
                    mdVScale = mdHScale;
                else
                    mdHScale = mdVScale;
                if (Math.Abs(mdHScale - mdVScale) < 0.000001)
                {
                    // Clamped to between 0.00012 and 10000 survey units per pixel.
                    if (mdHScale < 0.00012) mdHScale = mdVScale = 0.00012;
                    else if (mdHScale > 10000) mdHScale = mdVScale = 10000;
                }
            }
            mCenterCoordN = (dminN + dmaxN) / 2; //设置中心点
            mCenterCoordE = (dminE + dmaxE) / 2; //设置中心点
            // resetAzimuth, like RotateAt, is empty here and only does something if a subclass
            // overrides it.
            this.resetAzimuth();
            OnRefreshDrawMap();
            return true;
        }

        /**! 调整比例*/
        public void Zoom(double dScale)
        {

            // Factors within 0.01 of 1 count as no change. A factor above 1 divides the scales and
            // so zooms in.
            if (Math.Abs(dScale - 1) < 0.01 || mScreenRect.IsEmpty)
            {
                return;
            }

            Zoom((mScreenRect.Left + mScreenRect.Right) / 2, (mScreenRect.Top + mScreenRect.Bottom) / 2, dScale);
        }

        /**! 调整比例*/
        public virtual void Zoom(float fx, float fy, double dScale)
        {
            if (Math.Abs(dScale - 1) < 0.01 || mScreenRect.IsEmpty)
            {
                return;
            }
            // Giving both coordinates as zero or less zooms about the screen center.
            if (fx <= 0 && fy <= 0)
            {
                fx = (mScreenRect.Left + mScreenRect.Right) / 2;
                fy = (mScreenRect.Top + mScreenRect.Bottom) / 2;
            }
            // 转换成工程坐标后，判断转换后的位置在屏幕上的偏移量
            double tempN = mCenterCoordN + ((mScreenRect.Top + mScreenRect.Bottom) / 2.0 - fy) * mdHScale;
            // The survey point under (fx, fy) is found first, and the center is then recomputed so
            // that point stays under the cursor. Example: center N 100, mdHScale 1, fy 100 px
            // above the middle gives tempN = 200. Zooming by 2 makes mdHScale 0.5 and center N =
            // 200 − 50 = 150, and 150 + 100 × 0.5 is again 200.
            double tempE = mCenterCoordE + (fx - (mScreenRect.Left + mScreenRect.Right) / 2.0) * mdVScale;
            // 比例调整
            mdHScale = mdHScale / dScale;
            mdVScale = mdVScale / dScale;
            // The clamp applies only while both scales are equal, so after free-scale fitting or
            // ZoomH they stay unlimited.
            if (Math.Abs(mdHScale - mdVScale) < 0.000001)
            {//移动屏幕中心
                if (mdHScale < 0.00012) mdHScale = mdVScale = 0.00012;
                else if (mdHScale > 10000) mdHScale = mdVScale = 10000;
            }
            mCenterCoordN = tempN - (mdHScale * ((mScreenRect.Top + mScreenRect.Bottom) / 2.0 - fy));
            mCenterCoordE = tempE - (mdVScale * (fx - (mScreenRect.Left + mScreenRect.Right) / 2.0));

            OnRefreshDrawMap();
        }

        /** 调整水平比例是*/
        public void ZoomH(float fx, double dScale)
        {
            if (Math.Abs(dScale - 1) < 0.01 || mScreenRect.IsEmpty)
            {
                return;
            }

            if (fx <= 0)
            {
                fx = (mScreenRect.Left + mScreenRect.Right) / 2;
            }
            // 转换成工程坐标后，判断转换后的位置在屏幕上的偏移量
            double tempE = mCenterCoordE + (fx - (mScreenRect.Left + mScreenRect.Right) / 2.0) * mdVScale;

            // 比例调整
            mdVScale = mdVScale / dScale;
            mCenterCoordE = tempE - (mdVScale * (fx - (mScreenRect.Left + mScreenRect.Right) / 2.0));
            OnRefreshDrawMap();
        }

        /**! 将屏幕移动指定象素数(fx和fy象素数)*/
        public virtual void Move(float fx, float fy)
        {
            // Drags under one pixel on both axes are ignored.
            if ((Math.Abs(fx) < 1 && Math.Abs(fy) < 1) || mScreenRect.IsEmpty)
            {
                return;
            }

            // A positive fx lowers center E, so the content moves right with the drag; a positive
            // fy raises center N, so the content moves down.
            mCenterCoordN += mdHScale * fy;
            mCenterCoordE -= mdVScale * fx;
            OnRefreshDrawMap();
        }

        /** 重置方位物方首为正北*/
        public virtual void resetAzimuth() { }

        /** 以此地图为画布，将地图方位物方首旋转到正东*/
        public virtual void RotateAt(float azimuth) { }

        /// <summary>
        /// 地图中移动到指定坐标，以此坐标为中心
        /// </summary>
        /// <param name="temCoord"></param>
        /// <param name="bAlways"></param>
        /// <returns></returns>
        public virtual bool MovetoCenter(xyhCoord temCoord, bool bAlways)
        {
            // With no screen, the center is stored without a redraw and false is returned.
            if (mScreenRect.IsEmpty)
            {
                mCenterCoordE = temCoord.dy;
                mCenterCoordN = temCoord.dx;
                return false;
            }
            // The scale is capped at 5 through setScale, which sets both scales even if they
            // differed.
            if (this.getScale() > 5)
            {//地图比列尺不要过大，否则显示的点在屏幕范围外
                this.setScale(5);
            }
            if (!bAlways)
            {//不强制跳转
                //判断是否需要跳转地图
                double pMax_V, pMax_H, pMin_V, pMin_H;
                // Without bAlways, the map moves only if the point leaves a window running from
                // 1/40 of the screen below center to 19/40 above it on each axis. With width 800
                // and mdVScale 0.5, E may lie from center − 10 to center + 190 without a move.
                pMax_V = this.mCenterCoordE + this.mScreenRect.Width * 19.0 / 40.0 * this.mdVScale;
                pMax_H = this.mCenterCoordN + this.mScreenRect.Height * 19.0 / 40.0 * this.mdHScale;
                pMin_V = this.mCenterCoordE - (this.mScreenRect.Width) / 40.0f * this.mdVScale;
                pMin_H = this.mCenterCoordN - (this.mScreenRect.Height) / 40.0f * this.mdHScale;
                if (!(pMin_V > temCoord.dy) && !(pMax_V < temCoord.dy) && !(pMin_H > temCoord.dx) && !(pMax_H < temCoord.dx))
                {//不强制跳转并且根本不需要调整地图显示
                    return false;
                }
            }
            //强制移动到指定点
            mCenterCoordE = temCoord.dy;
            mCenterCoordN = temCoord.dx;
            OnRefreshDrawMap();
            return true;
        }
        /// <summary>
        /// 工程长度转换为屏幕的垂直长度
        /// </summary>
        /// <param name="dSurveyLength"></param>
        /// <returns></returns>
        public float getScreenVLength(double dSurveyLength)
        {
            double dScale = mdVScale;
            // Divides by mdVScale, the E-per-pixel scale along screen x; a scale below 1e-10
            // yields 0 instead of a huge length.
            if (dScale < 0.0000000001) return 0;

            return (float)(dSurveyLength / dScale);
        }

        /// <summary>
        /// 工程长度转换为屏幕的水平长度
        /// </summary>
        /// <param name="dSurveyLength"></param>
        /// <returns></returns>
        public float getScreenHLength(double dSurveyLength)
        {
            // Same as above but with mdHScale, the N-per-pixel scale along screen y.
            double dScale = mdHScale;
            if (dScale < 0.0000000001) return 0;

            return (float)(dSurveyLength / dScale);
        }

        /**  转换屏幕实体实际的长度。长度保持正数 通常用于计算直线模式距离的时候*/
        public double getSurveyLength(float fScreenLength)//直线模式根据象素值计算实际的长度。长度保持正数
        {
            // Uses only mdHScale, so it matches on-screen distance in every direction only while
            // the two scales are equal.
            return fScreenLength * mdHScale;
        }

        /// <summary>
        /// 工程坐标到屏幕坐标
        /// </summary>
        /// <param name="dSurveyN"></param>
        /// <param name="dSurveyE"></param>
        /// <param name="fScreenx"></param>
        /// <param name="fScreeny"></param>
        public virtual void SurveyToScreen(double dSurveyN, double dSurveyE, out float fScreenx, out float fScreeny)
        {
            if (mdVScale < 1E-14 || mdHScale < 1E-14)
            {
                fScreenx = fScreeny = 0;
                return;
            }
            // Example: center E 500, N 300, both scales 0.5, screen 800 × 600 at the origin.
            // Survey E 550, N 250 gives x = 100 and y = −100, which is screen point (500, 400).
            double x = (dSurveyE - mCenterCoordE) / mdVScale;
            double y = (dSurveyN - mCenterCoordN) / mdHScale;
            fScreenx = (float)((mScreenRect.Left + mScreenRect.Right) / 2 + x);
            fScreeny = (float)((mScreenRect.Top + mScreenRect.Bottom) / 2 - y);
        }
        public float[] SurveyToScreen(double[] surveyCoord)
        {
            float[] ret = new float[surveyCoord.Length];
            if (mdHScale < 1E-14 || mdVScale < 1E-14)
            {//没有值，直接返回都是0的数组
                return ret;
            }
            // Input is read as N, E pairs and output as x, y pairs in the same slots. With an odd
            // length the last slot has no partner and stays 0.
            for (int i = 0; i < surveyCoord.Length - 1; i += 2)
            {
                SurveyToScreen(surveyCoord[i], surveyCoord[i + 1], out ret[i], out ret[i + 1]);
            }
            return ret;
        }
        /**! 屏幕坐标到工程坐标*/
        public virtual void ScreenToSurvey(float fScreenx, float fScreeny, out double dSurveyN, out double dSurveyE)
        {
            // Inverse of SurveyToScreen; it multiplies by the scales rather than dividing, so it
            // has no zero-scale guard.
            double y = ((mScreenRect.Top + mScreenRect.Bottom) / 2 - fScreeny) * mdHScale;
            double x = (fScreenx - (mScreenRect.Left + mScreenRect.Right) / 2) * mdVScale;
            dSurveyN = mCenterCoordN + y;
            dSurveyE = mCenterCoordE + x;
        }
        public virtual double[] ScreenToSurvey(System.Drawing.RectangleF screenCoord)
        {
            double dSurveyN1, dSurveyE1, dSurveyN2, dSurveyE2;
            ScreenToSurvey(screenCoord.Left, screenCoord.Top, out dSurveyN1, out dSurveyE1);
            ScreenToSurvey(screenCoord.Right, screenCoord.Bottom, out dSurveyN2, out dSurveyE2);
            // Returns minN, minE, maxN, maxE. Min and max are needed because the rectangle's top
            // maps to the larger N.
            return new double[] { Math.Min(dSurveyN1, dSurveyN2), Math.Min(dSurveyE1, dSurveyE2), Math.Max(dSurveyN1, dSurveyN2), Math.Max(dSurveyE1, dSurveyE2) };
        }

        /// <summary>
        /// 获取屏幕比例尺
        /// </summary>
        /// <returns></returns>
        public double getScale()
        {
            // Reports only mdVScale, which differs from mdHScale after free-scale fitting or
            // ZoomH.
            return mdVScale;
        }

        /// <summary>
        /// 获取地图中心坐标
        /// </summary>
        /// <returns></returns>
        public xyhCoord getCenterCoord()
        {
            xyhCoord temCoord = new xyhCoord();
            temCoord.dx = mCenterCoordN;
            temCoord.dy = mCenterCoordE;
            return temCoord;
        }

        /// <summary>
        /// 设置屏幕比例尺
        /// </summary>
        /// <param name="dScale"></param>
        public void setScale(double dScale)
        {
            // Values under 1e-8 are ignored. Others replace both scales with no clamp and no
            // redraw.
            if (dScale < 0.00000001)
            {
                return;
            }

            mdVScale = mdHScale = dScale;
        }

        /**  设置地图中心坐标*/
        public void setCenterCoord(xyhCoord centerCoord)
        {
            // Sets the center directly; no redraw is triggered.
            mCenterCoordN = centerCoord.dx;
            mCenterCoordE = centerCoord.dy;
        }
    }
}
