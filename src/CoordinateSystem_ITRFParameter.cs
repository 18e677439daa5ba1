    /*
     * Exposes a native reference-frame parameter block to managed code through a handle and an
     * ownership flag. Every property getter and setter forwards straight to a
     * CoordConvertLibPINVOKE call on the held handle and nothing is cached, so reads return
     * whatever the native block currently holds. The public constructor allocates an owned block,
     * while CoordinateSystem_Parameter.ITRFPar builds non-owning wrappers through the internal
     * constructor. Dispose, called directly or from the finalizer, deletes the block only when
     * this wrapper owns it and then zeroes the handle. Decode fills the block from text and
     * GetString serializes it.
     */
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wraps the native reference-frame settings: type, source epoch and an optional velocity.
    /// </summary>
    public class CoordinateSystem_ITRFParameter : IDisposable
    {
        /// <summary>
        /// Because the HandleRef holds this wrapper, the wrapper stays reachable for the duration
        /// of each native call, so the finalizer cannot delete the block mid-call.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// When true, Dispose deletes the native block. The constructor sets it and Dispose clears
        /// it just before deletion.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// The pointer is taken as given. A zero pointer gives a wrapper whose Dispose deletes
        /// nothing.
        /// </summary>
        internal CoordinateSystem_ITRFParameter(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// The CoordinateSystem_Parameter.ITRFPar setter calls this, and a null wrapper becomes a
        /// zero handle there.
        /// </summary>
        internal static HandleRef getCPtr(CoordinateSystem_ITRFParameter obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        /// <summary>
        /// This is reached only when Dispose was never called, because Dispose suppresses
        /// finalization.
        /// </summary>
        ~CoordinateSystem_ITRFParameter()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            // The lock serializes an explicit Dispose with any other Dispose call on this
            // instance.
            lock (this)
            {
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        // Ownership is cleared before the delete, so a later Dispose or the
                        // finalizer cannot free the same block twice.
                        this.swigCMemOwn = false;
                        CoordConvertLibPINVOKE.delete_CoordinateSystem_ITRFParameter(this.swigCPtr);
                    }
                    // With the handle zeroed, any further Dispose skips the whole delete branch.
                    this.swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Finalization is suppressed even for non-owning or already disposed wrappers.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// bUse is a plain native flag, and nothing on this side ties it to the other fields.
        /// </summary>
        public bool bUse
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_bUse_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_bUse_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// nType is interpreted natively and passed through here without range checks.
        /// </summary>
        public int nType
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_nType_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_nType_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// The epoch is stored exactly as given. No conversion or validation happens here.
        /// </summary>
        public double dSrcEph
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_dSrcEph_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_dSrcEph_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// bInputVelocity and the three velocity components are separate native fields. Setting one
        /// never changes the others on this side.
        /// </summary>
        public bool bInputVelocity
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_bInputVelocity_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_bInputVelocity_get(this.swigCPtr);
            }
        }

        public double dVelocityX
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_dVelocityX_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_dVelocityX_get(this.swigCPtr);
            }
        }

        public double dVelocityY
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_dVelocityY_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_dVelocityY_get(this.swigCPtr);
            }
        }

        public double dVelocityZ
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_dVelocityZ_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_dVelocityZ_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// A new native block is allocated and owned here, so Dispose or the finalizer frees it.
        /// </summary>
        public CoordinateSystem_ITRFParameter()
            : this(CoordConvertLibPINVOKE.new_CoordinateSystem_ITRFParameter(), true)
        {
        }

        /// <summary>
        /// The values are reset in place. Other wrappers on the same block see the reset, because
        /// reads go to native memory.
        /// </summary>
        public void Initialize()
        {
            CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_Initialize(this.swigCPtr);
        }

        /// <summary>
        /// This returns the native text for the current values. Unlike Decode, it does not check
        /// for a pending exception.
        /// </summary>
        public string GetString()
        {
            return CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_GetString(this.swigCPtr);
        }
        public bool Decode(string strData)
        {
            // Returns the native decoder's flag. Pending string marshaling errors are thrown
            // instead of being folded into the result.
            bool flag = CoordConvertLibPINVOKE.CoordinateSystem_ITRFParameter_Decode(this.swigCPtr, strData);
            // The check comes after the call, so a marshaling error on strData surfaces as an
            // exception and the flag is discarded.
            if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
            {
                throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
            }
            return flag;
        }
    }
