/*
 * Abstract contract for a map layer: its name, colour, data type and background flag, range
 * accumulation in 2-D or 3-D, picking one entity or a list by a north/east box, and drawing for a
 * given survey rectangle.
 */
using System;
using System.Collections.Generic;
using Norrarix.Common;
using System.Drawing;

public abstract class LayerObject
{
    public abstract String getLayerName();
    public abstract Color getLayerColor();

    public abstract eMapDataType getMapDataType();
    public abstract bool isBackgroundLayer();

    public abstract bool getRange(Double[] dMinN, Double[] dMaxN, Double[] dMinE, Double[] dMaxE, bool bGetRange);
    public abstract bool getRange(Range3D range, bool bGetRange);

    public abstract EntityObject selectEntity(double dMinN, double dMaxN, double dMinE, double dMaxE);

    public abstract List<SelectedObject> selectEntityList(double dMinN, double dMaxN, double dMinE, double dMaxE);

    public abstract void onDraw(System.Drawing.Graphics canvas, ScreenMapConvert mapConvert, double[] dSurveyRect);
}
