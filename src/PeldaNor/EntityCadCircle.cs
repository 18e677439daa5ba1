/*
 * Models a circle as an entity whose element list holds a centre point in slot 0 and a radius
 * length in slot 1, and which counts as finished only when both are present. Edits feed elements
 * in order, and a point that arrives after the centre is turned into a radius by measuring its
 * plan distance from the centre. Interactive picking and the drawing preview both build a circle
 * this way. Once finished, the circle supports staking, nearest-point queries, selection,
 * two-circle intersection, offsetting, polyline conversion and a 32-byte serialized form.
 * EntityCadCircle3P instead collects three rim points and builds a fresh EntityCadCircle from them
 * whenever it needs one, then forwards drawing, offsetting, polyline and distance queries to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PeldaNor
{
    /// <summary>
    /// Circle defined by centre and radius. Most methods cast elementObjects[0] to ElementPoint and
    /// elementObjects[1] to ElementLength, so they depend on that order. Callers of StakeCalculate
    /// and getNodeForMileage must make sure both slots exist, because those two read them without
    /// checking isFinished.
    /// </summary>
    public class EntityCadCircle : EntityCadObject
    {
        /// <summary>
        /// Empty circle for interactive building: add the centre first, then a rim point or a
        /// length.
        /// </summary>
        public EntityCadCircle()
        {}

        /// <summary>
        /// Builds a finished circle from a DXF circle. The colour integer is read as ARGB, the
        /// centre keeps its north, east and height, and the DXF radius becomes the length element.
        /// The radius is added as an ElementLength, so the point-to-radius conversion in
        /// addElementObject does not apply here.
        /// </summary>
        public EntityCadCircle(CDxfCircle dxfCircle)
        {
	        this.nColor = Color.FromArgb(dxfCircle.getColor());
	        tagDxfNode centerPoint = dxfCircle.getCenterPoint();
	        ElementPoint elementPoint = new ElementPoint();
	        elementPoint.dNorth = centerPoint.dN;
	        elementPoint.dEast = centerPoint.dE;
	        elementPoint.dHeight = centerPoint.dh;
	        this.addElementObject(elementPoint);

            ElementLength elementLength = new ElementLength();
            elementLength.dLength = dxfCircle.getRadius();
            this.addElementObject(elementLength);
        }

        /// <summary>
        /// Reports the same entity type as EntityCadCircle3P, so a type check alone does not tell
        /// the two classes apart.
        /// </summary>
        public override eEntityType getEntityType()
        {
            return eEntityType.ENTITY_TYPE_CAD_CIRCLE;
        }

        public override bool isPointType()
        {
            return false;
        }

        /// <summary>
        /// A circle counts as closed as soon as both centre and radius are set.
        /// </summary>
        public override bool isClosed()
        {
            return this.isFinished();
        }

        /// <summary>
        /// Projects a survey point onto the circle. The angle from the centre to the point is
        /// wrapped into 0..2π. Mileage is that angle times the radius, which is the arc length from
        /// angle zero. Offset is the radius minus the plan distance, so it is positive inside the
        /// circle and negative outside. The deltas lead from the query point to its foot on the
        /// circle. Example: radius 10, an angle of 90° and a distance of 5 give mileage 10·π/2 ≈
        /// 15.71 and offset 5.
        /// </summary>
        public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult)
        {
            ElementPoint centerPoint = (ElementPoint)this.elementObjects[0];
            double dRadius = ((ElementLength)this.elementObjects[1]).dLength;
            // A radius below 0.0001 gives a degenerate circle whose foot point and arc length mean
            // nothing, so staking fails.
            if (dRadius < 0.0001)
                return false;

            ElementPoint queryPoint = new ElementPoint();
            queryPoint.dNorth = dNorth;
            queryPoint.dEast = dEast;
            queryPoint.dHeight = dHeight;
            // The getAzimuth result is scaled by π/180, so it is treated as degrees; the rest of
            // the method works in radians.
            double dAzimuth = centerPoint.getAzimuth(queryPoint) * Math.PI / 180;
            // The angle is wrapped so that mileage lies in 0..2πr instead of going negative on one
            // side of the centre.
            if (dAzimuth < 0)
                dAzimuth += 2 * Math.PI;

            double dLength2D = centerPoint.getLength2D(queryPoint);
            stakeResult.mileage = dAzimuth * dRadius;
            stakeResult.offset = dRadius - dLength2D;

            // The foot point lies on the circle in the same direction from the centre. North uses
            // cos and east uses sin, so angle zero points north, and getNodeForMileage inverts
            // this same mapping.
            double dqNorth = centerPoint.dNorth + Math.Cos(dAzimuth) * dRadius;
            double dqEast = centerPoint.dEast + Math.Sin(dAzimuth) * dRadius;
            stakeResult.detalN = dqNorth - dNorth;
            stakeResult.detalE = dqEast - dEast;
            // The design height is the centre height. detalH is the amount to add to the query
            // height to reach it.
            stakeResult.detalH = centerPoint.dHeight - dHeight;
            stakeResult.designHgt = centerPoint.dHeight;

            // Distance and bearing of the stake-out move, measured with the query point treated as
            // the origin.
            stakeResult.distance = Norrarix.Common.CommonFunction.GetDistance(0, 0, stakeResult.detalN, stakeResult.detalE);
            stakeResult.azimuth = Norrarix.Common.CommonFunction.GetAzimuth(0, 0, stakeResult.detalN, stakeResult.detalE);
            return true;
        }

		/// <summary>
		/// Inverse of StakeCalculate: turns a mileage (arc length from angle zero) and an offset
		/// into a plan point. Mileage must lie in 0..circumference, and the angle is mileage/radius
		/// in radians. node.azimuth is that angle plus π/2, the tangent direction, also in radians.
		/// The offset moves along the radius with the same sign as in StakeCalculate, positive
		/// toward the centre. Example: radius 10, mileage 0 and offset 2 give a rim point 10 north
		/// of the centre, which the offset moves to 8 north.
		/// </summary>
		public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
        {
            if (dMileage < 0 || node == null)
		        return false;
            ElementPoint centerPoint = (ElementPoint)this.elementObjects[0];
            double dRadius = ((ElementLength)this.elementObjects[1]).dLength;
            double dCicleLen = 2 * Math.PI * dRadius;
            // Rejects a near-zero circle, which also guards the division by the radius below, and
            // rejects mileage beyond one full turn.
            if (dCicleLen <= 0.0001 || dMileage > dCicleLen)
		        return false;

            double dAzimuth = dMileage / dRadius;
            double dqNorth = centerPoint.dNorth + Math.Cos(dAzimuth) * dRadius;
            double dqEast = centerPoint.dEast + Math.Sin(dAzimuth) * dRadius;
	        
            node.mileage = dMileage;
            node.azimuth = dAzimuth + Math.PI / 2;
	        node.offset = dOffset;
            node.north = dqNorth - dOffset * Math.Sin(dAzimuth + Math.PI / 2);
            node.east = dqEast + dOffset * Math.Cos(dAzimuth + Math.PI / 2);
            // The height is the centre height whatever the offset.
            node.height = centerPoint.dHeight;
            node.name = StringFunction.format("{0:F2}", new object[] { dMileage });
	        return true;
        }

        /// <summary>
        /// Plan distance from a point to the circle line, taken as the absolute stake offset. It
        /// returns 0 when the circle is unfinished, when the input is null, or when staking fails
        /// on a tiny radius, so a result of 0 does not separate a point lying on the circle from
        /// those cases.
        /// </summary>
        public override double getLength(ElementPoint elementPoint)
        {
            if (!isFinished() || elementPoint == null)
                return 0;

            tagStakeResult stakeResult = new tagStakeResult();
            if (this.StakeCalculate(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, stakeResult))
            {
                return Math.Abs(stakeResult.offset);
            }
            return 0;
        }

        /// <summary>
        /// Nearest point on the circle, built by adding the stake deltas back to the input point.
        /// Because detalH is the centre height minus the query height, the result carries the
        /// centre height. Returns null in the same cases in which getLength returns 0.
        /// </summary>
        public override ElementPoint getLengthPoint(ElementPoint elementPoint)
        {
            if (!isFinished() || elementPoint == null)
                return null;

            ElementPoint lengthPoint = null;
            tagStakeResult stakeResult = new tagStakeResult();
            if (this.StakeCalculate(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, stakeResult))
            {
                lengthPoint = new ElementPoint();
                lengthPoint.dNorth = elementPoint.dNorth + stakeResult.detalN;
                lengthPoint.dEast = elementPoint.dEast + stakeResult.detalE;
                lengthPoint.dHeight = elementPoint.dHeight + stakeResult.detalH;
            }
            return lengthPoint;
        }

        /// <summary>
        /// Fixed 32-byte layout with eight bytes per double: centre north at offset 0, east at 8,
        /// height at 16 and radius at 24. setValueBytes reads the same offsets, so the two methods
        /// must change together.
        /// </summary>
        public override byte[] getValueBytes()
        {
            if (!this.isFinished())
                return null;

            byte[] valueBytes = new byte[32];
            ElementPoint elementPoint = (ElementPoint)this.elementObjects[0];
            doubleToBytes(elementPoint.dNorth, valueBytes, 0);
            doubleToBytes(elementPoint.dEast, valueBytes, 8);
            doubleToBytes(elementPoint.dHeight, valueBytes, 16);
            doubleToBytes(((ElementLength)this.elementObjects[1]).dLength, valueBytes, 24);
            return valueBytes;
        }

        /// <summary>
        /// Restores a circle from the getValueBytes layout and rejects any array whose length is
        /// not 32. The elements are appended through addElementObject, so the entity ends up
        /// finished with exactly these two elements only if it started empty.
        /// </summary>
        public override bool setValueBytes(byte[] valueBytes)
        {
            if (valueBytes == null || valueBytes.Length != 32)
                return false;

            ElementPoint elementPoint = new ElementPoint();
            elementPoint.dNorth = bytesToDouble(valueBytes, 0);
            elementPoint.dEast = bytesToDouble(valueBytes, 8);
            elementPoint.dHeight = bytesToDouble(valueBytes, 16);
            this.addElementObject(elementPoint);

            ElementLength elementLength = new ElementLength();
            elementLength.dLength = bytesToDouble(valueBytes, 24);
            this.addElementObject(elementLength);
            this.bChange = false;
            return true;
        }

        /// <summary>
        /// Once the centre is in place, a second point is not stored as a point. Its plan distance
        /// to the centre is stored as the radius instead; for example, centre (0,0) and point (3,4)
        /// give radius 5. Any other element, including an ElementLength, goes to the base
        /// unchanged.
        /// </summary>
        public override bool addElementObject(ElementObject mObject)
        {
            if (this.elementObjects.Count == 1 && mObject.getElementType() == eElementType.ELEMENT_TYPE_POINT)
            {
                ElementLength elementLength = new ElementLength();
                elementLength.dLength = ((ElementPoint)this.elementObjects[0]).getLength2D(mObject);
                return base.addElementObject(elementLength);
            }
            return base.addElementObject(mObject);
        }

        /// <summary>
        /// A circle offers no snappable node for box picking.
        /// </summary>
        public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
        {
            return null;
        }

	    /// <summary>
	    /// Box pick. Returns true when the centre lies strictly inside the rectangle, or when the
	    /// nearest of the rectangle's four corners is no farther from the centre than the radius.
	    /// Example: centre (0,0), radius 5 and a rectangle spanning north 4..6 and east −1..1 have
	    /// a nearest corner about 4.12 away, so the circle is selected.
	    /// </summary>
	    public override bool isSelectInRange(double dMinN,double dMaxN,double dMinE,double dMaxE)
        {
            if (!isFinished())
                return false;
            ElementPoint elementPoint = (ElementPoint)this.elementObjects[0];
            if (dMaxN > elementPoint.dNorth && dMinN < elementPoint.dNorth && dMaxE > elementPoint.dEast && dMinE < elementPoint.dEast)
                return true;
            // 以中心点到矩形四个角点的最近距离来判断是否与半径相交
            double dMinLength = 10000000000;
            elementPoint = new ElementPoint();
            elementPoint.dNorth = dMinN;
            elementPoint.dEast = dMinE;
            double dLength2D = elementPoint.getLength2D(this.elementObjects[0]);
            dMinLength = Math.Min(dMinLength, dLength2D);
            
            elementPoint = new ElementPoint();
            elementPoint.dNorth = dMinN;
            elementPoint.dEast = dMaxE;
            dLength2D = elementPoint.getLength2D(this.elementObjects[0]);
            dMinLength = Math.Min(dMinLength, dLength2D);

            elementPoint = new ElementPoint();
            elementPoint.dNorth = dMaxN;
            elementPoint.dEast = dMinE;
            dLength2D = elementPoint.getLength2D(this.elementObjects[0]);
            dMinLength = Math.Min(dMinLength, dLength2D);

            elementPoint = new ElementPoint();
            elementPoint.dNorth = dMaxN;
            elementPoint.dEast = dMaxE;
            dLength2D = elementPoint.getLength2D(this.elementObjects[0]);
            dMinLength = Math.Min(dMinLength, dLength2D);
           
            ElementLength elementLength = (ElementLength)this.elementObjects[1];
            if (dMinLength <= elementLength.dLength)
                return true;
		    return false;
        }

	    /// <summary>
	    /// Polygon pick. The argument is cast to a Polygon, and its exterior ring vertices are read
	    /// with X as north and Y as east. The circle is selected when its centre lies strictly
	    /// inside the vertices' bounding box, or when the radius lies between the nearest and
	    /// farthest vertex distances from the centre, meaning at least one vertex is on or inside
	    /// the circle and one is on or outside it. At least four vertices and both circle elements
	    /// are required.
	    /// </summary>
	    public override bool isSelectObject(SharpMap.Geometries.Geometry mPolygon)
        {
            List<SharpMap.Geometries.Point> points = ((SharpMap.Geometries.LineString)(mPolygon as SharpMap.Geometries.Polygon).ExteriorRing).Vertices;
            if (points == null || points.Count < 4 || this.elementObjects.Count < 2)
		        return false;
            double dMaxN = -10000000000;
            double dMinN = 10000000000;
            double dMaxE = -10000000000;
            double dMinE = 10000000000;
            double dMinLength = 10000000000;
            double dMaxLength = -10000000000;
            for (int i = 0; i < points.Count; i++)
            {
                ElementPoint elementPoint = new ElementPoint();
                elementPoint.dNorth = points[i].X;
                elementPoint.dEast = points[i].Y;
                double dLength = elementPoint.getLength2D(this.elementObjects[0]);
                dMinLength = Math.Min(dMinLength, dLength);
                dMaxLength = Math.Max(dMaxLength, dLength);
                dMinN = Math.Min(dMinN, elementPoint.dNorth);
                dMaxN = Math.Max(dMaxN, elementPoint.dNorth);
                dMinE = Math.Min(dMinE, elementPoint.dEast);
                dMaxE = Math.Max(dMaxE, elementPoint.dEast);
            }

            ElementPoint queryPoint = (ElementPoint)this.elementObjects[0];
            if (dMaxN > queryPoint.dNorth && dMinN < queryPoint.dNorth && dMaxE > queryPoint.dEast && dMinE < queryPoint.dEast )
                return true;
            ElementLength elementLength = (ElementLength)this.elementObjects[1];
            if (dMinLength <= elementLength.dLength && elementLength.dLength <= dMaxLength)
                return true;
            return false;
        }

        /// <summary>
        /// Handles intersection with another circle only; null or any other entity type goes to the
        /// base implementation. Returns an empty list when either circle is unfinished, when the
        /// centres coincide within 0.0001, or when the circles lie apart or one lies inside the
        /// other. It returns one point when the circles touch and two otherwise.
        /// </summary>
        public override List<ElementPoint> getIntersectPoints(EntityCadObject cadObject)
        {
            if (cadObject == null || cadObject.getEntityType() != eEntityType.ENTITY_TYPE_CAD_CIRCLE)
                return base.getIntersectPoints(cadObject);
            List<ElementPoint> InsectPoints = new List<ElementPoint>();

            if (!this.isFinished() || !cadObject.isFinished())
                return InsectPoints;
            ElementPoint elementPoint0 = (ElementPoint)this.get(0);
            double length0 = ((ElementLength)this.get(1)).dLength;
            ElementPoint elementPoint1 = (ElementPoint)cadObject.get(0);
            double length1 = ((ElementLength)cadObject.get(1)).dLength;
            double distance = elementPoint0.getLength2D(elementPoint1);
            // Concentric circles share either no point or infinitely many, so no point is
            // reported.
            if (Math.Abs(elementPoint0.dNorth - elementPoint1.dNorth) < 0.0001 && Math.Abs(elementPoint0.dEast - elementPoint1.dEast) < 0.0001)
                return InsectPoints;
            if (distance > length0 + length1 || distance < Math.Abs(length0 - length1))
                return InsectPoints;
            // The single point lies on the line through the centres, at the larger radius from the
            // larger circle's centre, which covers both outer and inner touching. Example: centres
            // (0,0) and (8,0) with radii 5 and 3 touch at (5,0). The height is interpolated, or
            // extrapolated, along the centre line in the same ratio.
            if (Math.Abs(distance - (length0 + length1)) < 0.0001 || Math.Abs(distance - Math.Abs(length0 - length1)) < 0.0001) // 一个交点
            {
                ElementPoint insectPoint = new ElementPoint();
                if (length0 > length1)
                {
                    insectPoint.dNorth = elementPoint0.dNorth + (elementPoint1.dNorth - elementPoint0.dNorth) * length0 / distance;
                    insectPoint.dEast = elementPoint0.dEast + (elementPoint1.dEast - elementPoint0.dEast) * length0 / distance;
                    insectPoint.dHeight = elementPoint0.dHeight + (elementPoint1.dHeight - elementPoint0.dHeight) * length0 / distance;
                }
                else
                {
                    insectPoint.dNorth = elementPoint1.dNorth + (elementPoint0.dNorth - elementPoint1.dNorth) * length1 / distance;
                    insectPoint.dEast = elementPoint1.dEast + (elementPoint0.dEast - elementPoint1.dEast) * length1 / distance;
                    insectPoint.dHeight = elementPoint1.dHeight + (elementPoint0.dHeight - elementPoint1.dHeight) * length1 / distance;
                }
                InsectPoints.Add(insectPoint);
            }
            else if (distance < length0 + length1 && distance > Math.Abs(length0 - length1)) // 两个交点
            {
                // (x, y) is the foot of the common chord on the centre line, at a = (r0² − r1² +
                // d²)/(2d) from the first centre. item2 and item1 are the north and east
                // half-chord offsets perpendicular to that line. Example: centres (0,0) and (6,0),
                // as north and east, with radii 5 each give a = 3, foot (3,0), half-chord 4, and
                // points (3,−4) and (3,4).
                double x = 0;
                double y = 0;
                double item1 = 0;
                double item2 = 0;
                // The centres share a north value, so the centre line runs east–west, the chord
                // runs north–south, and the whole half-chord goes into the north offset.
                if (Math.Abs(elementPoint1.dNorth - elementPoint0.dNorth) < 0.0001)
                {
                    x = elementPoint0.dNorth;
                    y = elementPoint0.dEast + (elementPoint1.dEast - elementPoint0.dEast) * (length0 * length0 - length1 * length1 + distance * distance) / (2 * distance * distance);
                    item2 = Math.Sqrt(length0 * length0 - (x - elementPoint0.dNorth) * (x - elementPoint0.dNorth) - (y - elementPoint0.dEast) * (y - elementPoint0.dEast));
                }
                else if (Math.Abs(elementPoint1.dEast - elementPoint0.dEast) < 0.0001)
                {
                    x = elementPoint0.dNorth + (elementPoint1.dNorth - elementPoint0.dNorth) * (length0 * length0 - length1 * length1 + distance * distance) / (2 * distance * distance);
                    y = elementPoint0.dEast;
                    item1 = Math.Sqrt(length0 * length0 - (x - elementPoint0.dNorth) * (x - elementPoint0.dNorth) - (y - elementPoint0.dEast) * (y - elementPoint0.dEast));
                }
                else
                {
                    // k0 is the east-per-north slope of the centre line and k1 is the slope of the
                    // chord. The squared half-chord h² is split so that the north offset is
                    // h/√(1+k1²) and the east offset is k1 times that.
                    double k0 = (elementPoint1.dEast - elementPoint0.dEast) / (elementPoint1.dNorth - elementPoint0.dNorth);
                    double k1 = -1 / k0;
                    x = elementPoint0.dNorth + (elementPoint1.dNorth - elementPoint0.dNorth) * (length0 * length0 - length1 * length1 + distance * distance) / (2 * distance * distance);
                    y = elementPoint0.dEast + k0 * (x - elementPoint0.dNorth);
                    item1 = length0 * length0 - (x - elementPoint0.dNorth) * (x - elementPoint0.dNorth) - (y - elementPoint0.dEast) * (y - elementPoint0.dEast);
                    item2 = Math.Sqrt(item1 / (1 + k1 * k1));
                    item1 = k1 * item2;
                }

                ElementPoint insectPoint = new ElementPoint();
                insectPoint.dNorth = x - item2;
                insectPoint.dEast = y - item1;
                // Both points get the same height, interpolated along the centre line at the
                // larger radius as in the tangent case.
                if (length0 > length1)
                    insectPoint.dHeight = elementPoint0.dHeight + (elementPoint1.dHeight - elementPoint0.dHeight) * length0 / distance;
                else
                    insectPoint.dHeight = elementPoint1.dHeight + (elementPoint0.dHeight - elementPoint1.dHeight) * length1 / distance;
                InsectPoints.Add(insectPoint);

                insectPoint = new ElementPoint();
                insectPoint.dNorth = x + item2;
                insectPoint.dEast = y + item1;
                if (length0 > length1)
                    insectPoint.dHeight = elementPoint0.dHeight + (elementPoint1.dHeight - elementPoint0.dHeight) * length0 / distance;
                else
                    insectPoint.dHeight = elementPoint1.dHeight + (elementPoint0.dHeight - elementPoint1.dHeight) * length1 / distance;
                InsectPoints.Add(insectPoint);
            }
            return InsectPoints;
        }

	    /// <summary>
	    /// Finished exactly when the centre and radius are both present.
	    /// </summary>
	    public override bool isFinished()
        {
            return this.elementObjects.Count == 2;
        }

	    /// <summary>
	    /// No separate finish step is offered; isFinished becomes true as soon as the second
	    /// element is added.
	    /// </summary>
	    public override bool finish()
        {
            return false;
        }

	    public override bool continueEdit()
        {
            return false;
        }

	    /// <summary>
	    /// Left empty, since reversing direction does not change a circle's centre or radius.
	    /// </summary>
	    public override void invert()
	    {
	    }

	    /// <summary>
	    /// Returns a concentric circle whose radius is grown by offset. Negative offsets shrink it,
	    /// anything below −radius returns null, and exactly −radius gives radius 0. The current
	    /// centre element is passed to the new circle's addElementObject, and the length is an
	    /// ElementLength, so it is kept as given. Example: radius 5 with offset −2 gives radius 3.
	    /// </summary>
	    public override EntityCadObject getOffsetEntity(double offset)
        {
            if (!isFinished() || offset < -((ElementLength)this.get(1)).dLength)
                return null;
            EntityCadCircle entityCircle = new EntityCadCircle();
		    entityCircle.addElementObject(this.get(0));

            ElementLength elementLength = new ElementLength();
            elementLength.dLength = ((ElementLength)this.get(1)).dLength + offset;
		    entityCircle.addElementObject(elementLength);
            return entityCircle;
        }

        /// <summary>
        /// While only the centre is set, draws a temporary circle that uses the cursor as its rim
        /// point as a preview; addElementObject turns the cursor into the radius. The base edit
        /// drawing then runs with no cursor point.
        /// </summary>
        public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint)
        {
            if (this.elementObjects.Count == 1 && curPoint != null)
            {
                EntityCadCircle entityCircle = new EntityCadCircle();
		        entityCircle.addElementObject(this.elementObjects[0]);
		        entityCircle.addElementObject(curPoint);
		        entityCircle.onDraw(canvas, mapConvert, drawPaint);
            }
            base.onDrawEdit(canvas, mapConvert, drawPaint, null);
        }

        /// <summary>
        /// Draws the finished circle as a filled disk. Unless the circle is selected or its own
        /// colour is transparent, its own colour replaces the given paint. A colour equal to the
        /// background is swapped for the background's inverse so the circle stays visible. The
        /// screen radius comes from getScreenHLength, and the ellipse box is centred on the
        /// converted centre.
        /// </summary>
        public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, System.Drawing.Color drawPaint, bool bSelected)
        {
            if (!isFinished())
                return;
            Color oldColor = Color.Black;
            if (this.nColor != Color.Transparent && !bSelected)
            {
                oldColor = drawPaint;
                if (this.nColor == ConfigSystem.getInstance().getBackgroundColor())
                {
                    drawPaint = ConfigSystem.getInstance().getBackgroundInverseColor();
                }
                else
                {
                    drawPaint = this.nColor;
                }
            }
            float dUpX, dUpY;
            ElementPoint elementPoint = (ElementPoint)this.get(0);
            mapConvert.SurveyToScreen(elementPoint.dNorth, elementPoint.dEast, out dUpX, out dUpY);
            ElementLength elementLength = (ElementLength)this.get(1);
            float radius = mapConvert.getScreenHLength(elementLength.dLength);
            
		    canvas.FillEllipse(new SolidBrush(drawPaint), dUpX - radius, dUpY - radius, radius * 2, radius * 2);

            if (this.nColor != Color.Transparent && !bSelected)
		        drawPaint = oldColor;
        }

        /// <summary>
        /// Approximates the circle with vertices about one degree apart, roughly 360 in all. They
        /// start north of the centre, turn toward east, and all sit at the centre height. The
        /// polyline is then closed so the last vertex joins the first.
        /// </summary>
        public override EntityCadObject getPolyline()
        {
            if (!isFinished())
                return null;
            ElementPoint elementPoint0 = (ElementPoint)this.elementObjects[0];
            double dRadius = ((ElementLength)this.elementObjects[1]).dLength;

	        EntityCadPolyline entityPolyline = new EntityCadPolyline();
		    for (double d = 0; d < 2 * Math.PI; d += Math.PI / 180)
		    {
                ElementPoint elementPoint = new ElementPoint();
                elementPoint.dNorth = elementPoint0.dNorth + Math.Cos(d) * dRadius;
                elementPoint.dEast = elementPoint0.dEast + Math.Sin(d) * dRadius;
                elementPoint.dHeight = elementPoint0.dHeight;
			    entityPolyline.addElementObject(elementPoint);
		    }
		    entityPolyline.close();
		    return entityPolyline;
        }

        /// <summary>
        /// Returns the centre element itself, or null until the circle is finished.
        /// </summary>
        public override ElementPoint getCentrePoint()
        {
            if (isFinished())
                return (ElementPoint)this.elementObjects[0];
            return null;
        }

	    /// <summary>
	    /// Prompt for the next input: the centre point while empty, then the radius, then empty
	    /// text once finished.
	    /// </summary>
	    public override String getElementTitle() 
        {
		    switch(this.elementObjects.Count) 
            {
		    case 0:
			    return "中心点";
		    case 1:
			    return "半径";
		    default:
			    break;
		    }
		    return "";
	    }
	
	    /// <summary>
	    /// Display rows: perimeter and area in the configured units, a heading row for the centre
	    /// with no value, then its north, east and height without a unit suffix, and finally the
	    /// radius with its unit. Returns an empty list while unfinished.
	    /// </summary>
	    public override List<tagValueItem> getEntityInfoItems()
        {
            List<tagValueItem> valueList = new List<tagValueItem>();
            if (!isFinished())
                return valueList;
            LengthUnitType lengthUnit = ConfigSystem.getInstance().getLenghtUnitType();
        
            tagValueItem valueItem = new tagValueItem();
            valueItem.strTitle = "周长";
            valueItem.strValue = StringFunction.valueOf(lengthUnit.getLength(this.getLength2D())) + lengthUnit.getUnit();
            valueList.Add(valueItem);

            valueItem = new tagValueItem();
            valueItem.strTitle = "面积";
            double dArea = this.getArea();
            valueItem.strValue = StringFunction.format("{0}{1}", new object[] { StringFunction.valueOf(lengthUnit.getArea(dArea)), lengthUnit.getAreaUnit() });
            valueList.Add(valueItem);

            valueItem = new tagValueItem();
            valueItem.strTitle = "中心点";
            valueList.Add(valueItem);
            ElementPoint cen = (ElementPoint)this.get(0);

            valueItem = new tagValueItem();
            valueItem.strTitle = "北坐标";
            valueItem.strValue = StringFunction.valueOf(lengthUnit.getLength(cen.dNorth));
            valueList.Add(valueItem);

            valueItem = new tagValueItem();
            valueItem.strTitle = "东坐标";
            valueItem.strValue = StringFunction.valueOf(lengthUnit.getLength(cen.dEast));
            valueList.Add(valueItem);

            valueItem = new tagValueItem();
            valueItem.strTitle = "高程";
            valueItem.strValue = StringFunction.valueOf(lengthUnit.getLength(cen.dHeight));
            valueList.Add(valueItem);

            ElementLength radi = (ElementLength)this.get(1);
            valueItem = new tagValueItem();
            valueItem.strTitle = "半径";
            valueItem.strValue = StringFunction.valueOf(lengthUnit.getLength(radi.dLength)) + lengthUnit.getUnit();
            valueList.Add(valueItem);

            return valueList;
        }

	    public override int getDrawableId() 
        {
		    return -1;
	    }

	    /// <summary>
	    /// Expected next element: a point for the centre, then a length for the radius (a point is
	    /// also accepted and converted by addElementObject), and nothing once finished.
	    /// </summary>
	    public override eElementType getCurElementType() 
        {
		    if (this.elementObjects.Count == 0)
			    return eElementType.ELEMENT_TYPE_POINT;
		    else if (this.elementObjects.Count == 1)
			    return eElementType.ELEMENT_TYPE_LENGTH;
		    return eElementType.ELEMENT_TYPE_NULL;
	    }

        /// <summary>
        /// The bounding box is the centre ± radius on both axes. The first Min and Max calls
        /// replace the sentinel start values, and nothing else feeds into them.
        /// </summary>
        protected override void calculateRange() 
        {
            if (!this.isFinished())
                return;
            dMinNorth = dMinEast = 10000000000;
            dMaxNorth = dMaxEast = -10000000000;
            ElementPoint elementPoint = (ElementPoint)this.elementObjects[0];
            double dRadius = ((ElementLength)this.elementObjects[1]).dLength;

            dMinNorth = Math.Min(dMinNorth, elementPoint.dNorth - dRadius);
            dMaxNorth = Math.Max(dMaxNorth, elementPoint.dNorth + dRadius);
            dMinEast = Math.Min(dMinEast, elementPoint.dEast - dRadius);
            dMaxEast = Math.Max(dMaxEast, elementPoint.dEast + dRadius);
	    }

        /// <summary>
        /// The plan length is the circumference 2πr, or 0 while unfinished.
        /// </summary>
        public override double getLength2D() 
        {
		    if (!isFinished())
			    return 0;

            double dRadius = ((ElementLength)this.elementObjects[1]).dLength;
            return 2 * Math.PI * dRadius;
	    }

	    /// <summary>
	    /// Returns πr², with −1 as the unfinished marker so callers can tell it apart from a
	    /// zero-radius circle.
	    /// </summary>
	    public double getArea() 
        {
		    if (!isFinished())
			    return -1;
            double dRadius = ((ElementLength)this.elementObjects[1]).dLength;
            return Math.PI * dRadius * dRadius;
	    }
	
	    /// <summary>
	    /// Returns the radius, or −1 while unfinished.
	    /// </summary>
	    public double getRadius() 
        {
		    if (!isFinished())
			    return -1;
            return ((ElementLength)this.elementObjects[1]).dLength;
	    }
    }

    /// <summary>
    /// Three-point circle. It collects three rim points and derives an EntityCadCircle when needed,
    /// storing no centre or radius of its own. For that reason it returns no bytes, refuses staking
    /// and selection, and gives an empty info list.
    /// </summary>
    public class EntityCadCircle3P : EntityCadObject
    {
        public override eEntityType getEntityType()
        {
            return eEntityType.ENTITY_TYPE_CAD_CIRCLE;
        }

        public override bool isPointType()
        {
            return false;
        }

        public override bool isClosed()
        {
            return this.isFinished();
        }

        public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node)
        {
            return false;
        }

        /// <summary>
        /// Distance and nearest-point queries go to the derived circle and give 0 or null when the
        /// three points define no circle.
        /// </summary>
        public override double getLength(ElementPoint elementPoint)
        {
            EntityCadObject circleEntiry = getCadObject();
            if (circleEntiry != null)
                return circleEntiry.getLength(elementPoint);
            return 0;
        }

        public override ElementPoint getLengthPoint(ElementPoint elementPoint)
        {
            EntityCadObject circleEntiry = getCadObject();
            if (circleEntiry != null)
                return circleEntiry.getLengthPoint(elementPoint);
            return null;
        }

        /// <summary>
        /// No byte form exists, and setValueBytes below returns false for any input, so a
        /// three-point circle is not restored from bytes.
        /// </summary>
        public override byte[] getValueBytes()
        {
            return null;
        }

        public override bool setValueBytes(byte[] valueBytes)
        {
            return false;
        }

        /// <summary>
        /// Staking is not offered for the three-point form; callers get false and an untouched
        /// result.
        /// </summary>
        public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult)
        {
            return false;
        }

        public override EntityCadObject getPolyline()
        {
            EntityCadObject circleEntiry = getCadObject();
            if (circleEntiry != null)
                return circleEntiry.getPolyline();
            return null;
        }

        public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE)
        {
            return null;
        }

        public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE)
        {
            return false;
        }

        public override bool isSelectObject(SharpMap.Geometries.Geometry polygon)
        {
            return false;
        }

        /// <summary>
        /// Finished once three points are held.
        /// </summary>
        public override bool isFinished()
        {
            return this.elementObjects.Count == 3;
        }

        public override bool finish()
        {
            return false;
        }

        public override bool continueEdit()
        {
            return false;
        }

        public override void invert()
        {
        }

        public override EntityCadObject getOffsetEntity(double offset)
        {
            EntityCadObject circleEntiry = getCadObject();
            if (circleEntiry != null)
                return circleEntiry.getOffsetEntity(offset);
            return null;
        }

        /// <summary>
        /// With two points set, previews the circle through them and the cursor position by using a
        /// temporary three-point entity.
        /// </summary>
        public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, System.Drawing.Color drawPaint, ElementPoint curPoint)
        {
            if (this.elementObjects.Count == 2 && curPoint != null)
            {
                EntityCadCircle3P Entity = new EntityCadCircle3P();
                Entity.addElementObject(this.elementObjects[0]);
                Entity.addElementObject(this.elementObjects[1]);
                Entity.addElementObject(curPoint);
                Entity.onDraw(canvas, mapConvert, drawPaint);
            }
            base.onDrawEdit(canvas, mapConvert, drawPaint, null);
        }

        public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, System.Drawing.Color drawPaint, bool bSelected)
        {
            if (!isFinished())
                return;

            EntityCadObject circleEntiry = getCadObject();
            if (circleEntiry != null)
                circleEntiry.onDraw(canvas, mapConvert, drawPaint, bSelected);
        }

        /// <summary>
        /// Builds the circle through the three points as the intersection of two perpendicular
        /// bisectors of chords. Returns null when unfinished, when the points are collinear by
        /// azimuth, or when the centre comes out non-finite. A new EntityCadCircle with new
        /// elements is built on every call, so changes to it do not reach this entity.
        /// </summary>
        public override EntityCadObject getCadObject()
        {
            if (!this.isFinished())
                return null;
            ElementPoint elementPoint1 = (ElementPoint)this.elementObjects[0];
            ElementPoint elementPoint2 = (ElementPoint)this.elementObjects[1];
            ElementPoint elementPoint3 = (ElementPoint)this.elementObjects[2];
            // No circle is built when p2 and p3 lie in the same or opposite direction from p1 within 1e-8.
            double dAzimuth = elementPoint1.getAzimuth(elementPoint2);
            if (Math.Abs(elementPoint1.getAzimuth(elementPoint3) - dAzimuth) < 0.00000001)
                return null;
            if (Math.Abs(Math.Abs(elementPoint1.getAzimuth(elementPoint3) - dAzimuth) - 180) < 0.00000001)
                return null;

            // Each k is the east-per-north slope of a bisector, taken as −ΔN/ΔE of its chord, so a
            // chord whose ends share an east value would divide by about zero. The first two
            // branches swap in the chord p2–p3 for whichever chord from p1 has nearly equal east
            // ends.
            double k1 = 0, k2 = 0, dMidN1, dMidE1, dMidN2, dMidE2;
            if (Math.Abs(elementPoint2.dEast - elementPoint1.dEast) < 0.0001)
            {
                k1 = -(elementPoint2.dNorth - elementPoint3.dNorth) / (elementPoint2.dEast - elementPoint3.dEast);
                k2 = -(elementPoint1.dNorth - elementPoint3.dNorth) / (elementPoint1.dEast - elementPoint3.dEast);
                dMidN1 = (elementPoint3.dNorth + elementPoint2.dNorth) / 2;
                dMidE1 = (elementPoint3.dEast + elementPoint2.dEast) / 2;
                dMidN2 = (elementPoint1.dNorth + elementPoint3.dNorth) / 2;
                dMidE2 = (elementPoint1.dEast + elementPoint3.dEast) / 2;
            }
            else if (Math.Abs(elementPoint3.dEast - elementPoint1.dEast) < 0.0001)
            {
                k1 = -(elementPoint1.dNorth - elementPoint2.dNorth) / (elementPoint1.dEast - elementPoint2.dEast);
                k2 = -(elementPoint3.dNorth - elementPoint2.dNorth) / (elementPoint3.dEast - elementPoint2.dEast);
                dMidN1 = (elementPoint1.dNorth + elementPoint2.dNorth) / 2;
                dMidE1 = (elementPoint1.dEast + elementPoint2.dEast) / 2;
                dMidN2 = (elementPoint2.dNorth + elementPoint3.dNorth) / 2;
                dMidE2 = (elementPoint2.dEast + elementPoint3.dEast) / 2;
            }
            else
            {
                k1 = -(elementPoint2.dNorth - elementPoint1.dNorth) / (elementPoint2.dEast - elementPoint1.dEast);
                k2 = -(elementPoint3.dNorth - elementPoint1.dNorth) / (elementPoint3.dEast - elementPoint1.dEast);
                dMidN1 = (elementPoint1.dNorth + elementPoint2.dNorth) / 2;
                dMidE1 = (elementPoint1.dEast + elementPoint2.dEast) / 2;
                dMidN2 = (elementPoint1.dNorth + elementPoint3.dNorth) / 2;
                dMidE2 = (elementPoint1.dEast + elementPoint3.dEast) / 2;
            }

            EntityCadCircle entityCircle = new EntityCadCircle();
            ElementPoint cenPoint = new ElementPoint();
            // Solving midE1 + k1(N − midN1) = midE2 + k2(N − midN2) gives the centre's north
            // value, and the east value follows from the first bisector. Example: p1 (0,0), p2
            // (2,0) and p3 (0,2) take the first branch with k1 = 1, k2 = 0 and midpoints (1,1) and
            // (0,1). That gives centre (1,1) and radius √2.
            cenPoint.dNorth = (dMidE2 - dMidE1 - k2 * dMidN2 + k1 * dMidN1) / (k1 - k2);
            cenPoint.dEast = dMidE1 + k1 * (dMidE2 - dMidE1 - k2 * dMidN2 + k2 * dMidN1) / (k1 - k2);
            // A duplicated pick makes both bisectors one line, which gives no finite centre.
            if (double.IsNaN(cenPoint.dNorth) || double.IsInfinity(cenPoint.dNorth) || double.IsNaN(cenPoint.dEast) || double.IsInfinity(cenPoint.dEast))
                return null;
	        // The centre height is the mean of the three heights; the radius below is measured in
	        // plan from the first point only.
	        cenPoint.dHeight = (elementPoint1.dHeight + elementPoint2.dHeight + elementPoint3.dHeight) / 3;

	        entityCircle.addElementObject(cenPoint);

            ElementLength elementLength = new ElementLength();
            elementLength.dLength = cenPoint.getLength2D(elementPoint1);
            entityCircle.addElementObject(elementLength);
		    return entityCircle;
        }

        public override int getDrawableId()
        {
            return -1;
        }

        /// <summary>
        /// Prompts for the first, second and third point in turn, and returns empty text once all
        /// three are set.
        /// </summary>
        public override String getElementTitle()
        {
            switch (this.elementObjects.Count)
            {
                case 0:
                    return "第一点";
                case 1:
                    return "第二点";
                case 2:
                    return "第三点";
                default:
                    break;
            }
            return "";
        }

        public override List<tagValueItem> getEntityInfoItems()
        {
            return new List<tagValueItem>();
        }

        /// <summary>
        /// Every input is a point until three are held, after which nothing more is expected.
        /// </summary>
        public override eElementType getCurElementType()
        {
            if (this.elementObjects.Count <= 2)
                return eElementType.ELEMENT_TYPE_POINT;
            return eElementType.ELEMENT_TYPE_NULL;
        }
    }
}
