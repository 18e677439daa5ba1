    /*
     * Wraps the native aggregate that holds a name, strName, and ten sub-parameter objects: ITRF,
     * ellipsoid, projection, seven-parameter, four-parameter, vertical balancing, height fitting,
     * correction, geoid and grid. Each sub-parameter getter returns a fresh non-owning wrapper
     * around the pointer the native side returns. Each setter passes only the native handle of the
     * given wrapper. Unlike the leaf classes, this type has no GetString or Decode, only
     * Initialize. An owning instance from the public constructor deletes its native object once,
     * on Dispose or finalization.
     */
    using System;
    using System.Runtime.InteropServices;

    public class CoordinateSystem_Parameter : IDisposable
    {
        /// <summary>
        /// Zeroed on Dispose. Wrappers obtained from the getters do not hold this field or this
        /// object.
        /// </summary>
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal CoordinateSystem_Parameter(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(CoordinateSystem_Parameter obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        ~CoordinateSystem_Parameter()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // Clearing swigCMemOwn before the delete and zeroing the handle afterwards makes
                // repeated Dispose calls harmless.
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        CoordConvertLibPINVOKE.delete_CoordinateSystem_Parameter(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public string strName
        {
            set
            {
                // The native side may store an exception while receiving the string. It is
                // rethrown right after the call.
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_strName_set(this.swigCPtr, value);
                if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
                {
                    throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
                }
            }
            get
            {
                string str = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_strName_get(this.swigCPtr);
                if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
                {
                    throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
                }
                return str;
            }
        }

        public CoordinateSystem_ITRFParameter ITRFPar
        {
            set
            {
                // Only value's native handle is passed on; this class keeps no reference to the
                // managed wrapper. A null value reaches the native setter as a zero handle through
                // getCPtr.
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_ITRFPar_set(this.swigCPtr, CoordinateSystem_ITRFParameter.getCPtr(value));
            }
            get
            {
                // Every read builds a new wrapper, so two reads return two distinct objects over
                // the same pointer. A zero pointer yields null rather than a wrapper.
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_ITRFPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                // The child is created with false, so disposing it never deletes native memory.
                // Its HandleRef refers only to itself, so holding the child alone does not keep
                // this Parameter reachable or stop its finalizer from deleting the owned native
                // object.
                return new CoordinateSystem_ITRFParameter(cPtr, false);
            }
        }

        public CoordinateSystem_EllipsoidParameter EllipsoidPar
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_EllipsoidPar_set(this.swigCPtr, CoordinateSystem_EllipsoidParameter.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_EllipsoidPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                return new CoordinateSystem_EllipsoidParameter(cPtr, false);
            }
        }

        public CoordinateSystem_ProjectParameter ProjectPar
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_ProjectPar_set(this.swigCPtr, CoordinateSystem_ProjectParameter.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_ProjectPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                return new CoordinateSystem_ProjectParameter(cPtr, false);
            }
        }

        public CoordinateSystem_SevenParameter SevenPar
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_SevenPar_set(this.swigCPtr, CoordinateSystem_SevenParameter.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_SevenPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                return new CoordinateSystem_SevenParameter(cPtr, false);
            }
        }

        public CoordinateSystem_FourParameter FourPar
        {
            set
            {
                // Same pattern as the other sub-parameters: the handle of the given
                // CoordinateSystem_FourParameter is passed to the native setter, and a null value
                // becomes a zero handle.
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_FourPar_set(this.swigCPtr, CoordinateSystem_FourParameter.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_FourPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                return new CoordinateSystem_FourParameter(cPtr, false);
            }
        }

        public CoordinateSystem_VerticalBalancingParameter VerPar
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_VerPar_set(this.swigCPtr, CoordinateSystem_VerticalBalancingParameter.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_VerPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                return new CoordinateSystem_VerticalBalancingParameter(cPtr, false);
            }
        }

        public CoordinateSystem_HeightFittingParameter HeightFittingPar
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_HeightFittingPar_set(this.swigCPtr, CoordinateSystem_HeightFittingParameter.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_HeightFittingPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                // Disposing the returned CoordinateSystem_HeightFittingParameter only zeroes its
                // own handle, because it does not own the native object.
                return new CoordinateSystem_HeightFittingParameter(cPtr, false);
            }
        }

        public CoordinateSystem_CorrectParameter CorrectPar
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_CorrectPar_set(this.swigCPtr, CoordinateSystem_CorrectParameter.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_CorrectPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                return new CoordinateSystem_CorrectParameter(cPtr, false);
            }
        }

        public CoordinateSystem_GeoidPar GeoidPar
        {
            set
            {
                // Passes the handle of a CoordinateSystem_GeoidPar, which may itself be an owning
                // wrapper. This class does not take over that wrapper's ownership flag.
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_GeoidPar_set(this.swigCPtr, CoordinateSystem_GeoidPar.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_GeoidPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                return new CoordinateSystem_GeoidPar(cPtr, false);
            }
        }

        public CoordinateSystem_GridPar GridPar
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_Parameter_GridPar_set(this.swigCPtr, CoordinateSystem_GridPar.getCPtr(value));
            }
            get
            {
                IntPtr cPtr = CoordConvertLibPINVOKE.CoordinateSystem_Parameter_GridPar_get(this.swigCPtr);
                if (cPtr == IntPtr.Zero)
                {
                    return null;
                }
                // Like the other getters, this returns a borrowing CoordinateSystem_GridPar. Its
                // setters write straight into the native object behind the returned pointer.
                return new CoordinateSystem_GridPar(cPtr, false);
            }
        }

        /// <summary>
        /// Allocates the native aggregate and owns it (true), so Dispose or the finalizer deletes
        /// it exactly once.
        /// </summary>
        public CoordinateSystem_Parameter()
            : this(CoordConvertLibPINVOKE.new_CoordinateSystem_Parameter(), true)
        {
        }

        public void Initialize()
        {
            // Forwards to the native Initialize for the aggregate. This class defines no
            // managed-side reset of the sub-parameter wrappers already handed out.
            CoordConvertLibPINVOKE.CoordinateSystem_Parameter_Initialize(this.swigCPtr);
        }
    }
