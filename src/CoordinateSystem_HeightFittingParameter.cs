    /*
     * Wraps a native height fitting parameter set: a bUse flag, doubles a0 through a5, and x0 and
     * y0. Each property get or set calls straight into CoordConvertLibPINVOKE with swigCPtr, with
     * no validation or caching in managed code. An owning wrapper from the public constructor
     * deletes the native object when disposed or finalized. A non-owning wrapper from
     * CoordinateSystem_Parameter.HeightFittingPar only forgets its pointer. Initialize, GetString
     * and Decode act on the whole native object.
     */
    using System;
    using System.Runtime.InteropServices;

    public class CoordinateSystem_HeightFittingParameter : IDisposable
    {
        private HandleRef swigCPtr;
        /// <summary>
        /// Set once by the constructor and cleared by Dispose just before the native delete, so
        /// ownership can be released only once.
        /// </summary>
        protected bool swigCMemOwn;

        internal CoordinateSystem_HeightFittingParameter(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(CoordinateSystem_HeightFittingParameter obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        /// <summary>
        /// Runs only for wrappers that were never disposed. It reuses Dispose, so a borrowed
        /// wrapper never deletes native memory here either.
        /// </summary>
        ~CoordinateSystem_HeightFittingParameter()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // A second Dispose, or the finalizer after an explicit Dispose, finds the zero
                // handle set below and does nothing but suppress finalization.
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        CoordConvertLibPINVOKE.delete_CoordinateSystem_HeightFittingParameter(this.swigCPtr);
                    }
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public bool bUse
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_bUse_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_bUse_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// a0 through a5, x0 and y0 each map to one native getter and setter pair. Two wrappers
        /// over the same native pointer therefore see each other's writes at once.
        /// </summary>
        public double a0
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a0_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a0_get(this.swigCPtr);
            }
        }

        public double a1
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a1_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a1_get(this.swigCPtr);
            }
        }

        public double a2
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a2_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a2_get(this.swigCPtr);
            }
        }

        public double a3
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a3_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a3_get(this.swigCPtr);
            }
        }

        public double a4
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a4_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a4_get(this.swigCPtr);
            }
        }

        public double a5
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a5_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_a5_get(this.swigCPtr);
            }
        }

        public double x0
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_x0_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_x0_get(this.swigCPtr);
            }
        }

        public double y0
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_y0_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_y0_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// Creates a new native object and owns it (true). The internal constructor with false is
        /// for pointers owned elsewhere.
        /// </summary>
        public CoordinateSystem_HeightFittingParameter()
            : this(CoordConvertLibPINVOKE.new_CoordinateSystem_HeightFittingParameter(), true)
        {
        }

        public void Initialize()
        {
            // Forwards to the native Initialize for this object. No managed state changes.
            CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_Initialize(this.swigCPtr);
        }

        public string GetString()
        {
            return CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_GetString(this.swigCPtr);
        }
        public bool Decode(string strData)
        {
            // The native call may store an exception instead of throwing across the boundary. It
            // is rethrown here, and the bool result is then never returned.
            bool flag = CoordConvertLibPINVOKE.CoordinateSystem_HeightFittingParameter_Decode(this.swigCPtr, strData);
            if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
            {
                throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
            }
            return flag;
        }
    }
