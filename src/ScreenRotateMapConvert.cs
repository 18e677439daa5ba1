/*
 * Converts between screen pixels and survey N/E coordinates for a map view that can rotate, using
 * the centre, the scales and the screen rectangle from ScreenMapConvert. Zoom and Move shift the
 * survey centre, Zoom also changes the scales, and both then request a redraw. RotateAt and
 * resetAzimuth only change the stored azimuth and notify the listener. Vertical screen offsets are
 * scaled by mdHScale into N and horizontal offsets by mdVScale into E, and an azimuth above 0.01
 * degrees in magnitude rotates these offsets by that angle.
 */
using System;
using System.Drawing;

/*!
 * \brief 屏幕到测量转换类
	*/
public class ScreenRotateMapConvert : ScreenMapConvert
{
	/// <summary>
	/// Map rotation in degrees; RotateAt wraps it by a single step of 360.
	/// </summary>
	private float mfRotateAzimuth;

	public override void Zoom(float fx, float fy, double dScale)
	{
		// Factors within 0.01 of 1 are ignored, so a factor of 1.005 changes nothing.
		if ( Math.Abs(dScale-1)<0.01 || mScreenRect.IsEmpty )
			return;

		//缩放中心为当前坐标中心
		if ( fx<=0 && fy<=0 )
		{
			fx = (mScreenRect.Left+mScreenRect.Right)/2.0f;
			fy = (mScreenRect.Top+mScreenRect.Bottom)/2.0f;
		}

		//计算缩放的中心点坐标
		double dxOffset = ((mScreenRect.Top+mScreenRect.Bottom)/2.0 - fy)*mdHScale;
		double dyOffset =((mScreenRect.Left+mScreenRect.Right)/2.0 - fx)*mdVScale;

		// Finds the survey point under (fx, fy) at the old scale, then, after rescaling, places
		// the centre so that this point stays under the same pixel. Example: an 800 by 600 screen,
		// pixel (500, 200), scales of 1, no rotation and dScale 2. The old point is the centre
		// plus 100 N and plus 100 E; the scales become 0.5, and the centre moves by +50 N and +50
		// E.
		double dOldN,dOldE;
		if ( Math.Abs(mfRotateAzimuth )>0.01 )
		{
			double fArithmeticAngle= -mfRotateAzimuth*Math.PI/180;
			dOldN = mCenterCoordN + Math.Cos(fArithmeticAngle)*dxOffset + Math.Sin(fArithmeticAngle)*dyOffset;
			dOldE = mCenterCoordE - Math.Cos(fArithmeticAngle)*dyOffset + Math.Sin(fArithmeticAngle)*dxOffset;
		}
		else
		{
			dOldN = mCenterCoordN + dxOffset;
			dOldE = mCenterCoordE - dyOffset;
		}

		mdHScale /= dScale;
		mdVScale /= dScale;

		// The clamp to the range 0.00012 to 10000 applies only when both scales agree to within
		// 0.000001.
		if (Math.Abs(mdHScale - mdVScale) < 0.000001)
		{
			if (mdHScale < 0.00012)
				mdHScale = mdVScale = 0.00012;
			else if (mdHScale > 10000)
				mdHScale = mdVScale = 10000;
		}
			
		dxOffset = -mdHScale*((mScreenRect.Top+mScreenRect.Bottom)/2.0 - fy);
		dyOffset = -mdVScale*((mScreenRect.Left+mScreenRect.Right)/2.0 - fx);

		if (Math.Abs(mfRotateAzimuth) >0.01)
		{
			double fArithmeticAngle = -mfRotateAzimuth*Math.PI/180;
			mCenterCoordN = dOldN + Math.Cos(fArithmeticAngle)*dxOffset + Math.Sin(fArithmeticAngle)*dyOffset;
			mCenterCoordE = dOldE - Math.Cos(fArithmeticAngle)*dyOffset + Math.Sin(fArithmeticAngle)*dxOffset;
		}
		else
		{
			mCenterCoordN = dOldN + dxOffset;
			mCenterCoordE = dOldE - dyOffset;
		}

		OnRefreshDrawMap();
	}

	public override void Move(float fx, float fy)
	{
		if ( (Math.Abs(fx) < 1 && Math.Abs(fy) < 1) 
			|| mScreenRect.IsEmpty )
			return;
		
		if (Math.Abs(mfRotateAzimuth) > 0.01)
		{
			double dxOffset = mdHScale * fy;
			double dyOffset = mdVScale * fx;

			double fArithmeticAngle = -mfRotateAzimuth*Math.PI/180;
			mCenterCoordN = mCenterCoordN + Math.Cos(fArithmeticAngle)*dxOffset
				+ Math.Sin(fArithmeticAngle)*dyOffset;
			mCenterCoordE = mCenterCoordE - Math.Cos(fArithmeticAngle)*dyOffset
				+ Math.Sin(fArithmeticAngle)*dxOffset;
		}
		else
		{
			// A positive fy raises N and a positive fx lowers E; at a scale of 0.5, fx = 10 lowers
			// the centre's E by 5.
			mCenterCoordN += mdHScale*fy;
			mCenterCoordE -= mdVScale*fx;
		}

		OnRefreshDrawMap();

  
	}

	public override void resetAzimuth()
	{
		mfRotateAzimuth = 0;

		if (null != mRefreshListener)
		{
			mRefreshListener.OnAzimuthChangeCallBack(mfRotateAzimuth);
		}
	}

	public override void RotateAt(float azimuth)
	{
		// Only one correction is applied: 350 + 20 gives 10 and 10 - 30 gives 340, while exactly
		// 360 stays 360.
		mfRotateAzimuth += azimuth;
		if ( mfRotateAzimuth < 0 )
		{
			mfRotateAzimuth += 360;
		}
		else if ( mfRotateAzimuth > 360 )
		{
			mfRotateAzimuth -= 360;
		}

		if ( mRefreshListener != null )
		{
			mRefreshListener.OnAzimuthChangeCallBack(mfRotateAzimuth);
		}
	}

	public override void SurveyToScreen(double dSurveyN, double dSurveyE, out float fScreenx, out float fScreeny)
	{
		// Guards the divisions below; a scale near zero returns pixel (0, 0).
		if (this.mdVScale < 1e-14 || this.mdHScale < 1e-14)
		{
			fScreenx = fScreeny = 0;
			return;
		}

		double dOffsetn = (dSurveyE - mCenterCoordE)/mdVScale;
		double dOffsete = (dSurveyN - mCenterCoordN)/mdHScale;
		if (Math.Abs(mfRotateAzimuth) > 0.01)
		{
			// Uses +azimuth where ScreenToSurvey uses -azimuth, so with equal scales a round trip
			// through both methods returns the starting pixel.
			double fArithmeticAngle = mfRotateAzimuth*Math.PI/180;
			fScreenx = (float)((mScreenRect.Left+mScreenRect.Right)/2.0 + Math.Cos(fArithmeticAngle)*dOffsetn
				+ Math.Sin(fArithmeticAngle)*dOffsete);
			fScreeny = (float)((mScreenRect.Top+mScreenRect.Bottom)/2.0 - Math.Cos(fArithmeticAngle)*dOffsete
				+ Math.Sin(fArithmeticAngle)*dOffsetn);
		}
		else
		{
			fScreenx = (float)((mScreenRect.Left+mScreenRect.Right)/2.0 + dOffsetn);
			fScreeny = (float)((mScreenRect.Top+mScreenRect.Bottom)/2.0 - dOffsete);
		}
	} 

	public override void ScreenToSurvey(float fScreenx, float fScreeny, out double dSurveyN, out double dSurveyE)
	{
		// Pixels above the screen centre give a positive N offset, and pixels to the right of it
		// give a larger E; for example, 50 pixels right at mdVScale 2 adds 100 to E.
		double dxOffset = ((mScreenRect.Top+mScreenRect.Bottom)/2.0 - fScreeny)*mdHScale;
		double dyOffset =((mScreenRect.Left+mScreenRect.Right)/2.0 - fScreenx)*mdVScale;

		if (Math.Abs(mfRotateAzimuth) > 0.01)
		{
			double fArithmeticAngle = -mfRotateAzimuth*Math.PI/180;
			dSurveyN = mCenterCoordN + Math.Cos(fArithmeticAngle)*dxOffset 
				+ Math.Sin(fArithmeticAngle)*dyOffset;
			dSurveyE = mCenterCoordE - Math.Cos(fArithmeticAngle)*dyOffset
				+ Math.Sin(fArithmeticAngle)*dxOffset;
		}
		else
		{
			dSurveyN = mCenterCoordN + dxOffset;
			dSurveyE = mCenterCoordE - dyOffset;
		}
	} 

	public override double[] ScreenToSurvey(RectangleF screenCoord)
	{
		if (Math.Abs(mfRotateAzimuth) < 0.01)
		{
			return base.ScreenToSurvey(screenCoord);
		}

		double dLeftTopN, dLeftTopE;
		// Rotation turns the screen rectangle into a tilted area in survey space, so all four
		// corners are converted and their extremes form the bounding box, returned as min N, min
		// E, max N, max E.
		this.ScreenToSurvey(screenCoord.Left, screenCoord.Top, out dLeftTopN, out dLeftTopE);
		double dRightBottomN, dRightBottomE; 
		this.ScreenToSurvey(screenCoord.Left, screenCoord.Bottom, out dRightBottomN, out dRightBottomE);
		double dRightTopN, dRightTopE; 
		this.ScreenToSurvey(screenCoord.Right, screenCoord.Bottom, out dRightTopN, out dRightTopE);
		double dLeftBottomN, dLeftBottomE; 
		this.ScreenToSurvey(screenCoord.Right, screenCoord.Top, out dLeftBottomN, out dLeftBottomE);


		double[] coords = new double[]{
			Math.Min(dLeftTopN, Math.Min(dRightBottomN, Math.Min(dRightTopN, dLeftBottomN))),
			Math.Min(dLeftTopE, Math.Min(dRightBottomE, Math.Min(dRightTopE, dLeftBottomE))),
			Math.Max(dLeftTopN, Math.Max(dRightBottomN, Math.Max(dRightTopN, dLeftBottomN))),
			Math.Max(dLeftTopE, Math.Max(dRightBottomE, Math.Max(dRightTopE, dLeftBottomE)))
		};
		return coords;
	}
}
