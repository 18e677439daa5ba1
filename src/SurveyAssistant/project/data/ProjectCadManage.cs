/*
 * Keeps one shared manager for the project's drawing layers. It tracks the selected object, the
 * one entity being drawn or edited, the active layer and the last polygon finished. An edit starts
 * either with newEditEntityObject, which creates an empty entity of the requested kind, or with
 * setEditEntityObject, which resumes an existing one. Elements are then fed in through
 * addEditElementObject and backEditElement, and finishCurEditObject closes the edit, adding only
 * new entities to the active layer. addLayer writes each layer to the project database first.
 */
namespace SurveyAssistant.project.data
{
    using System;
    using System.Drawing;

    public class ProjectCadManage : DxfFileLayer
    {
        private static ProjectCadManage mProjectCadManage;

        private DxfLayer mActivityDxfLayer;

        private EntityCadObject mEditCadObject;

        /// <summary>
        /// True when mEditCadObject was created by newEditEntityObject and is not yet in any layer;
        /// false when it is an existing entity being edited again.
        /// </summary>
        private bool mbNewCadObject;

        private SelectedObject mSelectedEntityObject;

        /// <summary>
        /// Set when the finished entity is a polygon and cleared when any other kind finishes;
        /// isLatestFinishPolygon compares against it by reference.
        /// </summary>
        private EntityCadPolygon mLatestFinishPolygon;

        /// <summary>
        /// Creates the instance on the first call and returns the same one afterwards.
        /// </summary>
        public static ProjectCadManage getInstance()
        {
            if (mProjectCadManage == null)
            {
                mProjectCadManage = new ProjectCadManage();
            }
            return mProjectCadManage;
        }

        public void clearLatestFinishPolygon()
        {
            this.mLatestFinishPolygon = null;
        }

        public bool isLatestFinishPolygon(EntityObject mObject)
        {
            return mObject == this.mLatestFinishPolygon;
        }

        /// <summary>
        /// Passing null also turns off the single-layer display mode that changeDrawLayerFlag sets.
        /// </summary>
        public void setSelectedCadObject(SelectedObject mObject)
        {
            this.mSelectedEntityObject = mObject;
            if (mObject == null)
            {
                base.mOnlyDispalyLayer = null;
            }
        }

        public SelectedObject getSelectedObject()
        {
            return this.mSelectedEntityObject;
        }

        public EntityObject getSelectedEntityObject()
        {
            if (this.mSelectedEntityObject != null)
            {
                return this.mSelectedEntityObject.entityObject;
            }
            return null;
        }

        public void cancelSelectedObject()
        {
            this.mSelectedEntityObject = null;
            base.mOnlyDispalyLayer = null;
        }

        /// <summary>
        /// Does nothing while an existing entity is being edited. An unfinished new entity is
        /// replaced and dropped without reaching any layer. An unknown type leaves no edit object
        /// but still marks the state as new.
        /// </summary>
        public void newEditEntityObject(eEntityType eType)
        {
            if ((this.mEditCadObject != null) && !this.mbNewCadObject)
            {
                return;
            }
            switch (eType)
            {
                case eEntityType.ENTITY_TYPE_SQUARE:
                    this.mEditCadObject = new EntityCadSquare();
                    break;

                case eEntityType.ENTITY_TYPE_SQUARE_CENTER:
                    this.mEditCadObject = new EntityCadSquareCenter();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_POLYLINE:
                    this.mEditCadObject = new EntityCadPolyline();
                    break;

                case eEntityType.ENTITY_TYPE_POLYLINE:
                    this.mEditCadObject = new EntityPolyline();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_LWPOLYLINE:
                    this.mEditCadObject = new EntityCadLWPolyline();
                    break;

                case eEntityType.ENTITY_TYPE_RECT_BASE:
                    this.mEditCadObject = new EntityCadRectBase();
                    break;

                case eEntityType.ENTITY_TYPE_RECT_CENTER:
                    this.mEditCadObject = new EntityCadRectCenter();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_POLYGON:
                    this.mEditCadObject = new EntityCadPolygon();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_CIRCLE:
                    this.mEditCadObject = new EntityCadCircle();
                    break;

                case eEntityType.ENTITY_TYPE_CIRCLE_3P:
                    this.mEditCadObject = new EntityCadCircle3P();
                    break;

                case eEntityType.ENTITY_TYPE_ARC_3P:
                    this.mEditCadObject = new EntityCadArc3P();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_ARC:
                    this.mEditCadObject = new EntityCadArc();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_LINE:
                    this.mEditCadObject = new EntityCadLine();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_TEXT:
                    this.mEditCadObject = new EntityCadText();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_MTEXT:
                    this.mEditCadObject = new EntityCadMText();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_BSPLINE:
                    this.mEditCadObject = new EntityCadBSpline();
                    break;

                case eEntityType.ENTITY_TYPE_CAD_SPLINE:
                    this.mEditCadObject = new EntityCadSpline();
                    break;

                default:
                    this.mEditCadObject = null;
                    break;
            }
            this.mbNewCadObject = true;
        }

        /// <summary>
        /// Null is ignored. The current edit is finished first, so a new entity that can finish is
        /// added to its layer before the given one is resumed.
        /// </summary>
        public void setEditEntityObject(EntityCadObject entityObject)
        {
            if (entityObject != null)
            {
                this.finishCurEditObject();
                this.mbNewCadObject = false;
                this.mEditCadObject = entityObject;
                this.mEditCadObject.continueEdit();
            }
        }

        /// <summary>
        /// An existing entity is finished so that it leaves edit state; a new one is dropped
        /// without being added to a layer.
        /// </summary>
        public void cancelEditEntityObject()
        {
            if ((this.mEditCadObject != null) && !this.mbNewCadObject)
            {
                this.mEditCadObject.finish();
            }
            this.mbNewCadObject = false;
            this.mEditCadObject = null;
        }

        /// <summary>
        /// Removes the entity from every layer that reports holding it, not just the first.
        /// </summary>
        public void removeEntityObject(EntityCadObject entityObject)
        {
            for (int i = 0; i < base.mLayerManage.Count; i++)
            {
                if (base.mLayerManage[i].objectInLayer(entityObject))
                {
                    base.mLayerManage[i].removeEntityObject(entityObject);
                }
            }
        }

        public eEntityType getEditObjectType()
        {
            if (this.mEditCadObject == null)
            {
                return eEntityType.ENTITY_TYPE_NULL;
            }
            return this.mEditCadObject.getEntityType();
        }

        public EntityCadObject getEditObject()
        {
            if (this.mEditCadObject == null)
            {
                return null;
            }
            return this.mEditCadObject;
        }

        public eElementType getCurNeedElementType()
        {
            if (this.mEditCadObject == null)
            {
                return eElementType.ELEMENT_TYPE_NULL;
            }
            return this.mEditCadObject.getCurElementType();
        }

        /// <summary>
        /// Returns false when there is no edit object; otherwise returns whatever the entity
        /// reports.
        /// </summary>
        public bool addEditElementObject(ElementObject elementObject)
        {
            return ((this.mEditCadObject != null) && this.mEditCadObject.addElementObject(elementObject));
        }

        public bool backEditElement()
        {
            return ((this.mEditCadObject != null) && this.mEditCadObject.back());
        }

        public bool isEditObjectExist()
        {
            return (this.mEditCadObject != null);
        }

        public bool isEditObjectHasElement()
        {
            return (this.isEditObjectExist() && (this.mEditCadObject.size() > 0));
        }

        public bool isEditObjectFinish()
        {
            return (this.isEditObjectExist() && this.mEditCadObject.isFinished());
        }

        public bool canEditObjectFinish()
        {
            return ((this.mEditCadObject != null) && this.mEditCadObject.canFinished());
        }

        /// <summary>
        /// Always returns -1.
        /// </summary>
        public int getEditObjectDrawableId()
        {
            return -1;
        }

        /// <summary>
        /// If the edit object cannot finish yet, nothing changes and it stays under edit. Otherwise
        /// it is finished and added to the active layer only when it is new. It is then recorded as
        /// the latest polygon, or clears that record, and is released.
        /// </summary>
        public void finishCurEditObject()
        {
            if (this.mEditCadObject != null)
            {
                if (this.canEditObjectFinish())
                {
                    this.mEditCadObject.finish();
                    if (this.mbNewCadObject)
                    {
                        this.getActivityLayer().addEntityObject(this.mEditCadObject);
                    }
                    if (this.mEditCadObject is EntityCadPolygon)
                    {
                        this.mLatestFinishPolygon = (EntityCadPolygon) this.mEditCadObject;
                    }
                    else
                    {
                        this.mLatestFinishPolygon = null;
                    }
                    this.mEditCadObject = null;
                }
            }
        }

        public string getEditObjectState()
        {
            if (this.mEditCadObject == null)
            {
                return "";
            }
            return this.mEditCadObject.getElementTitle();
        }

        /// <summary>
        /// An index outside the layer list is ignored, and the active layer stays as it was.
        /// </summary>
        public void setActivityLayer(int index)
        {
            if ((index >= 0) && (index < base.mLayerManage.Count))
            {
                this.mActivityDxfLayer = base.mLayerManage[index];
            }
        }

        /// <summary>
        /// With no active layer, the first layer is taken. With no layers at all, a black layer
        /// named Default is created through addLayer and made active, whatever addLayer returns.
        /// </summary>
        public DxfLayer getActivityLayer()
        {
            if (this.mActivityDxfLayer == null)
            {
                if (base.mLayerManage.Count > 0)
                {
                    this.mActivityDxfLayer = base.mLayerManage[0];
                }
                if (this.mActivityDxfLayer == null)
                {
                    this.mActivityDxfLayer = new DxfLayer();
                    this.mActivityDxfLayer.setLayerName("Default");
                    this.mActivityDxfLayer.setLayerColor(Color.Black);
                    this.addLayer(this.mActivityDxfLayer);
                }
            }
            return this.mActivityDxfLayer;
        }

        /// <summary>
        /// Toggles single-layer display. A second call, or a call with no selection, turns it off.
        /// Otherwise it shows only the selected object's layer, provided that layer is still in the
        /// layer list.
        /// </summary>
        public void changeDrawLayerFlag()
        {
            if ((base.mOnlyDispalyLayer != null) || (this.mSelectedEntityObject == null))
            {
                base.mOnlyDispalyLayer = null;
            }
            else
            {
                base.mOnlyDispalyLayer = null;
                for (int i = 0; i < base.mLayerManage.Count; i++)
                {
                    if (base.mLayerManage[i] == this.mSelectedEntityObject.layerObject)
                    {
                        base.mOnlyDispalyLayer = this.mSelectedEntityObject.layerObject;
                        break;
                    }
                }
            }
        }

        public bool isOnlyDrawLayer()
        {
            return (base.mOnlyDispalyLayer != null);
        }

        /// <summary>
        /// Returns false and adds nothing when the project database is not open. Both tables are
        /// created if missing. A row is then inserted with NULL for ID, the escaped name, the
        /// colour as a signed ARGB integer, visibility and selectability as '1' or '0', and the
        /// line style. The value Insert returns becomes the layer id before the layer joins the
        /// base list.
        /// </summary>
        public override bool addLayer(DxfLayer dxfLayer)
        {
            ProjectDbFileManage instance = ProjectDbFileManage.getInstance();
            if (!instance.isOpen())
            {
                return false;
            }
            if (!instance.tabIsExist("CadLayerTable"))
            {
                instance.execDML(SqlCreateTable.CadLayerTable);
            }
            if (!ProjectDbFileManage.getInstance().tabIsExist("CadEntityTable"))
            {
                instance.execDML(SqlCreateTable.CadEntityTable);
            }
            string sValue = string.Format("NULL,'{0}',{1},'{2}','{3}',{4}", new object[] { QuoteSqlText(dxfLayer.getLayerName()), dxfLayer.getLayerColor().ToArgb(), dxfLayer.isVisible() ? "1" : "0", dxfLayer.isSelectable() ? "1" : "0", dxfLayer.getLineStyle() });
            int num = instance.Insert("CadLayerTable", "[ID],[LayerName],[LayerColor],[Visible],[Selectable],[LineStyle]", sValue);
            dxfLayer.setLayerId(num);
            return base.addLayer(dxfLayer);
        }

        /// <summary>
        /// Doubles each single quote so the name stays inside its SQL string literal, and treats
        /// null as empty: A'B becomes A''B.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
