/*
 * Ray variant of the CAD construction line, finished once it holds exactly two vertices, with the
 * first vertex as its start and no centre point.
 */
using System;

public class EntityCadRay : EntityCadXLine {
    public EntityCadRay() {
    }
    public EntityCadRay(CDxfRay dxfLine) : base(dxfLine) {
    }
    public override eEntityType getEntityType() {
        return eEntityType.ENTITY_TYPE_CAD_RAY;
    }
    /// <summary>
    /// Exactly two vertices; a third added vertex makes it unfinished again.
    /// </summary>
    public override bool isFinished() {
        return this.elementObjects.Count == 2;
    }
    protected override void autoFinished() {
        if (this.isFinished()) {
            this.calculateRange();
        }
    }
    protected override ElementPoint getStartPoint() {
        ElementPoint result;
        if (this.elementObjects.Count < 1) {
            result = null;
        } else {
            result = (ElementPoint)this.elementObjects[0];
        }
        return result;
    }
    public override ElementPoint getCentrePoint() {
        return null;
    }
    public override int getDrawableId() {
        return -1;
    }
}
