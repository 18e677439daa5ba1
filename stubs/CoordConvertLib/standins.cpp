// Plain stand-ins for the parts of the absent CoordConvertLib that no job feeds:
//   - CRtcm31Convert: no RTCM 1021-1027/4068 message is ever decoded here, so its parameters stay
//     at the defaults; its conversions run through the normal engine with them and report false
//     (no broadcast parameters).
//   - CCoordinateSystem encryption and licence queries: files are never encrypted (IsEncrypt
//     false), no limit date (0) and no device limit (""); passwords are kept but unused.
//   - Geoid and grid model files (formats not in the tree): zero undulation and zero shift.
//   - ITRF parameters are stored and saved but not applied.
#include "ccl.h"
#include "swig_runtime.h"

double GeoidUndulation(const CoordinateSystem_GeoidPar&, double, double) { return 0.0; }
void GridShift(const CoordinateSystem_GridPar&, double&, double&, bool) {}

bool CRtcm31Convert::BLHToxyh(const BLHCoord& blh, xyhCoord& xyh) const {
  CCoordinateConvert cv;
  cv.SetCoordinateSystem(par);
  cv.BLHToxyh(blh, xyh);
  return false;
}

bool CRtcm31Convert::xyhToBLH(const xyhCoord& xyh, BLHCoord& blh) const {
  CCoordinateConvert cv;
  cv.SetCoordinateSystem(par);
  cv.xyhToBLH(xyh, blh);
  return false;
}

#define RTCM(p) static_cast<CRtcm31Convert*>(p)
SWIG_NEW_DELETE(CRtcm31Convert)
SWIGEXPORT unsigned int CSharp_CRtcm31Convert_BLHToxyh(void* p, void* blh, void* xyh) {
  SWIG_NULL_CHECK(blh, BLHCoord, 0) SWIG_NULL_CHECK(xyh, xyhCoord, 0)
  return RTCM(p)->BLHToxyh(*static_cast<BLHCoord*>(blh), *static_cast<xyhCoord*>(xyh));
}
SWIGEXPORT unsigned int CSharp_CRtcm31Convert_xyhToBLH(void* p, void* xyh, void* blh) {
  SWIG_NULL_CHECK(xyh, xyhCoord, 0) SWIG_NULL_CHECK(blh, BLHCoord, 0)
  return RTCM(p)->xyhToBLH(*static_cast<xyhCoord*>(xyh), *static_cast<BLHCoord*>(blh));
}
// getters hand C# a new copy that it owns
#define RTCM_GET(name, T, member) \
  SWIGEXPORT void* CSharp_CRtcm31Convert_##name(void* p) { return new T(RTCM(p)->par.member); }
RTCM_GET(getSouceEllipsoid, CoordinateSystem_EllipsoidParameter, EllipsoidPar)
RTCM_GET(getDestinationEllipsoid, CoordinateSystem_EllipsoidParameter, EllipsoidPar)
RTCM_GET(getProjectionPar, CoordinateSystem_ProjectParameter, ProjectPar)
RTCM_GET(getSevenPar, CoordinateSystem_SevenParameter, SevenPar)
RTCM_GET(getFourPar, CoordinateSystem_FourParameter, FourPar)
RTCM_GET(getVerticalBalancingPar, CoordinateSystem_VerticalBalancingParameter, VerPar)
RTCM_GET(getHeightFittingPar, CoordinateSystem_HeightFittingParameter, HeightFittingPar)
RTCM_GET(getCorrectPar, CoordinateSystem_CorrectParameter, CorrectPar)
RTCM_GET(getGeoidPar, CoordinateSystem_GeoidPar, GeoidPar)

#define CSYS(p) static_cast<CCoordinateSystem*>(p)
SWIGEXPORT void CSharp_CCoordinateSystem_SetPassword(void* p, const char* s) { CSYS(p)->password = s ? s : ""; }
SWIGEXPORT void CSharp_CCoordinateSystem_SetPassword_Advance(void* p, const char* s) {
  CSYS(p)->passwordAdvance = s ? s : "";
}
SWIGEXPORT unsigned int CSharp_CCoordinateSystem_IsEncrypt(void*) { return 0; }
SWIGEXPORT int CSharp_CCoordinateSystem_GetLimitYear(void*) { return 0; }
SWIGEXPORT int CSharp_CCoordinateSystem_GetLimitMonth(void*) { return 0; }
SWIGEXPORT int CSharp_CCoordinateSystem_GetLimitDay(void*) { return 0; }
SWIGEXPORT char* CSharp_CCoordinateSystem_getLimitDevice(void*) { return SWIG_csharp_string(""); }
