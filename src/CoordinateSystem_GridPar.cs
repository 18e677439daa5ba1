    /*
     * Wraps a native grid settings object holding only bUse and szGridFile. Its lifetime rules
     * match the other wrappers: an owning instance from the public constructor deletes the native
     * object once, while a borrowed instance from CoordinateSystem_Parameter.GridPar only clears
     * its handle. GetString and Decode convert the whole set to and from text on the native side.
     */
    using System;
    using System.Runtime.InteropServices;

    public class CoordinateSystem_GridPar : IDisposable
    {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal CoordinateSystem_GridPar(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            // The HandleRef names this wrapper, which keeps it alive during native calls that use
            // the pointer.
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(CoordinateSystem_GridPar obj)
        {
            return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
        }

        ~CoordinateSystem_GridPar()
        {
            this.Dispose();
        }

        public virtual void Dispose()
        {
            lock (this)
            {
                // A zero handle means the wrapper is already disposed, so the native delete runs
                // at most once. GC.SuppressFinalize still runs on every call.
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        CoordConvertLibPINVOKE.delete_CoordinateSystem_GridPar(this.swigCPtr);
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
                CoordConvertLibPINVOKE.CoordinateSystem_GridPar_bUse_set(this.swigCPtr, value);
            }
            get
            {
                return CoordConvertLibPINVOKE.CoordinateSystem_GridPar_bUse_get(this.swigCPtr);
            }
        }

        public string szGridFile
        {
            set
            {
                // A native error during the string transfer is stored rather than thrown. The
                // check rethrows it before the setter returns.
                CoordConvertLibPINVOKE.CoordinateSystem_GridPar_szGridFile_set(this.swigCPtr, value);
                if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
                {
                    throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
                }
            }
            get
            {
                string str = CoordConvertLibPINVOKE.CoordinateSystem_GridPar_szGridFile_get(this.swigCPtr);
                if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
                {
                    throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
                }
                return str;
            }
        }

        /// <summary>
        /// Passing true makes this instance the owner, so its Dispose or finalizer deletes the
        /// native object.
        /// </summary>
        public CoordinateSystem_GridPar()
            : this(CoordConvertLibPINVOKE.new_CoordinateSystem_GridPar(), true)
        {
        }

        public void Initialize()
        {
            CoordConvertLibPINVOKE.CoordinateSystem_GridPar_Initialize(this.swigCPtr);
        }

        public string GetString()
        {
            return CoordConvertLibPINVOKE.CoordinateSystem_GridPar_GetString(this.swigCPtr);
        }
        public bool Decode(string strData)
        {
            // A stored native exception takes precedence over the returned flag.
            bool flag = CoordConvertLibPINVOKE.CoordinateSystem_GridPar_Decode(this.swigCPtr, strData);
            if (CoordConvertLibPINVOKE.SWIGPendingException.Pending)
            {
                throw CoordConvertLibPINVOKE.SWIGPendingException.Retrieve();
            }
            return flag;
        }
    }
