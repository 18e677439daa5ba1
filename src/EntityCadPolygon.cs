/*
 * Models a closed polygon on top of the polyline entity. Once the polygon is finished with three
 * or more vertices, size() reports one extra index and get() maps it back to the first vertex, so
 * code that walks get(0..size()-1) sees a closed ring. The drawing methods use this ring, or a
 * temporary finished copy, to outline or fill the shape. While the user is still placing vertices,
 * the edit and measuring views also draw a preview of the closing edge and an area label placed at
 * the vertex average. isSelectObject hit-tests a point through the SharpMap geometry returned by
 * getGeometry().
 */
using SharpMap.Geometries;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// 多边形
/// </summary>
public class EntityCadPolygon : EntityCadPolyline
{
    /// <summary>
    /// 初始化
    /// </summary>
    public EntityCadPolygon()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="dxfPolyline"></param>
    public EntityCadPolygon(CDxfPolyline dxfPolyline)
        : base(dxfPolyline)
    {

    }


    /// <summary>
    /// 获取绘图类型
    /// </summary>
    /// <returns></returns>
    public override eEntityType getEntityType()
    {
        return eEntityType.ENTITY_TYPE_CAD_POLYGON;
    }

    /// <summary>
    /// 获取指定索引的元素，闭合处理
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public override ElementObject get(int index)
    {
        // Valid indexes depend on size(), so the extra closing index exists only on a finished
        // polygon with at least three vertices.
        if (index < 0 || index >= this.size())
        {
            return null;
        }

        // This is reachable only when size() is Count+1. For example, a finished polygon with 4
        // vertices has size 5, and get(4) returns vertex 0.
        if (this.elementObjects.Count == index)
        {
            return this.elementObjects[0];
        }

        return base.get(index);
    }

    /// <summary>
    /// 元素个数
    /// </summary>
    /// <returns></returns>
    public override int size()
    {
        // Adding one index exposes the first vertex again as the closing vertex. Unfinished or
        // degenerate shapes keep the polyline count.
        if (this.elementObjects.Count >= 3 && this.isFinished())
        {
            return this.elementObjects.Count + 1;
        }

        return base.size();
    }

    /// <summary>
    /// 多边形是否封闭
    /// </summary>
    /// <returns></returns>
    public override bool isClosed()
    {
        // Closure here depends only on having three vertices. No first/last point comparison is
        // made.
        if (this.elementObjects.Count < 3)
        {
            return false;
        }

        return true;
    }


    /// <summary>
    /// 判断是否完成
    /// </summary>
    /// <returns></returns>
    public override bool finish()
    {
        // A first vertex that was repeated as the last vertex is dropped before finishing, so the
        // stored list holds each corner once and size()/get() supply the closing vertex. The check
        // needs more than 3 points, so a 3-point list whose ends match is left alone.
        if (this.elementObjects.Count > 3 && this.elementObjects[0].equals(this.elementObjects[this.elementObjects.Count - 1]))
        {
            this.elementObjects.RemoveAt(this.elementObjects.Count - 1);
        }

        return base.finish();
    }

    /// <summary>
    /// 闭合第一个和最后一个点
    /// </summary>
    /// <returns></returns>
    public override bool close()
    {
        // Nothing is added or removed here. The result only reports whether three or more vertices
        // exist, matching isClosed().
        if (this.elementObjects.Count < 3)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 毕否可以完成了
    /// </summary>
    /// <returns></returns>
    public override bool canFinished()
    {
        // Finishing is allowed as soon as there are three vertices.
        return this.isClosed();
    }

    /// <summary>
    /// 实地编辑绘图
    /// </summary>
    /// <param name="canvas"></param>
    /// <param name="mapConvert"></param>
    /// <param name="drawPaint"></param>
    /// <param name="curPoint"></param>
    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
    {
        base.onDrawEdit(canvas, mapConvert, drawPaint, curPoint);

        //draw square
        ElementPoint dragPoint = curPoint;
        // Without a cursor point, the last placed vertex stands in for it, but only once there are
        // three or more vertices. With two vertices and no cursor, nothing beyond the base drawing
        // appears.
        if (curPoint == null && this.elementObjects.Count > 2)
        {
            dragPoint = (ElementPoint)this.elementObjects[this.elementObjects.Count - 1];
        }

        // Draws the preview of the closing edge, from the cursor (or last vertex) back to the
        // first vertex.
        if (this.elementObjects.Count > 1 && dragPoint != null)
        {
            double[] posArry = new double[4];
            posArry[0] = dragPoint.dNorth;
            posArry[1] = dragPoint.dEast;

            ElementPoint firstPoint = (ElementPoint)this.elementObjects[0];
            posArry[2] = firstPoint.dNorth;
            posArry[3] = firstPoint.dEast;
            float[] point = mapConvert.SurveyToScreen(posArry);
            canvas.DrawLine(new Pen(drawPaint), point[0], point[1], point[2], point[3]);


            // The area and label position come from a temporary copy that includes the cursor
            // point. finish() on the copy applies the duplicate-end removal, so this entity's own
            // vertices are not changed.
            EntityCadPolygon poly = new EntityCadPolygon();
            for (int i = 0; i < this.elementObjects.Count; i++)
            {
                poly.addElementObject(this.elementObjects[i]);
            }

            if (curPoint != null)
            {
                poly.addElementObject(curPoint);
            }
            poly.finish();

            //计算质心
            dragPoint = poly.getCentre();
            posArry = new double[2];
            posArry[0] = dragPoint.dNorth;
            posArry[1] = dragPoint.dEast;
            point = mapConvert.SurveyToScreen(posArry);

            LengthUnitType unit = ConfigSystem.getInstance().getLenghtUnitType();
            //计算面积
            double area = poly.getArea();
            string showVal = StringFunction.format("{0}{1}", StringFunction.valueOf(unit.getArea(area)), unit.getAreaUnit());
            Font font = new Font("宋体", 10);
            float fWidth = canvas.MeasureString(showVal, font).Width;
            float fHeight = canvas.MeasureString(showVal, font).Height;
            // Centres the text horizontally on the point and places its bottom edge at the point,
            // so the label sits just above it.
            canvas.DrawString(showVal, font, new SolidBrush(drawPaint), new PointF(point[0] - fWidth / 2, point[1] - fHeight));
        }
    }

    /// <summary>
    /// 实地测量时绘图
    /// </summary>
    /// <param name="canvas"></param>
    /// <param name="mapConvert"></param>
    /// <param name="drawPaint"></param>
    public void onDrawLatest(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint)
    {
        //draw square
        ElementPoint dragPoint = null;
        // Same label logic as onDrawEdit, but with no cursor point: at least three stored vertices
        // are needed, and the temporary copy holds only those vertices.
        if (this.elementObjects.Count > 2)
        {
            dragPoint = (ElementPoint)this.elementObjects[this.elementObjects.Count - 1];
        }

        if (this.elementObjects.Count > 1 && dragPoint != null)
        {
            double[] posArry = new double[4];
            posArry[0] = dragPoint.dNorth;
            posArry[1] = dragPoint.dEast;

            ElementPoint firstPoint = (ElementPoint)this.elementObjects[0];
            posArry[2] = firstPoint.dNorth;
            posArry[3] = firstPoint.dEast;

            EntityCadPolygon poly = new EntityCadPolygon();
            for (int i = 0; i < this.elementObjects.Count; i++)
            {
                poly.addElementObject(this.elementObjects[i]);
            }
            poly.finish();

            //计算质心
            dragPoint = poly.getCentre();
            posArry = new double[2];
            posArry[0] = dragPoint.dNorth;
            posArry[1] = dragPoint.dEast;
            float[] point = mapConvert.SurveyToScreen(posArry);

            LengthUnitType unit = ConfigSystem.getInstance().getLenghtUnitType();
            //计算面积
            double area = poly.getArea();
            string showVal = StringFunction.format("{0}{1}", StringFunction.valueOf(unit.getArea(area)), unit.getAreaUnit());
            Font font = new Font("宋体", 10);
            float fWidth = canvas.MeasureString(showVal, font).Width;
            float fHeight = canvas.MeasureString(showVal, font).Height;
            canvas.DrawString(showVal, font, new SolidBrush(drawPaint), new PointF(point[0] - fWidth / 2, point[1] - fHeight));
        }
    }

    /// <summary>
    /// 选中时，绘制点的形状
    /// </summary>
    /// <param name="canvas"></param>
    /// <param name="mapConvert"></param>
    /// <param name="DrawColor"></param>
    public override void onDrawSelected(Graphics canvas, ScreenMapConvert mapConvert, Color DrawColor)
    {
        // A single vertex gives nothing to outline.
        if (this.elementObjects.Count < 2)
        {
            return;
        }

        ElementPoint point = null;
        // Using size()/get() includes the closing vertex on a finished polygon. Three finished
        // vertices give 8 coordinates and 4 screen points, so DrawLines traces the full triangle.
        double[] posArry = new double[this.size() * 2];
        for (int i = 0; i < this.size(); i++)
        {
            point = (ElementPoint)this.get(i);
            posArry[i * 2] = point.dNorth;
            posArry[i * 2 + 1] = point.dEast;
        }

        float[] pointArray = mapConvert.SurveyToScreen(posArry);
        // Four coordinates means exactly two points, which DrawLines would also handle, but here
        // they are drawn as a single line segment.
        if (pointArray.Length == 4)//两个点时
        {
            canvas.DrawLine(new Pen(DrawColor), pointArray[0], pointArray[1], pointArray[2], pointArray[3]);
        }
        else
        {
            List<PointF> listPoint = new List<PointF>();
            for (int i = 0; i < pointArray.Length; i += 2)
            {
                listPoint.Add(new PointF(pointArray[i], pointArray[i + 1]));
            }

            canvas.DrawLines(new Pen(DrawColor), listPoint.ToArray());
        }
    }

    /// <summary>
    /// 绘制
    /// </summary>
    /// <param name="canvas"></param>
    /// <param name="mapConvert"></param>
    /// <param name="drawPaint"></param>
    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint)
    {
        // Until the shape is finished, it is drawn as the parent polyline.
        if (!this.isFinished())
        {
            //未完成状态
            base.onDraw(canvas, mapConvert, drawPaint);
            return;
        }

        if (this.elementObjects.Count < 3)
        {
            return;
        }

        // Only the stored vertices are used, without the extra closing index, because
        // GraphicsPath.AddPolygon closes the figure itself.
        double[] posArry = new double[this.elementObjects.Count * 2];
        for (int i = 0; i < this.elementObjects.Count; i++)
        {
            ElementPoint point = (ElementPoint)this.get(i);
            posArry[i * 2] = point.dNorth;
            posArry[i * 2 + 1] = point.dEast;
        }

        float[] pointArray = mapConvert.SurveyToScreen(posArry);
        PointF[] pointArray2 = new PointF[pointArray.Length / 2];
        GraphicsPath path = new GraphicsPath();

        int j = 0;
        pointArray2[j++] = new PointF(pointArray[0], pointArray[1]);
        for (int i = 2; i < pointArray.Length; i += 2)
        {
            pointArray2[j++] = new PointF(pointArray[i], pointArray[i + 1]);
        }

        path.AddPolygon(pointArray2);

        // isFill() always returns true, so finished polygons are filled rather than outlined.
        if (this.isFill())
        {
            canvas.FillPath(new SolidBrush(drawPaint), path);
        }
        else
        {
            canvas.DrawPath(new Pen(drawPaint), path);
        }
    }

    /// <summary>
    /// 是否填充颜色
    /// </summary>
    /// <returns></returns>
    protected bool isFill()
    {
        return true;
    }

    /// <summary>
    /// 获得质心
    /// </summary>
    /// <returns></returns>
    public ElementPoint getCentre()
    {
        // Returns null for an empty polygon. Callers in this class first check the vertex count,
        // so they never reach this case.
        if (this.elementObjects.Count <= 0)
        {
            return null;
        }

        ElementPoint pointCur = new ElementPoint();
        for (int i = 0; i < this.elementObjects.Count; i++)
        {
            pointCur.dNorth += ((ElementPoint)this.elementObjects[i]).dNorth;
            pointCur.dEast += ((ElementPoint)this.elementObjects[i]).dEast;
        }

        // The result is the arithmetic mean of the vertices. For example, (0,0), (0,2) and (2,0)
        // give (0.667, 0.667).
        pointCur.dNorth /= this.elementObjects.Count;
        pointCur.dEast /= this.elementObjects.Count;

        return pointCur;
    }


    /// <summary>
    /// 判断某点是否在此多边形内部（只有完成时才表示在内部返回true）
    /// </summary>
    /// <param name="dN"></param>
    /// <param name="dE"></param>
    /// <returns></returns>
    public bool isSelectObject(double dN, double dE)
    {
        // Unfinished shapes are never hit, even if the point lies inside their current outline.
        if (!this.isFinished())
        {
            return false;
        }

        Geometry geometry = this.getGeometry();
        if (geometry == null)
        {
            return false;
        }

        // The WKT point puts north first and east second. This ordering must match the coordinate
        // order used to build getGeometry().
        Geometry geometryP = Geometry.GeomFromText("POINT(" + StringFunction.valueOf(dN) + " " + StringFunction.valueOf(dE) + ")");

        try
        {
            Geometry geometryResult = geometry.Intersection(geometryP);
            // A hit is a non-empty Point intersection, which happens when the point lies inside or
            // on the polygon's edge. Any other result type counts as a miss.
            if (geometryResult != null && geometryResult.GetType().ToString() == "SharpMap.Geometries.Point" && !geometryResult.IsEmpty())
            {
                return true;
            }
        }
        catch (System.Exception)
        {
            // Any exception thrown while computing the intersection is treated as a miss.
            return false;
        }

        return false;
    }

    /// <summary>
    /// This entity reports -1 as its drawable id.
    /// </summary>
    public override int getDrawableId()
    {
        return -1;
    }
}
