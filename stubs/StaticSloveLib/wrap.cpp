// Stands in for the SWIG-generated C wrapper of the absent native library StaticSloveLib: the
// CSharp_* entry points that StaticSloveLibPINVOKE calls (those the program reaches), the
// std::vector wrappers and the ProgressListener / CoordConvertListener directors.
#include "StaticSloveLib.h"
#include "swig_runtime.h"

SWIG_CSHARP_RUNTIME(StaticSloveLib)

typedef std::vector<std::string> VectorString;
typedef std::vector<StaticResult> VectorStaticResult;
typedef std::vector<Static_AdjustPoint> VectorStaticAdjustPoint;
typedef std::vector<Static_Adjust3DLine> VectorStaticAdjust3DLine;
typedef std::vector<Static_Adjust2DLine> VectorStaticAdjust2DLine;
typedef VecEphGPS VectorStatic_Ephemeris_GPS;
typedef VecEphGlo VectorStatic_Ephemeris_Glonass;
typedef VecEphSp3 VectorStatic_Ephemeris_Sp3;

// ---- structs ----------------------------------------------------------------------------------
SWIG_FIELD(AntennaParameter, nMeasureMode, int)
SWIG_FIELD(AntennaParameter, dMeasureHeight, double)
SWIG_FIELD_STR(DeviceInfoAntenna, strAntennaType)
SWIG_FIELD(DeviceInfoAntenna, dR, double)
SWIG_FIELD(DeviceInfoAntenna, dH, double)
SWIG_FIELD(DeviceInfoAntenna, dHl1, double)
SWIG_FIELD(DeviceInfoAntenna, dHl2, double)

SWIG_NEW_DELETE(RinexStaticHeadInfo)
SWIG_FIELD_STR(RinexStaticHeadInfo, strPointName)
SWIG_FIELD_STR(RinexStaticHeadInfo, strStartDateTime)
SWIG_FIELD_STR(RinexStaticHeadInfo, strEndDateTime)
SWIG_FIELD_STR(RinexStaticHeadInfo, strRecVersion)
SWIG_FIELD(RinexStaticHeadInfo, nLeapSeconds, int)
SWIG_FIELD(RinexStaticHeadInfo, nRecState, int)
SWIG_FIELD_OBJ(RinexStaticHeadInfo, antennaParam, AntennaParameter)
SWIG_FIELD_OBJ(RinexStaticHeadInfo, antennaInfo, DeviceInfoAntenna)
SWIG_FIELD(RinexStaticHeadInfo, dX, double)
SWIG_FIELD(RinexStaticHeadInfo, dY, double)
SWIG_FIELD(RinexStaticHeadInfo, dZ, double)

SWIG_NEW_DELETE(SPPCoordInfo)
SWIG_FIELD(SPPCoordInfo, dCoordX, double)
SWIG_FIELD(SPPCoordInfo, dCoordY, double)
SWIG_FIELD(SPPCoordInfo, dCoordZ, double)
SWIG_FIELD_BOOL(SPPCoordInfo, bIsStatic)
SWIG_FIELD_STR(SPPCoordInfo, strStartTime)
SWIG_FIELD_STR(SPPCoordInfo, strEndTime)

SWIG_NEW_DELETE(StaticResult)
SWIG_FIELD_STR(StaticResult, strBasePointName)
SWIG_FIELD_STR(StaticResult, strRovePointName)
SWIG_FIELD_STR(StaticResult, strTime)
SWIG_FIELD_STR(StaticResult, endTime)
SWIG_FIELD(StaticResult, state, int)
SWIG_FIELD(StaticResult, nError, int)
#define SR_D(f) SWIG_FIELD(StaticResult, f, double)
SR_D(Ratio) SR_D(Rms) SR_D(DX) SR_D(DY) SR_D(DZ) SR_D(RX) SR_D(RY) SR_D(RZ)
SR_D(Q11) SR_D(Q22) SR_D(Q33) SR_D(Q12) SR_D(Q13) SR_D(Q23)

SWIG_FIELD_BOOL(Static_SatelliteSystem, bIsUseGPS)
SWIG_FIELD_BOOL(Static_SatelliteSystem, bIsUseGlonass)
SWIG_FIELD_BOOL(Static_SatelliteSystem, bIsUseBDS)
SWIG_FIELD_BOOL(Static_SatelliteSystem, bIsUseGalileo)

SWIG_NEW_DELETE(Static_ProcessOption)
#define PO_I(f) SWIG_FIELD(Static_ProcessOption, f, int)
#define PO_D(f) SWIG_FIELD(Static_ProcessOption, f, double)
PO_I(SolveMode) PO_D(EleCutOff) PO_I(interval) PO_I(LeastEpoches) PO_D(LimitedRatio)
PO_D(LimitedRms) PO_I(EphType) PO_I(TropModel) PO_I(IonModel) PO_D(LcModeDistance)
PO_I(RefGPSSat) PO_I(RefGLOSat) PO_I(RefCMPSat) PO_I(RefGALSat) PO_D(PeriodTime)
PO_D(dWeather_AirPressure) PO_D(dWeather_Temperature) PO_D(dWeather_RelativeHumidity)
SWIG_FIELD_OBJ(Static_ProcessOption, SatelliteSystem, Static_SatelliteSystem)

SWIG_NEW_DELETE(Static_NetAdjustConfig)
SWIG_FIELD(Static_NetAdjustConfig, NumOfIteration, int)
SWIG_FIELD(Static_NetAdjustConfig, FreeAjustType, int)
SWIG_FIELD(Static_NetAdjustConfig, HeightFitMod, int)
SWIG_FIELD(Static_NetAdjustConfig, SignificaceLevel, double)
SWIG_FIELD(Static_NetAdjustConfig, BSStdLoef, double)

SWIG_NEW(new_Static_ControlPoint__SWIG_0, Static_ControlPoint)
SWIG_DELETE(Static_ControlPoint)
SWIGEXPORT void* CSharp_new_Static_ControlPoint__SWIG_1(const char* name, double x, double y, double z) {
  Static_ControlPoint* c = new Static_ControlPoint();
  c->PointName = name ? name : "";
  c->dWGS84SpaPos_X = x, c->dWGS84SpaPos_Y = y, c->dWGS84SpaPos_Z = z;
  return c;
}
SWIG_FIELD_STR(Static_ControlPoint, PointName)
SWIG_FIELD_BOOL(Static_ControlPoint, bWGS84Controled)
SWIG_FIELD_BOOL(Static_ControlPoint, bLocalControled_Plane)
SWIG_FIELD_BOOL(Static_ControlPoint, bLocalControled_Height)
#define CP_D(f) SWIG_FIELD(Static_ControlPoint, f, double)
CP_D(dWGS84SpaPos_X) CP_D(dWGS84SpaPos_Y) CP_D(dWGS84SpaPos_Z)
CP_D(dLocalPos_N) CP_D(dLocalPos_E) CP_D(dLocalPos_h)

SWIG_DELETE(Static_AdjustPoint)
SWIGEXPORT void* CSharp_new_Static_AdjustPoint__SWIG_1(const char* name, double x, double y, double z) {
  Static_AdjustPoint* p = new Static_AdjustPoint();
  p->PName = p->RelatedCP.PointName = name ? name : "";
  p->dWGS84Pos_X = x, p->dWGS84Pos_Y = y, p->dWGS84Pos_Z = z;
  return p;
}
SWIG_FIELD_STR(Static_AdjustPoint, PName)
SWIG_FIELD_BOOL(Static_AdjustPoint, bConnected)
SWIG_FIELD_OBJ(Static_AdjustPoint, RelatedCP, Static_ControlPoint)
#define AP_D(f) SWIG_FIELD(Static_AdjustPoint, f, double)
AP_D(dWGS84PosAjusted_X) AP_D(dWGS84PosAjusted_Y) AP_D(dWGS84PosAjusted_Z)
AP_D(dLocalPosAjusted_N) AP_D(dLocalPosAjusted_E) AP_D(dLocalPosAjusted_h)

SWIG_FIELD_STR(Static_Adjust3DLine, stPoint)
SWIG_FIELD_STR(Static_Adjust3DLine, endPoint)
#define L3_D(f) SWIG_FIELD(Static_Adjust3DLine, f, double)
L3_D(DX) L3_D(DY) L3_D(DZ) L3_D(dVdX) L3_D(dVdY) L3_D(dVdZ) L3_D(QXYZ00) L3_D(QXYZ11) L3_D(QXYZ22)

SWIG_DELETE(Static_AdjustBaseResult)
SWIG_FIELD(Static_AdjustBaseResult, FCB, double)
SWIG_FIELD_BOOL(Static_AdjustBaseResult, IsX2checkEligible)
SWIG_FIELD_OBJ(Static_AdjustBaseResult, UsedPoints, VectorStaticAdjustPoint)
SWIG_FIELD_OBJ(Static_AdjustBaseResult, Used3dLines, VectorStaticAdjust3DLine)

SWIG_DELETE(Static_Adjust2DResult)
SWIG_FIELD_OBJ(Static_Adjust2DResult, UsedPoints, VectorStaticAdjustPoint)
SWIG_FIELD_OBJ(Static_Adjust2DResult, Ajust2DLines, VectorStaticAdjust2DLine)
SWIG_FIELD_OBJ(Static_Adjust2DResult, HPs, HFixPar)
SWIG_FIELD_STR(Static_Adjust2DLine, stPoint)
SWIG_FIELD_STR(Static_Adjust2DLine, endPoint)
#define L2_D(f) SWIG_FIELD(Static_Adjust2DLine, f, double)
L2_D(Dx) L2_D(Dy) L2_D(dVdN) L2_D(dVdE) L2_D(QNE00) L2_D(QNE11)
#define HP_D(f) SWIG_FIELD(HFixPar, f, double)
HP_D(A) HP_D(B) HP_D(C) HP_D(D) HP_D(E) HP_D(F) HP_D(X0) HP_D(Y0)

SWIG_FIELD(tagCoordBLH, dB, double)
SWIG_FIELD(tagCoordBLH, dL, double)
SWIG_FIELD(tagCoordBLH, dH, double)
SWIG_FIELD(tagCoordxyh, dx, double)
SWIG_FIELD(tagCoordxyh, dy, double)
SWIG_FIELD(tagCoordxyh, dh, double)

// ---- std::vector wrappers ---------------------------------------------------------------------
#define VEC_NEW_CLEAR(V)                      \
  SWIG_NEW(new_##V##__SWIG_0, V) SWIG_DELETE(V) \
  SWIGEXPORT void CSharp_##V##_Clear(void* p) { static_cast<V*>(p)->clear(); }
#define VEC_SIZE_GET(V)                                                                       \
  SWIGEXPORT unsigned int CSharp_##V##_size(void* p) { return (unsigned int)static_cast<V*>(p)->size(); } \
  SWIGEXPORT void* CSharp_##V##_getitem(void* p, int i) {                                     \
    V& v = *static_cast<V*>(p);                                                               \
    if (i < 0 || i >= (int)v.size()) {                                                        \
      SWIG_CSharpSetPendingExceptionArgument(SWIG_CSharpArgumentOutOfRangeException, "index", "index"); \
      return nullptr;                                                                         \
    }                                                                                         \
    return &v[i];                                                                             \
  }
#define VEC_ADD(V, T)                                         \
  SWIGEXPORT void CSharp_##V##_Add(void* p, void* x) {        \
    SWIG_NULL_CHECK(x, T)                                     \
    static_cast<V*>(p)->push_back(*static_cast<T*>(x));       \
  }

VEC_NEW_CLEAR(VectorString)
SWIGEXPORT unsigned int CSharp_VectorString_size(void* p) { return (unsigned int)static_cast<VectorString*>(p)->size(); }
SWIGEXPORT void CSharp_VectorString_Add(void* p, const char* s) {
  SWIG_NULL_CHECK(s, std::string)
  static_cast<VectorString*>(p)->push_back(s);
}
SWIGEXPORT unsigned int CSharp_VectorString_Contains(void* p, const char* s) {
  SWIG_NULL_CHECK(s, std::string, 0)
  for (const std::string& e : *static_cast<VectorString*>(p)) if (e == s) return 1;
  return 0;
}
VEC_NEW_CLEAR(VectorStaticResult)
VEC_ADD(VectorStaticResult, StaticResult)
VEC_NEW_CLEAR(VectorStaticAdjustPoint)
VEC_ADD(VectorStaticAdjustPoint, Static_AdjustPoint)
VEC_SIZE_GET(VectorStaticAdjustPoint)
VEC_SIZE_GET(VectorStaticAdjust3DLine)
VEC_SIZE_GET(VectorStaticAdjust2DLine)
VEC_NEW_CLEAR(VectorStatic_Ephemeris_GPS)
VEC_NEW_CLEAR(VectorStatic_Ephemeris_Glonass)
VEC_NEW_CLEAR(VectorStatic_Ephemeris_Sp3)

// ---- directors: C# overrides arrive as callbacks through director_connect ---------------------
class SwigDirector_ProgressListener : public ProgressListener {
 public:
  unsigned int (*cbAbort)() = nullptr;
  void (*cbProgress)(int) = nullptr;
  bool isAbort() override { return cbAbort ? cbAbort() != 0 : ProgressListener::isAbort(); }
  void onProgressChanged(int pos) override {
    if (cbProgress) cbProgress(pos); else ProgressListener::onProgressChanged(pos);
  }
};
SWIG_NEW(new_ProgressListener, SwigDirector_ProgressListener)
SWIG_DELETE(ProgressListener)
SWIGEXPORT void CSharp_ProgressListener_director_connect(void* p, unsigned int (*cb0)(), void (*cb1)(int)) {
  if (auto* d = dynamic_cast<SwigDirector_ProgressListener*>(static_cast<ProgressListener*>(p)))
    d->cbAbort = cb0, d->cbProgress = cb1;
}

class SwigDirector_CoordConvertListener : public CoordConvertListener {
 public:
  void (*cb0)(void*, void*) = nullptr;
  void (*cb1)(void*, void*) = nullptr;
  void BLHtoxyh(tagCoordBLH* b, tagCoordxyh* x) override {
    if (cb0) cb0(b, x); else CoordConvertListener::BLHtoxyh(b, x);
  }
  void xyhtoBLH(tagCoordxyh* x, tagCoordBLH* b) override {
    if (cb1) cb1(x, b); else CoordConvertListener::xyhtoBLH(x, b);
  }
};
SWIG_NEW(new_CoordConvertListener, SwigDirector_CoordConvertListener)
SWIG_DELETE(CoordConvertListener)
SWIGEXPORT void CSharp_CoordConvertListener_director_connect(void* p, void (*cb0)(void*, void*),
                                                             void (*cb1)(void*, void*)) {
  if (auto* d = dynamic_cast<SwigDirector_CoordConvertListener*>(static_cast<CoordConvertListener*>(p)))
    d->cb0 = cb0, d->cb1 = cb1;
}

// ---- CStaticSlove -----------------------------------------------------------------------------
SWIG_NEW_DELETE(CStaticSlove)
#define SELF static_cast<CStaticSlove*>(self)
SWIGEXPORT void CSharp_CStaticSlove_regProgressListener(void* self, void* l) {
  SELF->listener = static_cast<ProgressListener*>(l);
}
SWIGEXPORT int CSharp_CStaticSlove_GetFileHeadInfo(void* self, const char* file, void* info) {
  SWIG_NULL_CHECK(info, RinexStaticHeadInfo, 0)
  return SELF->GetFileHeadInfo(file, *static_cast<RinexStaticHeadInfo*>(info));
}
SWIGEXPORT int CSharp_CStaticSlove_GetLeapSeconds(void* self, int y, int m, int d, int h, int mi, double s) {
  return SELF->GetLeapSeconds(y, m, d, h, mi, s);
}
SWIGEXPORT void CSharp_CStaticSlove_GetBroadEphVectors(void* self, void* files, void* gps, void* bds,
                                                       void* gal, void* glo) {
  SWIG_NULL_CHECK(files, std::vector<std::string>)
  SELF->GetBroadEphVectors(*static_cast<VectorString*>(files), static_cast<VecEphGPS*>(gps),
                           static_cast<VecEphGPS*>(bds), static_cast<VecEphGPS*>(gal),
                           static_cast<VecEphGlo*>(glo));
}
SWIGEXPORT void CSharp_CStaticSlove_GetSp3EphVectors(void* self, void* files, void* sp3) {
  SWIG_NULL_CHECK(files, std::vector<std::string>)
  SELF->GetSp3EphVectors(*static_cast<VectorString*>(files), static_cast<VecEphSp3*>(sp3));
}
SWIGEXPORT int CSharp_CStaticSlove_GetSPPCoord(void* self, const char* file, void* gps, void* bds,
                                               void* gal, void* glo, void* info) {
  SWIG_NULL_CHECK(info, SPPCoordInfo, 0)
  return SELF->GetSPPCoord(file, static_cast<VecEphGPS*>(gps), static_cast<VecEphGPS*>(bds),
                           static_cast<VecEphGPS*>(gal), static_cast<VecEphGlo*>(glo),
                           *static_cast<SPPCoordInfo*>(info));
}
SWIGEXPORT int CSharp_CStaticSlove_GetStaticResult(void* self, const char* base, const char* rove,
                                                   void* gps, void* bds, void* gal, void* glo,
                                                   void* sp3, double pb1, double pr1, double pb2,
                                                   double pr2, double hb, double hr, void* opt,
                                                   void* res) {
  SWIG_NULL_CHECK(opt, Static_ProcessOption, 0)
  SWIG_NULL_CHECK(res, StaticResult, 0)
  return SELF->GetStaticResult(base, rove, static_cast<VecEphGPS*>(gps), static_cast<VecEphGPS*>(bds),
                               static_cast<VecEphGPS*>(gal), static_cast<VecEphGlo*>(glo),
                               static_cast<VecEphSp3*>(sp3), pb1, pr1, pb2, pr2, hb, hr,
                               *static_cast<Static_ProcessOption*>(opt),
                               *static_cast<StaticResult*>(res));
}

// ---- CAdjustCalculate -------------------------------------------------------------------------
SWIG_NEW_DELETE(CAdjustCalculate)
#define ADJ static_cast<CAdjustCalculate*>(self)
SWIGEXPORT void CSharp_CAdjustCalculate_regCoordConvertListener(void* self, void* l) {
  ADJ->conv = static_cast<CoordConvertListener*>(l);
}
SWIGEXPORT unsigned int CSharp_CAdjustCalculate_GetData(void* self, void* lines, void* pts, void* cfg) {
  SWIG_NULL_CHECK(lines, std::vector<StaticResult>, 0)
  SWIG_NULL_CHECK(pts, std::vector<Static_AdjustPoint>, 0)
  SWIG_NULL_CHECK(cfg, Static_NetAdjustConfig, 0)
  return ADJ->GetData(*static_cast<VectorStaticResult*>(lines), *static_cast<VectorStaticAdjustPoint*>(pts),
                      *static_cast<Static_NetAdjustConfig*>(cfg));
}
SWIGEXPORT unsigned int CSharp_CAdjustCalculate_WGS84NetAdjust(void* self, unsigned int isFree) {
  return ADJ->WGS84NetAdjust(isFree != 0);
}
SWIGEXPORT unsigned int CSharp_CAdjustCalculate_Local2DNetAdjust(void* self) { return ADJ->Local2DNetAdjust(); }
SWIGEXPORT void* CSharp_CAdjustCalculate_getFreeResult(void* self) { return new Static_AdjustBaseResult(ADJ->freeRes); }
SWIGEXPORT void* CSharp_CAdjustCalculate_getWGS84ConstResult(void* self) { return new Static_AdjustBaseResult(ADJ->constRes); }
SWIGEXPORT void* CSharp_CAdjustCalculate_get2DResult(void* self) { return new Static_Adjust2DResult(ADJ->res2D); }
