/*
 * Converts between minutes and pixel x using x = (t - start) / (zoom × minutes per pixel) + pan +
 * 40. CalculateScale sets the base scale and resets pan and zoom, Move and Zoom change the view,
 * and each of the three calls the registered listener.
 */
using System;

namespace VelvaLin
{
    public class TimeScreenConvert
    {
        private MapRefreshListener mRefreshListener = null;

        public void regRefreshListener(MapRefreshListener listener)
        {
            mRefreshListener = listener;
        }

        private float mfScaleWidth;
        private int nStartTime;
        private float mfLeftScreenX;
        private float mfScaleZoom = 1;
        public void CalculateScale(int startTime, int endTime, int screenWidth)
        {
            mfScaleWidth = (float)((endTime - startTime) * 1.0 / screenWidth);
            mfLeftScreenX = 0;
            mfScaleZoom = 1;
            nStartTime = startTime;
            if (mRefreshListener != null)
            {
                mRefreshListener.OnReDrawCallBack();
            }
        }

        public void Move(int length)
        {
            mfLeftScreenX += length;
            if (mRefreshListener != null)
            {
                mRefreshListener.OnReDrawCallBack();
            }
        }

        /// <summary>
        /// Keeps the time under x at the same pixel by shifting the pan by the drift. Zoom-out
        /// stops at a factor of 2, while zoom-in has no limit.
        /// </summary>
        public void Zoom(int x, float fScale)
        {
            if (mfScaleZoom >= 2 && fScale < 1)
            {
                return;
            }
            int time = getScreenTime(x);
            mfScaleZoom /= fScale;
            if (mfScaleZoom > 2)
            {
                mfScaleZoom = 2;
            }
            mfLeftScreenX -= (getScreenX(time) - x);
            if (mRefreshListener != null)
            {
                mRefreshListener.OnReDrawCallBack();
            }
        }

        public int getScreenLength(int fTime)
        {
            return (int)(fTime / (mfScaleZoom * mfScaleWidth));
        }

        /// <summary>
        /// Returns 0 until a non-zero scale is set. Example: start 0 and 1440 minutes over 430 px
        /// with no pan or zoom put minute 720 at 720 / 3.349 + 40 ≈ 255.
        /// </summary>
        public int getScreenX(int fTime)
        {
            if (Math.Abs(mfScaleWidth) < 0.00000001)
            {
                return 0;
            }
            return (int)((fTime - nStartTime)  / (mfScaleZoom * mfScaleWidth) + mfLeftScreenX) + 40;
        }

        public int getScreenTime(int screenX)
        {
            return (int)((screenX - 40 - mfLeftScreenX) * mfScaleZoom * mfScaleWidth) + nStartTime;
        }
    }
}
