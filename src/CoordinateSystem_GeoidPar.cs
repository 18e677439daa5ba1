    /*
     * Wraps a native geoid settings object so managed code can read and write bUse, nGeoidMode,
     * szGeoidFile and the three offset doubles. The object lives in native memory reached through
     * swigCPtr. Every property and method forwards that handle to a CoordConvertLibPINVOKE entry
     * point and keeps no managed copy, so each read returns the current native value. A wrapper
     * built by the public constructor owns its native object and frees it on Dispose or
     * finalization. A wrapper handed out by CoordinateSystem_Parameter.GeoidPar only borrows its
     * object.
     */
    using System;
    using System.Runtime.InteropServices;

    public class CoordinateSystem_GeoidPar : IDisposable
    {
        /// <summary>
        /// Pairs this wrapper with the native pointer. The wrapper stays reachable for the length
        /// of each native call, so its finalizer cannot free the object mid-call. It is reset to a
        /// zero handle once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True only when this wrapper must delete the native object. For borrowed pointers it is
        /// false, and Dispose just drops the handle.
        /// </summary>
        protected bool swigCMemOwn;

        internal CoordinateSystem_GeoidPar(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(CoordinateSystem_GeoidPar obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        ~CoordinateSystem_GeoidPar()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            // The lock serializes an explicit Dispose with the finalizer thread. The owning flag
            // is cleared before the delete and the handle is zeroed after it, so a repeated call
            // sees a zero handle and never deletes twice.
            lock (this)
            {
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        CoordConvertLibPINVOKE.delete_CoordinateSystem_GeoidPar(this.swigCPtr);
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
                CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_bUse_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_bUse_get(this.swigCPtr);
            }
        }

        public int nGeoidMode
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_nGeoidMode_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_nGeoidMode_get(this.swigCPtr);
            }
        }

        public string szGeoidFile
        {
            set
            {
                // String members check whether the native call stored an exception and rethrow it
                // here, so a failure while passing the string surfaces in managed code after the
                // call returns.
                CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_szGeoidFile_set(this.swigCPtr, value);
                if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
                {
                    throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
                }
            }
            get
            {
                string str = CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_szGeoidFile_get(this.swigCPtr);
                if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
                {
                    throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
                }
                return str;
            }
        }

        public double dLatitudeOffset
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_dLatitudeOffset_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_dLatitudeOffset_get(this.swigCPtr);
            }
        }

        public double dLongitudeOffset
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_dLongitudeOffset_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_dLongitudeOffset_get(this.swigCPtr);
            }
        }

        public double dHeightOffset
        {
            set
            {
                CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_dHeightOffset_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_dHeightOffset_get(this.swigCPtr);
            }
        }

        /// <summary>
        /// Allocates a fresh native object and passes true, so this wrapper is responsible for
        /// deleting it.
        /// </summary>
        public CoordinateSystem_GeoidPar()
            : this(CoordConvertLibPINVOKE.new_CoordinateSystem_GeoidPar(), true)
        {
        }

        public void Initialize()
        {
            CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_Initialize(this.swigCPtr);
        }

        public string GetString()
        {
            return CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_GetString(this.swigCPtr);
        }
        public bool Decode(string strData)
        {
            // If the native parse stored an exception, that exception is thrown and the bool is
            // discarded. Otherwise the native success flag is returned unchanged.
            bool flag = CoordConvertLibPINVOKE.CoordinateSystem_GeoidPar_Decode(this.swigCPtr, strData);
            if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
            {
                throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
            }
            return flag;
        }
    }
