    /*
     * Wraps a native projection parameter set: an int nType, a bSouth flag and ten doubles from
     * dCentralMeridian to dGridAngle. Each accessor reads or writes the native object through
     * swigCPtr, with no managed copy, range check or conversion. An owning instance from the
     * public constructor deletes its native object on Dispose or finalization. A borrowed instance
     * from CoordinateSystem_Parameter.ProjectPar only drops its handle. GetString returns the
     * native text form of the set, and Decode parses a string into it and reports success as a
     * bool.
     */
    using System;
    using System.Runtime.InteropServices;

    public class CoordinateSystem_ProjectParameter : IDisposable
    {
        /// <summary>
        /// Pairs the native pointer with this wrapper so the wrapper cannot be finalized while a
        /// native call is still using the pointer.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// False for wrappers made by CoordinateSystem_Parameter.ProjectPar, whose Dispose
        /// therefore never calls the native delete.
        /// </summary>
        protected bool swigCMemOwn;

        internal CoordinateSystem_ProjectParameter(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(CoordinateSystem_ProjectParameter obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        ~CoordinateSystem_ProjectParameter()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            // Guarded by the lock, the flag is cleared before the delete and the handle is zeroed
            // after it. A later Dispose or finalizer run finds a zero handle and skips the delete.
            lock (this)
            {
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        CoordConvertLibPINVOKE.delete_CoordinateSystem_ProjectParameter(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// nType is passed through as a raw int. This class does not enforce which values the
        /// native side accepts.
        /// </summary>
        public int nType
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_nType_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_nType_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// bSouth is a plain bool written straight to the native field.
        /// </summary>
        public bool bSouth
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_bSouth_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_bSouth_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// Each double from here to dGridAngle maps to one native getter and setter pair. Nothing
        /// here converts units or checks ranges, so any double, including NaN, reaches the native
        /// object as given.
        /// </summary>
        public double dCentralMeridian
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dCentralMeridian_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dCentralMeridian_get(this.swigCPtr);
            }
        }

        public double dTx
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dTx_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dTx_get(this.swigCPtr);
            }
        }

        public double dTy
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dTy_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dTy_get(this.swigCPtr);
            }
        }

        public double dTK
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dTK_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dTK_get(this.swigCPtr);
            }
        }

        public double dProjectionHeight
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dProjectionHeight_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dProjectionHeight_get(this.swigCPtr);
            }
        }

        public double dReferenceLatitude
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dReferenceLatitude_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dReferenceLatitude_get(this.swigCPtr);
            }
        }

        public double dParallel1
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dParallel1_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dParallel1_get(this.swigCPtr);
            }
        }

        public double dParallel2
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dParallel2_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dParallel2_get(this.swigCPtr);
            }
        }

        public double dAzimuth
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dAzimuth_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dAzimuth_get(this.swigCPtr);
            }
        }

        public double dGridAngle
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dGridAngle_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_dGridAngle_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// Allocates a fresh native object and passes true, making this wrapper its owner.
        /// </summary>
        public CoordinateSystem_ProjectParameter()
            : this(CoordConvertLibPINVOKE.new_CoordinateSystem_ProjectParameter(), true)
        {
        }

        public void Initialize()
        {
            // Acts on the native object only. No managed field is involved, since the wrapper
            // keeps none.
            CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_Initialize(this.swigCPtr);
        }

        public string GetString()
        {
            // Returns the native string directly, without the stored-exception check that Decode
            // performs.
            return CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_GetString(this.swigCPtr);
        }

        public bool Decode(string strData)
        {
            // The native parse may store an exception instead of throwing across the boundary. If
            // so, it is thrown here and the bool is discarded. Otherwise the native success flag
            // is returned unchanged.
            bool flag = CoordConvertLibPINVOKE.CoordinateSystem_ProjectParameter_Decode(this.swigCPtr, strData);
            if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
            {
                throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
            }
            return flag;
        }
    }
