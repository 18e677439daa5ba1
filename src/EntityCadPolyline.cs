/*
 * Models a polyline of survey vertices held as ElementPoint objects in north/east/height. It
 * supports building, closing and editing the vertices, projecting an arbitrary point onto them for
 * staking, and deriving nodes at a given mileage and offset. It also produces offset copies, finds
 * intersections, handles hit-testing and GDI+ drawing, serialises vertices to bytes and builds a
 * SharpMap geometry. StakeCalculate, getLength and getLengthPoint share one helper,
 * getMileageAndOffset, that projects a point onto a segment. A cached geometry is cleared whenever
 * vertices are added, removed or closed. Mileage accumulates from getStartMileage() along each
 * segment's 2D length, and a positive offset lies at azimuth plus 90 degrees of the segment
 * direction.
 */
using Norrarix.Common;
using SharpMap.Geometries;
using System.Collections.Generic;
using System.Drawing;
using System;

public class EntityCadPolyline : EntityCadObject {
    /// <summary>
    /// Survey coordinates interleaved as north, east per vertex, passed to SurveyToScreen by
    /// onDraw; only rebuilt when its length no longer equals twice the vertex count.
    /// </summary>
    private double[] _temPts;
    /// <summary>
    /// Cached result of getGeometry; set to null by addElementObject, back and close so the next
    /// getGeometry call rebuilds it.
    /// </summary>
    private SharpMap.Geometries.Geometry entityGeometry;
    /// <summary>
    /// Set by finish and cleared by continueEdit; autoFinished does nothing, so this only becomes
    /// true through an explicit finish or close.
    /// </summary>
    protected bool bFinished;
    /// <summary>
    /// Reused screen-point buffer, cleared and refilled on every onDraw and multi-segment
    /// onDrawSelected.
    /// </summary>
    private List<PointF> points = new List<PointF>();
    /// <summary>
    /// Index of the segment chosen by isSelectObject (segment i runs from vertex i to i+1); -1
    /// means nothing selected, and getSelectedLine returns null then.
    /// </summary>
    protected int mnSelectIndex = -1;
    public EntityCadPolyline() {
    }
    /// <summary>
    /// Copies each DXF node into a new vertex, closes when the DXF polyline is closed, then
    /// finishes; finish fails silently when fewer than two nodes were copied.
    /// </summary>
    public EntityCadPolyline(CDxfPolyline dxfPolyline) {
        this.nColor = Color.FromArgb(dxfPolyline.getColor());
        for (int i = 0; i < dxfPolyline.size(); i++) {
            tagDxfNode dxfNode = dxfPolyline.get(i);
            ElementPoint elementPoint = new ElementPoint();
            elementPoint.dNorth = dxfNode.dN;
            elementPoint.dEast = dxfNode.dE;
            elementPoint.dHeight = dxfNode.dh;
            this.addElementObject(elementPoint);
        }
        if (dxfPolyline.isClosed()) {
            this.close();
        }
        this.finish();
    }
    /// <summary>
    /// Any vertex change invalidates the cached geometry before the base class stores the vertex.
    /// </summary>
    public override bool addElementObject(ElementObject mObject) {
        this.entityGeometry = null;
        return base.addElementObject(mObject);
    }
    public override bool back() {
        this.entityGeometry = null;
        return base.back();
    }
    public override eEntityType getEntityType() {
        return eEntityType.ENTITY_TYPE_CAD_POLYLINE;
    }
    public override bool isPointType() {
        return false;
    }
    /// <summary>
    /// Finds the closest place on the polyline to the given point and fills stakeResult with its
    /// mileage, signed offset, and the north/east/height deltas from the point to that place. Each
    /// segment's perpendicular foot and each interior vertex are candidates, and the one with the
    /// smallest absolute offset wins. Returns false with fewer than two vertices, a null result, no
    /// candidate, or when the point is nearer to the first or last vertex than to the best
    /// candidate.
    /// </summary>
    public override bool StakeCalculate(double dNorth, double dEast, double dHeight, tagStakeResult stakeResult) {
        if (stakeResult == null || this.elementObjects.Count < 2) {
            return false;
        }
        ElementPoint elementPoint = new ElementPoint();
        elementPoint.dNorth = dNorth;
        elementPoint.dEast = dEast;
        elementPoint.dHeight = dHeight;
        // Large sentinel so the first valid candidate always replaces it.
        stakeResult.offset = 10000000000.0;
        stakeResult.targetIndex = -1;
        double[] dMileage = new double[1];
        double[] dOffset = new double[1];
        double startMileage = this.getStartMileage();
        bool result = false;
        // startMileage is the running mileage of vertex i; it is advanced only at the end of each
        // iteration, so the vertex test below uses the mileage of vertex i itself.
        for (int i = 0; i < this.size() - 1; i++) {
            ElementPoint elementPoint2 = (ElementPoint)this.get(i);
            ElementPoint elementPoint3 = (ElementPoint)this.get(i + 1);
            // A segment counts only if the foot of the perpendicular falls within it (within
            // 1e-6); a foot outside every segment leaves the vertices as the only candidates.
            if (this.getMileageAndOffset(elementPoint2, elementPoint3, elementPoint, dMileage, dOffset) && Math.Abs(dOffset[0]) < Math.Abs(stakeResult.offset)) {
                result = true;
                stakeResult.targetIndex = i;
                stakeResult.mileage = startMileage + dMileage[0];
                stakeResult.offset = dOffset[0];
                double azimuth = elementPoint2.getAzimuth(elementPoint3);
                // The foot point is rebuilt from the segment start by walking dMileage along the
                // segment azimuth, with north on cosine and east on sine.
                double dN = elementPoint2.dNorth + dMileage[0] * Math.Cos(azimuth * Math.PI / 180.0);
                double dE = elementPoint2.dEast + dMileage[0] * Math.Sin(azimuth * Math.PI / 180.0);
                // Design height is interpolated linearly by the fraction of the segment's 2D
                // length; for example, heights 10 and 20 with the foot at 4 along a 10-long
                // segment give 14.
                double dH = elementPoint2.dHeight + (elementPoint3.dHeight - elementPoint2.dHeight) * dMileage[0] / elementPoint2.getLength2D(elementPoint3);
                stakeResult.detalN = dN - dNorth;
                stakeResult.detalE = dE - dEast;
                stakeResult.detalH = dH - dHeight;
                stakeResult.designHgt = dH;
                stakeResult.distance = CommonFunction.GetDistance(0.0, 0.0, stakeResult.detalN, stakeResult.detalE);
                stakeResult.azimuth = CommonFunction.GetAzimuth(0.0, 0.0, stakeResult.detalN, stakeResult.detalE);
            }
            // Vertex 0 is skipped here because the final check against the first vertex rejects
            // that case anyway; interior vertices catch points outside the corner between two
            // segments, where neither foot lands on its segment.
            if (i != 0) {
                dOffset[0] = elementPoint.getLength2D(elementPoint2);
                if (Math.Abs(dOffset[0]) < Math.Abs(stakeResult.offset)) {
                    result = true;
                    stakeResult.targetIndex = i;
                    stakeResult.mileage = startMileage;
                    tagStakeNode tagStakeNode = new tagStakeNode();
                    // The vertex distance has no sign, so a node is placed at +distance at this
                    // mileage; if the query point is farther from it than the distance itself, the
                    // point is taken to be on the negative side.
                    if (this.getNodeForMileage(startMileage, dOffset[0], tagStakeNode) && Math.Sqrt(Math.Pow(dNorth - tagStakeNode.north, 2.0) + Math.Pow(dEast - tagStakeNode.east, 2.0)) > dOffset[0]) {
                        dOffset[0] = -dOffset[0];
                    }
                    stakeResult.offset = dOffset[0];
                    stakeResult.detalN = elementPoint2.dNorth - dNorth;
                    stakeResult.detalE = elementPoint2.dEast - dEast;
                    stakeResult.detalH = elementPoint2.dHeight - dHeight;
                    stakeResult.designHgt = elementPoint2.dHeight;
                    stakeResult.distance = CommonFunction.GetDistance(0.0, 0.0, stakeResult.detalN, stakeResult.detalE);
                    stakeResult.azimuth = CommonFunction.GetAzimuth(0.0, 0.0, stakeResult.detalN, stakeResult.detalE);
                }
            }
            // Advances the running mileage by this segment's 2D length, so after segment i it
            // equals the mileage of vertex i+1.
            startMileage += elementPoint2.getLength2D(elementPoint3);
        }
        // Points beyond either end are rejected: if the first or last vertex is nearer than the
        // best offset, the point is not alongside the polyline.
        if (result) {
            if (elementPoint.getLength2D((ElementPoint)this.get(0)) < Math.Abs(stakeResult.offset)) {
                result = false;
            } else if (elementPoint.getLength2D((ElementPoint)this.get(this.size() - 1)) < Math.Abs(stakeResult.offset)) {
                result = false;
            }
        }
        return result;
    }
    /// <summary>
    /// Projects a point onto the line through two vertices. dMileage receives the distance along
    /// the line from elementPoint1, and dOffset the signed perpendicular distance. Both come from
    /// the point's distance and its angle relative to the segment azimuth. Example: segment azimuth
    /// 90, point at azimuth 126.87 and distance 5, so angleDiff is 36.87, mileage 4 and offset 3.
    /// Returns true only when the mileage lies within the segment, within 1e-6; the outputs are
    /// written either way.
    /// </summary>
    private bool getMileageAndOffset(ElementPoint elementPoint1, ElementPoint elementPoint2, ElementPoint elementPoint, double[] dMileage, double[] dOffset) {
        double azimuth = elementPoint1.getAzimuth(elementPoint2);
        double angleDiff = elementPoint1.getAzimuth(elementPoint) - azimuth;
        // Normalises the difference into (0, 360]; for example, -30 becomes 330, whose sine gives
        // a negative offset, so the point lies on the other side.
        angleDiff = ((angleDiff > 0.0) ? angleDiff : (angleDiff + 360.0));
        double length2D = elementPoint1.getLength2D(elementPoint);
        dMileage[0] = length2D * Math.Cos(angleDiff * Math.PI / 180.0);
        dOffset[0] = length2D * Math.Sin(angleDiff * Math.PI / 180.0);
        bool result;
        // The 1e-6 tolerance keeps a foot exactly on a segment end from being lost to rounding.
        if (dMileage[0] + 9.9999999999999995E-07 < 0.0 || dMileage[0] > elementPoint1.getLength2D(elementPoint2) + 9.9999999999999995E-07) {
            result = false;
        } else {
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Collects every crossing between this polyline and another object's polyline, testing each
    /// segment pair. Returns an empty list when either side has fewer than two vertices or the
    /// object is null.
    /// </summary>
    public List<ElementPoint> getIntersectPoints(EntityCadObject cadObject) {
        List<ElementPoint> list = new List<ElementPoint>();
        if (this.elementObjects.Count >= 2 && cadObject != null) {
            // The other object is reduced to its polyline form, and an LWPolyline is unwrapped
            // once more through its own getPolyline.
            EntityCadPolyline entityCadPolyline = (EntityCadPolyline)cadObject.getPolyline();
            if (entityCadPolyline != null && entityCadPolyline is EntityCadLWPolyline) {
                EntityCadPolyline entityCadPolyline2 = (EntityCadPolyline)((EntityCadLWPolyline)entityCadPolyline).getPolyline();
                entityCadPolyline = entityCadPolyline2;
            }
            if (entityCadPolyline != null && entityCadPolyline.size() >= 2) {
                for (int i = 0; i < this.size() - 1; i++) {
                    ElementPoint elementPoint = (ElementPoint)this.get(i);
                    ElementPoint elementPoint2 = (ElementPoint)this.get(i + 1);
                    for (int j = 0; j < entityCadPolyline.size() - 1; j++) {
                        ElementPoint elementPoint3 = (ElementPoint)entityCadPolyline.get(j);
                        ElementPoint elementPoint4 = (ElementPoint)entityCadPolyline.get(j + 1);
                        // A cheap bounding-box and straddle test comes first; getIntersectPoint
                        // then solves the infinite lines and returns null for near-parallel pairs,
                        // which are skipped.
                        if (this.isIntersect(elementPoint, elementPoint2, elementPoint3.dNorth, elementPoint3.dEast, elementPoint4.dNorth, elementPoint4.dEast)) {
                            ElementPoint intersectPoint = this.getIntersectPoint(elementPoint, elementPoint2, elementPoint3, elementPoint4);
                            if (intersectPoint != null) {
                                list.Add(intersectPoint);
                            }
                        }
                    }
                }
            }
        }
        return list;
    }
    /// <summary>
    /// Fills node with the point at the given mileage along the polyline, shifted perpendicular by
    /// dOffset; positive offsets go to azimuth plus 90 degrees. Also fills in the segment azimuth,
    /// interpolated height and a name formatted to two decimals. Returns false for a mileage below
    /// the start mileage, fewer than two vertices or a null node.
    /// </summary>
    public override bool getNodeForMileage(double dMileage, double dOffset, tagStakeNode node) {
        bool result;
        if (dMileage < this.getStartMileage() || this.elementObjects.Count < 2 || node == null) {
            result = false;
        } else {
            double segmentStartMileage = this.getStartMileage();
            for (int i = 0; i < this.size() - 1; i++) {
                ElementPoint elementPoint = (ElementPoint)this.get(i);
                ElementPoint elementPoint2 = (ElementPoint)this.get(i + 1);
                double length2D = elementPoint.getLength2D(elementPoint2);
                // Both segment ends are inclusive, so a mileage exactly at an interior vertex is
                // resolved on the earlier segment.
                if (segmentStartMileage <= dMileage && dMileage <= segmentStartMileage + length2D) {
                    double azimuth = elementPoint.getAzimuth(elementPoint2);
                    node.mileage = dMileage;
                    node.azimuth = azimuth;
                    node.offset = dOffset;
                    double azimuthRad = azimuth * Math.PI / 180.0;
                    double northOnLine = elementPoint.dNorth + (dMileage - segmentStartMileage) * Math.Cos(azimuthRad);
                    double eastOnLine = elementPoint.dEast + (dMileage - segmentStartMileage) * Math.Sin(azimuthRad);
                    // Perpendicular shift: the unit normal at azimuth+90 is (-sin, cos) in
                    // north/east, so positive offsets move to the right of the direction of
                    // travel.
                    node.north = northOnLine - dOffset * Math.Sin(azimuthRad);
                    node.east = eastOnLine + dOffset * Math.Cos(azimuthRad);
                    node.height = elementPoint.dHeight + (elementPoint2.dHeight - elementPoint.dHeight) * (dMileage - segmentStartMileage) / length2D;
                    node.name = StringFunction.format("{0:F2}", dMileage);
                    return true;
                }
                segmentStartMileage += elementPoint.getLength2D(elementPoint2);
            }
            // A mileage past the end wraps around when the polyline is closed, and is extrapolated
            // along the last segment when it is open.
            if (segmentStartMileage < dMileage) {
                if (this.isClosed()) {
                    // With a start mileage of 0 and a total length of 100, a mileage of 250
                    // becomes 150 and then 50 before the recursive call locates it.
                    while (segmentStartMileage < dMileage) {
                        dMileage -= segmentStartMileage;
                    }
                    return this.getNodeForMileage(dMileage, dOffset, node);
                } else {
                    // An open polyline is extended in a straight line past the last vertex, using
                    // the last segment's azimuth and gradient.
                    ElementPoint elementPoint = (ElementPoint)this.get(this.size() - 2);
                    ElementPoint elementPoint2 = (ElementPoint)this.get(this.size() - 1);
                    double length2D2 = elementPoint.getLength2D(elementPoint2);
                    double azimuth2 = elementPoint.getAzimuth(elementPoint2);
                    node.mileage = dMileage;
                    node.azimuth = azimuth2;
                    node.offset = dOffset;
                    double azimuthRad = azimuth2 * Math.PI / 180.0;
                    double northOnLine = elementPoint2.dNorth + (dMileage - segmentStartMileage) * Math.Cos(azimuthRad);
                    double eastOnLine = elementPoint2.dEast + (dMileage - segmentStartMileage) * Math.Sin(azimuthRad);
                    node.north = northOnLine - dOffset * Math.Sin(azimuthRad);
                    node.east = eastOnLine + dOffset * Math.Cos(azimuthRad);
                    // Height keeps the last segment's slope; for example, heights 10 and 12 over a
                    // 10-long segment give 12.4 at 2 beyond the end.
                    node.height = elementPoint2.dHeight + (elementPoint2.dHeight - elementPoint.dHeight) * (dMileage - segmentStartMileage) / length2D2;
                    node.name = StringFunction.format("{0:F2}", dMileage);
                    result = true;
                    return result;
                }
            }
            result = false;
        }
        return result;
    }
    /// <summary>
    /// A centre point is only offered for closed polylines or ones with at most two vertices; any
    /// other open polyline yields null.
    /// </summary>
    public override ElementPoint getCentrePoint() {
        ElementPoint result;
        if (this.isClosed() || this.size() <= 2) {
            result = base.getCentrePoint();
        } else {
            result = null;
        }
        return result;
    }
    /// <summary>
    /// Distance from a point to the polyline. Uses the staking offset when StakeCalculate accepts
    /// the point. Otherwise a two-vertex line gives the perpendicular distance to its infinite
    /// line, whether or not the foot falls on the segment. Any other polyline gives the distance to
    /// the nearest vertex. Returns 0 for a null point or fewer than two vertices.
    /// </summary>
    public override double getLength(ElementPoint elementPoint) {
        double result;
        if (this.elementObjects.Count < 2 | elementPoint == null) {
            result = 0.0;
        } else {
            tagStakeResult stakeResult = new tagStakeResult();
            if (this.StakeCalculate(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, stakeResult)) {
                result = Math.Abs(stakeResult.offset);
            } else if (this.elementObjects.Count == 2) {
                ElementPoint elementPoint2 = (ElementPoint)this.elementObjects[0];
                ElementPoint elementPoint3 = (ElementPoint)this.elementObjects[1];
                double[] dMileage = new double[1];
                double[] dOffset = new double[1];
                this.getMileageAndOffset(elementPoint2, elementPoint3, elementPoint, dMileage, dOffset);
                result = Math.Abs(dOffset[0]);
            } else {
                double minVertexDistance = 10000000000.0;
                for (int i = 0; i < this.size(); i++) {
                    minVertexDistance = Math.Min(elementPoint.getLength2D(this.get(i)), minVertexDistance);
                }
                result = minVertexDistance;
            }
        }
        return result;
    }
    /// <summary>
    /// Returns the point on the polyline nearest to the given point, falling back the same way as
    /// getLength. The two-vertex case projects onto the infinite line, and the last case returns
    /// the nearest stored vertex object itself rather than a new one.
    /// </summary>
    public override ElementPoint getLengthPoint(ElementPoint elementPoint) {
        ElementPoint result;
        if (this.elementObjects.Count < 2 || elementPoint == null) {
            result = null;
        } else {
            ElementPoint elementPoint2 = null;
            tagStakeResult stakeResult = new tagStakeResult();
            if (this.StakeCalculate(elementPoint.dNorth, elementPoint.dEast, elementPoint.dHeight, stakeResult)) {
                elementPoint2 = new ElementPoint();
                elementPoint2.dNorth = elementPoint.dNorth + stakeResult.detalN;
                elementPoint2.dEast = elementPoint.dEast + stakeResult.detalE;
                // In the staking case the input's own height is kept, not the interpolated design
                // height.
                elementPoint2.dHeight = elementPoint.dHeight;
            } else if (this.elementObjects.Count == 2) {
                elementPoint2 = new ElementPoint();
                ElementPoint elementPoint3 = (ElementPoint)this.elementObjects[0];
                ElementPoint elementPoint4 = (ElementPoint)this.elementObjects[1];
                double[] dMileage = new double[1];
                double[] dOffset = new double[1];
                this.getMileageAndOffset(elementPoint3, elementPoint4, elementPoint, dMileage, dOffset);
                double azimuthRad = elementPoint3.getAzimuth(elementPoint4) * Math.PI / 180.0;
                elementPoint2.dNorth = elementPoint3.dNorth + dMileage[0] * Math.Cos(azimuthRad);
                elementPoint2.dEast = elementPoint3.dEast + dMileage[0] * Math.Sin(azimuthRad);
                // Height is interpolated or extrapolated along the single segment by the projected
                // mileage.
                elementPoint2.dHeight = elementPoint3.dHeight + (elementPoint4.dHeight - elementPoint3.dHeight) * dMileage[0] / elementPoint3.getLength2D(elementPoint4);
            } else {
                double minDistance = 10000000000.0;
                int nearestIndex = -1;
                for (int i = 0; i < this.elementObjects.Count; i++) {
                    double length = ((ElementPoint)this.elementObjects[i]).getLength2D(elementPoint);
                    if (minDistance > length) {
                        minDistance = length;
                        nearestIndex = i;
                    }
                }
                // nearestIndex stays -1 only if every distance is at least 1e10 or NaN; the result
                // is null then.
                if (nearestIndex >= 0 && nearestIndex < this.elementObjects.Count) {
                    elementPoint2 = (ElementPoint)this.elementObjects[nearestIndex];
                }
            }
            result = elementPoint2;
        }
        return result;
    }
    public override bool isFinished() {
        return this.bFinished;
    }
    /// <summary>
    /// Layout: a 4-byte vertex count, then 24 bytes per vertex holding north, east and height as
    /// 8-byte doubles in that order.
    /// </summary>
    public override byte[] getValueBytes() {
        int count = this.elementObjects.Count;
        // For example, three vertices give 4 + 3 × 24 = 76 bytes.
        byte[] bytes = new byte[(4 + count * 24)];
        this.intToBytes(count, bytes, 0);
        for (int i = 0; i < count; i++) {
            int offset = 4 + i * 24;
            ElementPoint elementPoint = (ElementPoint)this.elementObjects[i];
            this.doubleToBytes(elementPoint.dNorth, bytes, offset);
            this.doubleToBytes(elementPoint.dEast, bytes, offset + 8);
            this.doubleToBytes(elementPoint.dHeight, bytes, offset + 16);
        }
        return bytes;
    }
    /// <summary>
    /// Reads the layout written by getValueBytes and appends the decoded vertices to any already
    /// present, then finishes the polyline and clears the change flag.
    /// </summary>
    public override bool setValueBytes(byte[] valueBytes) {
        bool result;
        // At least one byte beyond the count is required, so a blob holding only a zero count is
        // rejected.
        if (valueBytes == null || valueBytes.Length <= 4) {
            result = false;
        } else {
            int count = this.bytesToInt(valueBytes, 0);
            if (valueBytes.Length < 4 + count * 24) {
                result = false;
            } else {
                for (int i = 0; i < count; i++) {
                    int offset = 4 + i * 24;
                    ElementPoint elementPoint = new ElementPoint();
                    elementPoint.dNorth = this.bytesToDouble(valueBytes, offset);
                    elementPoint.dEast = this.bytesToDouble(valueBytes, offset + 8);
                    elementPoint.dHeight = this.bytesToDouble(valueBytes, offset + 16);
                    // Goes through addElementObject so the cached geometry is invalidated.
                    this.addElementObject(elementPoint);
                }
                this.finish();
                // Cleared after finish so that a freshly loaded polyline is not reported as
                // changed.
                this.bChange = false;
                result = true;
            }
        }
        return result;
    }
    /// <summary>
    /// Intentionally empty: a polyline never finishes itself as points are added; finish or close
    /// must be called.
    /// </summary>
    protected override void autoFinished() {
    }
    public override EntityCadObject getPolyline() {
        return this;
    }
    /// <summary>
    /// Returns the first vertex strictly inside the north/east box; vertices on the box edge do not
    /// count.
    /// </summary>
    public override ElementPoint selectNodePoint(double dMinN, double dMaxN, double dMinE, double dMaxE) {
        ElementPoint elementPoint = null;
        ElementPoint result;
        for (int i = 0; i < this.size(); i++) {
            elementPoint = (ElementPoint)this.get(i);
            if (elementPoint.dNorth > dMinN && elementPoint.dNorth < dMaxN && elementPoint.dEast > dMinE && elementPoint.dEast < dMaxE) {
                result = elementPoint;
                return result;
            }
        }
        result = null;
        return result;
    }
    /// <summary>
    /// True as soon as any vertex lies strictly inside the box; segments passing through the box
    /// without a vertex inside are not detected here.
    /// </summary>
    public override bool isSelectInRange(double dMinN, double dMaxN, double dMinE, double dMaxE) {
        ElementPoint elementPoint = null;
        bool result;
        for (int i = 0; i < this.size(); i++) {
            elementPoint = (ElementPoint)this.get(i);
            if (elementPoint.dNorth > dMinN && elementPoint.dNorth < dMaxN && elementPoint.dEast > dMinE && elementPoint.dEast < dMaxE) {
                result = true;
                return result;
            }
        }
        result = false;
        return result;
    }
    /// <summary>
    /// Builds a two-vertex line from the segment chosen by isSelectObject, sharing the same vertex
    /// objects; null when no segment is selected.
    /// </summary>
    public virtual EntityCadLine getSelectedLine() {
        EntityCadLine result;
        if (this.mnSelectIndex >= 0 && this.mnSelectIndex < this.size() - 1) {
            EntityCadLine entityCadLine = new EntityCadLine();
            entityCadLine.addElementObject(this.get(this.mnSelectIndex));
            entityCadLine.addElementObject(this.get(this.mnSelectIndex + 1));
            result = entityCadLine;
        } else {
            result = null;
        }
        return result;
    }
    /// <summary>
    /// Treats the first four ring vertices of the pick polygon as a rectangle and selects the first
    /// segment that crosses either diagonal (0–2 or 1–3), else the segment at the first vertex
    /// inside the rectangle. Ring X is used as north and Y as east. mnSelectIndex is reset first,
    /// so a miss leaves it at -1.
    /// </summary>
    public override bool isSelectObject(SharpMap.Geometries.Geometry polygon) {
        this.mnSelectIndex = -1;
        // The argument must be a Polygon whose exterior ring is a LineString, otherwise the casts
        // throw.
        List<SharpMap.Geometries.Point> vertices = ((LineString)((Polygon)polygon).ExteriorRing).Vertices;
        bool result;
        if (vertices == null || vertices.Count < 4 || this.elementObjects.Count < 2) {
            result = false;
        } else {
            for (int i = 0; i < this.size() - 1; i++) {
                if (this.isIntersect((ElementPoint)this.get(i), (ElementPoint)this.get(i + 1), vertices[0].X, vertices[0].Y, vertices[2].X, vertices[2].Y)) {
                    this.mnSelectIndex = i;
                    result = true;
                    return result;
                }
                if (this.isIntersect((ElementPoint)this.get(i), (ElementPoint)this.get(i + 1), vertices[1].X, vertices[1].Y, vertices[3].X, vertices[3].Y)) {
                    this.mnSelectIndex = i;
                    result = true;
                    return result;
                }
            }
            // A segment lying wholly inside the rectangle crosses neither diagonal.
            for (int i = 0; i < this.size(); i++) {
                ElementPoint elementPoint = (ElementPoint)this.get(i);
                if (elementPoint.dNorth >= Math.Min(vertices[0].X, vertices[2].X) && elementPoint.dNorth <= Math.Max(vertices[0].X, vertices[2].X) && elementPoint.dEast >= Math.Min(vertices[0].Y, vertices[2].Y) && elementPoint.dEast <= Math.Max(vertices[0].Y, vertices[2].Y)) {
                    // A vertex can be the last one, which starts no segment, so its index is
                    // clamped to the last segment; for example, vertex 4 of 5 selects segment 3.
                    this.mnSelectIndex = Math.Min(i, this.size() - 2);
                    result = true;
                    return result;
                }
            }
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Cross product of (p1 - p3) and (p2 - p3) in north/east; its sign tells which side of the
    /// line through p3 and p2 the point p1 lies.
    /// </summary>
    private double xmult(double dNorth1, double dEast1, double dNorth2, double dEast2, double dNorth3, double dEast3) {
        return (dNorth1 - dNorth3) * (dEast2 - dEast3) - (dNorth2 - dNorth3) * (dEast1 - dEast3);
    }
    /// <summary>
    /// Segment-against-segment test between aa–bb and the segment given by two north/east pairs.
    /// Disjoint bounding boxes are rejected first, then pairs where either segment lies strictly to
    /// one side of the other's line. Touching or collinear overlap counts as intersecting.
    /// </summary>
    protected bool isIntersect(ElementPoint aa, ElementPoint bb, double dNorth1, double dEast1, double dNorth2, double dEast2) {
        bool result;
        if (Math.Max(aa.dNorth, bb.dNorth) < Math.Min(dNorth1, dNorth2)) {
            result = false;
        } else if (Math.Max(dNorth1, dNorth2) < Math.Min(aa.dNorth, bb.dNorth)) {
            result = false;
        } else if (Math.Max(aa.dEast, bb.dEast) < Math.Min(dEast1, dEast2)) {
            result = false;
        } else if (Math.Max(dEast1, dEast2) < Math.Min(aa.dEast, bb.dEast)) {
            result = false;
        } else if (this.xmult(dNorth1, dEast1, bb.dNorth, bb.dEast, aa.dNorth, aa.dEast) * this.xmult(bb.dNorth, bb.dEast, dNorth2, dEast2, aa.dNorth, aa.dEast) < 0.0) {
            result = false;
        } else if (this.xmult(aa.dNorth, aa.dEast, dNorth2, dEast2, dNorth1, dEast1) * this.xmult(dNorth2, dEast2, bb.dNorth, bb.dEast, dNorth1, dEast1) < 0.0) {
            result = false;
        } else {
            result = true;
        }
        return result;
    }
    /// <summary>
    /// Intersects the infinite lines AB and CD, returning a new point with only north and east set;
    /// height stays at its default. Example: A(0,0), B(2,2), C(0,2), D(2,0) give a denominator of
    /// -8, a numerator of -8, east 1, and then north 1.
    /// </summary>
    protected ElementPoint getIntersectPoint(ElementPoint elementPointA, ElementPoint elementPointB, ElementPoint elementPointC, ElementPoint elementPointD) {
        ElementPoint result;
        // The determinant is compared with 1e-4 on raw coordinate differences, so the parallel
        // threshold scales with the segment lengths; near-parallel lines return null.
        if (Math.Abs((elementPointA.dNorth - elementPointB.dNorth) * (elementPointC.dEast - elementPointD.dEast) - (elementPointC.dNorth - elementPointD.dNorth) * (elementPointA.dEast - elementPointB.dEast)) < 0.0001) {
            result = null;
        } else {
            ElementPoint objectValue = new ElementPoint();
            double numerator = (elementPointA.dNorth - elementPointB.dNorth) * (elementPointC.dEast - elementPointD.dEast) * elementPointA.dEast - (elementPointA.dEast - elementPointB.dEast) * (elementPointC.dEast - elementPointD.dEast) * elementPointA.dNorth - (elementPointC.dNorth - elementPointD.dNorth) * (elementPointA.dEast - elementPointB.dEast) * elementPointC.dEast + (elementPointA.dEast - elementPointB.dEast) * (elementPointC.dEast - elementPointD.dEast) * elementPointC.dNorth;
            double denominator = (elementPointA.dNorth - elementPointB.dNorth) * (elementPointC.dEast - elementPointD.dEast) - (elementPointC.dNorth - elementPointD.dNorth) * (elementPointA.dEast - elementPointB.dEast);
            objectValue.dEast = numerator / denominator;
            // North is solved on whichever line is not vertical in east, to avoid dividing by a
            // near-zero east difference.
            if (Math.Abs(elementPointA.dEast - elementPointB.dEast) < 0.0001) {
                objectValue.dNorth = elementPointC.dNorth + (objectValue.dEast - elementPointC.dEast) * (elementPointC.dNorth - elementPointD.dNorth) / (elementPointC.dEast - elementPointD.dEast);
            } else {
                objectValue.dNorth = elementPointA.dNorth + (objectValue.dEast - elementPointA.dEast) * (elementPointA.dNorth - elementPointB.dNorth) / (elementPointA.dEast - elementPointB.dEast);
            }
            result = objectValue;
        }
        return result;
    }
    /// <summary>
    /// Marks the polyline finished and recomputes its range; refuses with fewer than two vertices
    /// and leaves bFinished unchanged.
    /// </summary>
    public override bool finish() {
        bool result;
        if (this.elementObjects.Count < 2) {
            result = false;
        } else {
            this.bFinished = true;
            this.calculateRange();
            result = this.bFinished;
        }
        return result;
    }
    public override bool canFinished() {
        return this.containLines();
    }
    /// <summary>
    /// Reopens the polyline for editing; the false return does not signal failure here.
    /// </summary>
    public override bool continueEdit() {
        this.bFinished = false;
        return false;
    }
    /// <summary>
    /// Reverses vertex order in place by swapping from both ends; for an odd count, the middle
    /// vertex stays put.
    /// </summary>
    public override void invert() {
        int count = this.elementObjects.Count;
        ElementObject elementObject = null;
        for (int i = 0; i < count / 2; i++) {
            elementObject = this.elementObjects[i];
            this.elementObjects[i] = this.elementObjects[count - 1 - i];
            this.elementObjects[count - 1 - i] = elementObject;
        }
    }
    /// <summary>
    /// Builds a parallel polyline offset by the given distance, with positive to azimuth+90. Each
    /// segment is shifted along its own normal, giving two points per segment, and consecutive
    /// shifted segments are intersected to form the corners. Example: (0,0)→(0,10) then
    /// (0,10)→(10,10), with azimuths 90 then 0 and offset 1, gives (-1,0), (-1,11), (10,11).
    /// </summary>
    public override EntityCadObject getOffsetEntity(double offset) {
        EntityCadObject result;
        if (this.elementObjects.Count < 2) {
            result = null;
        } else {
            List<ElementPoint> list = new List<ElementPoint>();
            for (int i = 0; i < this.size() - 1; i++) {
                ElementPoint elementPoint = (ElementPoint)this.get(i);
                ElementPoint elementPoint2 = (ElementPoint)this.get(i + 1);
                // Normal direction in radians: segment azimuth plus a quarter turn.
                double normalRad = elementPoint.getAzimuth(elementPoint2) * Math.PI / 180.0 + Math.PI / 2;
                ElementPoint elementPoint3 = new ElementPoint();
                elementPoint3.dNorth = elementPoint.dNorth + offset * Math.Cos(normalRad);
                elementPoint3.dEast = elementPoint.dEast + offset * Math.Sin(normalRad);
                elementPoint3.dHeight = elementPoint.dHeight;
                list.Add(elementPoint3);
                elementPoint3 = new ElementPoint();
                elementPoint3.dNorth = elementPoint2.dNorth + offset * Math.Cos(normalRad);
                elementPoint3.dEast = elementPoint2.dEast + offset * Math.Sin(normalRad);
                elementPoint3.dHeight = elementPoint2.dHeight;
                list.Add(elementPoint3);
            }
            EntityCadPolyline entityCadPolyline = new EntityCadPolyline();
            // Steps two points at a time, one shifted segment per iteration; elementPoint4 and
            // elementPoint5 are the next shifted segment, or null on the last.
            for (int i = 0; i < list.Count - 1; i += 2) {
                ElementPoint elementPointA = list[i];
                ElementPoint elementPointB = list[i + 1];
                ElementPoint elementPoint4 = null;
                ElementPoint elementPoint5 = null;
                if (i < list.Count - 3) {
                    elementPoint4 = list[i + 2];
                    elementPoint5 = list[i + 3];
                }
                if (i == 0) {
                    // For a closed polyline with at least three segments, the start corner is the
                    // meeting of the first and last shifted segments instead of the shifted first
                    // vertex.
                    if (this.isClosed() && list.Count >= 6) {
                        ElementPoint intersectPoint = this.getIntersectPoint(elementPointA, elementPointB, list[list.Count - 2], list[list.Count - 1]);
                        if (intersectPoint != null) {
                            entityCadPolyline.addElementObject(intersectPoint);
                        }
                    } else {
                        entityCadPolyline.addElementObject(elementPointA);
                    }
                }
                // On the last segment an open polyline ends at its shifted end point, while a
                // closed one repeats its first corner through close.
                if (elementPoint4 == null) {
                    if (this.isClosed()) {
                        entityCadPolyline.close();
                    } else {
                        entityCadPolyline.addElementObject(elementPointB);
                    }
                } else {
                    // A collinear or near-parallel pair gives no intersection, so that corner is
                    // dropped from the result.
                    ElementPoint intersectPoint2 = this.getIntersectPoint(elementPointA, elementPointB, elementPoint4, elementPoint5);
                    if (intersectPoint2 != null) {
                        entityCadPolyline.addElementObject(intersectPoint2);
                    }
                }
            }
            entityCadPolyline.finish();
            result = entityCadPolyline;
        }
        return result;
    }
    /// <summary>
    /// Draws the polyline, then a rubber-band line from the last vertex to the cursor point, then
    /// the base edit drawing without the cursor.
    /// </summary>
    public override void onDrawEdit(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, ElementPoint curPoint) {
        this.onDraw(canvas, mapConvert, drawPaint);
        if (this.elementObjects.Count > 0 && curPoint != null) {
            double[] surveyXY = new double[4];
            ElementPoint elementPoint = (ElementPoint)this.elementObjects[this.elementObjects.Count - 1];
            surveyXY[0] = elementPoint.dNorth;
            surveyXY[1] = elementPoint.dEast;
            surveyXY[2] = curPoint.dNorth;
            surveyXY[3] = curPoint.dEast;
            float[] screenXY = mapConvert.SurveyToScreen(surveyXY);
            canvas.DrawLine(new Pen(drawPaint), screenXY[0], screenXY[1], screenXY[2], screenXY[3]);
        }
        base.onDrawEdit(canvas, mapConvert, drawPaint, null);
    }
    /// <summary>
    /// Draws the vertices as connected lines in the entity's own colour, unless it is transparent
    /// or selected. An entity whose colour matches the background is drawn in the inverse
    /// background colour so it stays visible.
    /// </summary>
    public override void onDraw(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint, bool bSelected) {
        if (this.elementObjects.Count >= 2) {
            Color backGroundColor = Color.Black;
            if (this.nColor != Color.Transparent && !bSelected) {
                backGroundColor = drawPaint;
                if (this.nColor == ConfigSystem.getInstance().getBackgroundColor()) {
                    drawPaint = ConfigSystem.getInstance().getBackgroundInverseColor();
                } else {
                    drawPaint = this.nColor;
                }
            }
            ElementPoint elementPoint = null;
            int pointCount = this.size();
            // The cached survey coordinates are rebuilt only when the vertex count changes.
            if (this._temPts == null || this._temPts.Length != pointCount * 2) {
                this._temPts = new double[checked(pointCount * 2)];
                int i = 0;
                while (i < pointCount) {
                    elementPoint = (ElementPoint)this.get(i);
                    this._temPts[i * 2] = elementPoint.dNorth;
                    this._temPts[i * 2 + 1] = elementPoint.dEast;
                    i++;
                }
            }
            // The point list is rebuilt in screen coordinates on every draw.
            float[] screenPts = mapConvert.SurveyToScreen(this._temPts);
            this.points.Clear();
            int j = 0;
            while (j < screenPts.Length) {
                this.points.Add(new PointF(screenPts[j], screenPts[j + 1]));
                j += 2;
            }
            canvas.DrawLines(new Pen(drawPaint), this.points.ToArray());
            if (this.nColor != Color.Transparent && !bSelected) {
                drawPaint = backGroundColor;
            }
        }
    }
    /// <summary>
    /// Draws a small dot and a 1-based "(n)" label centred above each vertex, then the lines in the
    /// given colour. A closed polyline skips the label on its repeated last vertex.
    /// </summary>
    public override void onDrawSelected(Graphics canvas, ScreenMapConvert mapConvert, Color drawPaint) {
        if (this.elementObjects.Count >= 2) {
            double[] surveyXY = new double[checked(this.size() * 2)];
            for (int i = 0; i < this.size(); i++) {
                ElementPoint elementPoint = (ElementPoint)this.get(i);
                surveyXY[i * 2] = elementPoint.dNorth;
                surveyXY[i * 2 + 1] = elementPoint.dEast;
            }
            float[] screenXY = mapConvert.SurveyToScreen(surveyXY);
            int labelCount = this.size();
            if (this.isClosed()) {
                labelCount--;
            }
            Font font = new Font("宋体", 10f);
            int j = 0;
            while (j < labelCount) {
                canvas.FillEllipse(new SolidBrush(drawPaint), screenXY[j * 2] - 1f, screenXY[j * 2 + 1] - 1f, 2f, 2f);
                string text = StringFunction.format("({0})", j + 1);
                float width = canvas.MeasureString(text, font).Width;
                float height = canvas.MeasureString(text, font).Height;
                canvas.DrawString(text, font, new SolidBrush(drawPaint), new PointF(screenXY[j * 2] - width / 2f, screenXY[j * 2 + 1] - height));
                j++;
            }
            // Four screen values mean exactly two vertices, so a single line is drawn.
            if (screenXY.Length == 4) {
                canvas.DrawLine(new Pen(drawPaint), screenXY[0], screenXY[1], screenXY[2], screenXY[3]);
            } else {
                this.points.Clear();
                int k = 0;
                while (k < screenXY.Length) {
                    this.points.Add(new PointF(screenXY[k], screenXY[k + 1]));
                    k += 2;
                }
                canvas.DrawLines(new Pen(drawPaint), this.points.ToArray());
            }
        }
    }
    /// <summary>
    /// Closed means at least four vertices with the first equal to the last; a three-vertex
    /// polyline is never closed even if its ends match.
    /// </summary>
    public override bool isClosed() {
        bool result;
        if (this.elementObjects.Count <= 3) {
            result = false;
        } else {
            result = this.elementObjects[0].equals(this.elementObjects[this.elementObjects.Count - 1]);
        }
        return result;
    }
    /// <summary>
    /// Appends the first vertex object itself to the end when the ends differ, then finishes. Needs
    /// at least three vertices, so a triangle becomes four entries and isClosed becomes true.
    /// </summary>
    public virtual bool close() {
        bool result;
        if (this.elementObjects.Count < 3) {
            result = false;
        } else {
            if (!this.elementObjects[0].equals(this.elementObjects[this.elementObjects.Count - 1])) {
                this.elementObjects.Add(this.elementObjects[0]);
                this.entityGeometry = null;
                this.bChange = true;
            }
            result = this.finish();
        }
        return result;
    }
    public bool containLines() {
        return this.elementObjects.Count >= 2;
    }
    /// <summary>
    /// Sum of the horizontal segment lengths; 0 for fewer than two vertices.
    /// </summary>
    public override double getLength2D() {
        double length = 0.0;
        for (int i = 0; i < this.size() - 1; i++) {
            length += ((ElementPoint)this.get(i)).getLength2D(this.get(i + 1));
        }
        return length;
    }
    /// <summary>
    /// Sum of the segment lengths including height differences; 0 for fewer than two vertices.
    /// </summary>
    public override double getLength3D() {
        double length = 0.0;
        for (int i = 0; i < this.size() - 1; i++) {
            length += ((ElementPoint)this.get(i)).getLength3D(this.get(i + 1));
        }
        return length;
    }
    /// <summary>
    /// Prompt text for the next input: one string before any vertex exists, another afterwards.
    /// </summary>
    public override string getElementTitle() {
        string result;
        switch (this.elementObjects.Count) {
            case 0:
                result = "第一个点";
                return result;
        }
        result = "下一个点";
        return result;
    }
    /// <summary>
    /// Builds display rows for a finished polyline: closed state, 2D and 3D total length, area when
    /// closed, vertex count, and the centre point's north, east and height when one exists. An
    /// unfinished polyline yields an empty list.
    /// </summary>
    public override List<tagValueItem> getEntityInfoItems() {
        List<tagValueItem> list = new List<tagValueItem>();
        List<tagValueItem> result;
        if (!this.isFinished()) {
            result = list;
        } else {
            // Lengths, areas and coordinates are converted to the configured length unit before
            // formatting.
            LengthUnitType lenghtUnitType = ConfigSystem.getInstance().getLenghtUnitType();
            tagValueItem item = new tagValueItem();
            item.strTitle = "是否闭合";
            item.strValue = (this.isClosed() ? "闭合" : "不闭合");
            list.Add(item);
            item = new tagValueItem();
            item.strTitle = "平面总长度";
            item.strValue = StringFunction.valueOf(lenghtUnitType.getLength(this.getLength2D())) + lenghtUnitType.getUnit();
            list.Add(item);
            item = new tagValueItem();
            item.strTitle = "空间总长度";
            item.strValue = StringFunction.valueOf(lenghtUnitType.getLength(this.getLength3D())) + lenghtUnitType.getUnit();
            list.Add(item);
            if (this.isClosed()) {
                item = new tagValueItem();
                item.strTitle = "面积";
                double area = this.getArea();
                item.strValue = StringFunction.format("{0}{1}", StringFunction.valueOf(lenghtUnitType.getArea(area)), lenghtUnitType.getAreaUnit());
                list.Add(item);
            }
            item = new tagValueItem();
            item.strTitle = "顶点数";
            item.strValue = StringFunction.valueOf(this.size());
            list.Add(item);
            ElementPoint centrePoint = this.getCentrePoint();
            // A title-only row precedes the three centre coordinate rows.
            if (centrePoint != null) {
                item = new tagValueItem();
                item.strTitle = "中心点";
                list.Add(item);
                item = new tagValueItem();
                item.strTitle = "北坐标";
                item.strValue = StringFunction.valueOf(lenghtUnitType.getLength(centrePoint.dNorth));
                list.Add(item);
                item = new tagValueItem();
                item.strTitle = "东坐标";
                item.strValue = StringFunction.valueOf(lenghtUnitType.getLength(centrePoint.dEast));
                list.Add(item);
                item = new tagValueItem();
                item.strTitle = "高程";
                item.strValue = StringFunction.valueOf(lenghtUnitType.getLength(centrePoint.dHeight));
                list.Add(item);
            }
            result = list;
        }
        return result;
    }
    public override int getDrawableId() {
        return -1;
    }
    public override eElementType getCurElementType() {
        return eElementType.ELEMENT_TYPE_POINT;
    }
    /// <summary>
    /// Builds SharpMap geometry from well-known text with north as X and east as Y: POINT for one
    /// vertex, POLYGON when closed, LINESTRING otherwise. The result is cached until vertices
    /// change; null with no vertices.
    /// </summary>
    public SharpMap.Geometries.Geometry getGeometry() {
        SharpMap.Geometries.Geometry result;
        if (this.elementObjects.Count < 1) {
            result = null;
        } else if (this.entityGeometry != null) {
            result = this.entityGeometry;
        } else {
            string str = "";
            if (this.elementObjects.Count == 1) {
                str = "POINT (";
            } else if (this.isClosed()) {
                str = "POLYGON((";
            } else {
                str = "LINESTRING (";
            }
            for (int i = 0; i < this.size(); i++) {
                if (i != 0) {
                    str += ",";
                }
                str += StringFunction.valueOf(((ElementPoint)this.get(i)).dNorth);
                str += " ";
                str += StringFunction.valueOf(((ElementPoint)this.get(i)).dEast);
            }
            // The closing ring appends the first vertex again after all stored vertices.
            if (this.isClosed()) {
                if (this.elementObjects.Count >= 3) {
                    str += ",";
                    str += StringFunction.valueOf(((ElementPoint)this.get(0)).dNorth);
                    str += " ";
                    str += StringFunction.valueOf(((ElementPoint)this.get(0)).dEast);
                }
                str += "))";
            } else {
                str += ")";
            }
            // Parsed once, then stored so later calls return the same geometry instance.
            SharpMap.Geometries.Geometry geometry = SharpMap.Geometries.Geometry.GeomFromText(str);
            this.entityGeometry = geometry;
            result = geometry;
        }
        return result;
    }
    /// <summary>
    /// Calls finish first, which also sets the finished flag and recomputes the range as a side
    /// effect.
    /// </summary>
    public double getArea() {
        double result;
        if (!this.finish() || !this.isClosed()) {
            result = 0.0;
        } else {
            SharpMap.Geometries.Geometry geometry = this.getGeometry();
            if (geometry != null) {
                result = 0.0;
            } else {
                result = 0.0;
            }
        }
        return result;
    }
}
