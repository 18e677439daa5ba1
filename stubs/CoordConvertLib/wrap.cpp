// Stands in for the SWIG-generated C wrapper of the absent CoordConvertLib: the CSharp_* entry
// points that src/CoordConvertLibPINVOKE.cs declares and the program reaches (the licence and
// RTCM entry points are in standins.cpp).
#include "ccl.h"
#include <cmath>
#include "swig_runtime.h"

SWIG_CSHARP_RUNTIME(CoordConvertLib)

SWIGEXPORT double CSharp_PI_get() { return M_PI; }

// ---- coordinates ---------------------------------------------------------------------------
SWIG_FIELD(BLHCoord, dLatitude, double) SWIG_FIELD(BLHCoord, dLongitude, double)
SWIG_FIELD(BLHCoord, dAltitude, double)
SWIG_FIELD(XYZCoord, dX, double) SWIG_FIELD(XYZCoord, dY, double) SWIG_FIELD(XYZCoord, dZ, double)
SWIG_FIELD(xyhCoord, dx, double) SWIG_FIELD(xyhCoord, dy, double) SWIG_FIELD(xyhCoord, dh, double)
#define COORD_CTORS(T)                                                                  \
  SWIGEXPORT void* CSharp_new_##T##__SWIG_0(double x, double y, double z) { return new T{x, y, z}; } \
  SWIGEXPORT void* CSharp_new_##T##__SWIG_1(double x, double y) { return new T{x, y, 0}; }        \
  SWIGEXPORT void* CSharp_new_##T##__SWIG_2(double x) { return new T{x, 0, 0}; }                  \
  SWIG_NEW(new_##T##__SWIG_3, T) SWIG_DELETE(T)                                                   \
  SWIGEXPORT void CSharp_##T##_Initialize(void* p) { *static_cast<T*>(p) = T(); }
COORD_CTORS(BLHCoord)
COORD_CTORS(XYZCoord)
COORD_CTORS(xyhCoord)

// ---- parameter blocks ----------------------------------------------------------------------
#define BLOCK_I(T)                                                                                \
  SWIG_NEW_DELETE(T)                                                                              \
  SWIGEXPORT void CSharp_##T##_Initialize(void* p) { static_cast<T*>(p)->Initialize(); }          \
  SWIGEXPORT char* CSharp_##T##_GetString(void* p) { return SWIG_csharp_string(static_cast<T*>(p)->GetString()); } \
  SWIGEXPORT unsigned int CSharp_##T##_Decode(void* p, const char* s) { return static_cast<T*>(p)->Decode(s); }
#define BLOCK(T) BLOCK_I(T)

#define E CoordinateSystem_EllipsoidParameter
BLOCK(E) SWIG_FIELD_STR(E, strName) SWIG_FIELD(E, da, double) SWIG_FIELD(E, df, double)
#undef E
#define P CoordinateSystem_ProjectParameter
BLOCK(P) SWIG_FIELD(P, nType, int) SWIG_FIELD_BOOL(P, bSouth) SWIG_FIELD(P, dCentralMeridian, double)
SWIG_FIELD(P, dTx, double) SWIG_FIELD(P, dTy, double) SWIG_FIELD(P, dTK, double)
SWIG_FIELD(P, dProjectionHeight, double) SWIG_FIELD(P, dReferenceLatitude, double)
SWIG_FIELD(P, dParallel1, double) SWIG_FIELD(P, dParallel2, double) SWIG_FIELD(P, dAzimuth, double)
SWIG_FIELD(P, dGridAngle, double)
#undef P
#define S CoordinateSystem_SevenParameter
BLOCK(S) SWIG_FIELD_BOOL(S, bUse) SWIG_FIELD(S, nMode, int) SWIG_FIELD(S, ddX, double)
SWIG_FIELD(S, ddY, double) SWIG_FIELD(S, ddZ, double) SWIG_FIELD(S, dRX, double) SWIG_FIELD(S, dRY, double)
SWIG_FIELD(S, dRZ, double) SWIG_FIELD(S, dK, double) SWIG_FIELD(S, dX0, double) SWIG_FIELD(S, dY0, double)
SWIG_FIELD(S, dZ0, double)
#undef S
#define F CoordinateSystem_FourParameter
BLOCK(F) SWIG_FIELD_BOOL(F, bUse) SWIG_FIELD(F, dCx, double) SWIG_FIELD(F, dCy, double)
SWIG_FIELD(F, dCa, double) SWIG_FIELD(F, dCk, double) SWIG_FIELD(F, dOrgx, double) SWIG_FIELD(F, dOrgy, double)
#undef F
#define H CoordinateSystem_HeightFittingParameter
BLOCK(H) SWIG_FIELD_BOOL(H, bUse) SWIG_FIELD(H, a0, double) SWIG_FIELD(H, a1, double)
SWIG_FIELD(H, a2, double) SWIG_FIELD(H, a3, double) SWIG_FIELD(H, a4, double) SWIG_FIELD(H, a5, double)
SWIG_FIELD(H, x0, double) SWIG_FIELD(H, y0, double)
#undef H
#define V CoordinateSystem_VerticalBalancingParameter
BLOCK(V) SWIG_FIELD_BOOL(V, bUse) SWIG_FIELD(V, nMode, int) SWIG_FIELD(V, dOrgx, double)
SWIG_FIELD(V, dOrgy, double) SWIG_FIELD(V, ddH, double) SWIG_FIELD(V, dNorthSlope, double)
SWIG_FIELD(V, dEastSlope, double)
#undef V
#define C CoordinateSystem_CorrectParameter
BLOCK(C) SWIG_FIELD_BOOL(C, bUse) SWIG_FIELD(C, ddx, double) SWIG_FIELD(C, ddy, double) SWIG_FIELD(C, ddh, double)
#undef C
#define G CoordinateSystem_GeoidPar
BLOCK(G) SWIG_FIELD_BOOL(G, bUse) SWIG_FIELD(G, nGeoidMode, int) SWIG_FIELD_STR(G, szGeoidFile)
SWIG_FIELD(G, dLatitudeOffset, double) SWIG_FIELD(G, dLongitudeOffset, double) SWIG_FIELD(G, dHeightOffset, double)
#undef G
#define R CoordinateSystem_GridPar
BLOCK(R) SWIG_FIELD_BOOL(R, bUse) SWIG_FIELD_STR(R, szGridFile)
#undef R
#define I CoordinateSystem_ITRFParameter
BLOCK(I) SWIG_FIELD_BOOL(I, bUse) SWIG_FIELD(I, nType, int) SWIG_FIELD(I, dSrcEph, double)
SWIG_FIELD_BOOL(I, bInputVelocity) SWIG_FIELD(I, dVelocityX, double) SWIG_FIELD(I, dVelocityY, double)
SWIG_FIELD(I, dVelocityZ, double)
#undef I

#define CP CoordinateSystem_Parameter
SWIG_NEW_DELETE(CP)
SWIGEXPORT void CSharp_CoordinateSystem_Parameter_Initialize(void* p) { static_cast<CP*>(p)->Initialize(); }
SWIG_FIELD_STR(CP, strName)
SWIG_FIELD_OBJ(CP, ITRFPar, CoordinateSystem_ITRFParameter)
SWIG_FIELD_OBJ(CP, EllipsoidPar, CoordinateSystem_EllipsoidParameter)
SWIG_FIELD_OBJ(CP, ProjectPar, CoordinateSystem_ProjectParameter)
SWIG_FIELD_OBJ(CP, SevenPar, CoordinateSystem_SevenParameter)
SWIG_FIELD_OBJ(CP, FourPar, CoordinateSystem_FourParameter)
SWIG_FIELD_OBJ(CP, VerPar, CoordinateSystem_VerticalBalancingParameter)
SWIG_FIELD_OBJ(CP, HeightFittingPar, CoordinateSystem_HeightFittingParameter)
SWIG_FIELD_OBJ(CP, CorrectPar, CoordinateSystem_CorrectParameter)
SWIG_FIELD_OBJ(CP, GeoidPar, CoordinateSystem_GeoidPar)
SWIG_FIELD_OBJ(CP, GridPar, CoordinateSystem_GridPar)
#undef CP

#define CC CoordinateSystem_ConvertCalculateParameter
SWIG_NEW_DELETE(CC) SWIG_FIELD(CC, nConvertMode, int) SWIG_FIELD(CC, nHeightFittingMode, int)
SWIG_FIELD(CC, nMode_SevenPar, int) SWIG_FIELD(CC, nMode_FourPar, int) SWIG_FIELD(CC, dLimitH, double)
SWIG_FIELD(CC, dLimitV, double)
#undef CC

#define CD ControlCoordinateLibraryData
SWIG_NEW_DELETE(CD) SWIG_FIELD_STR(CD, strKnownName) SWIG_FIELD_STR(CD, strSourceName)
SWIG_FIELD(CD, dKnownx, double) SWIG_FIELD(CD, dKnowny, double) SWIG_FIELD(CD, dKnownh, double)
SWIG_FIELD(CD, nSourceType, int) SWIG_FIELD(CD, dSourceB, double) SWIG_FIELD(CD, dSourceL, double)
SWIG_FIELD(CD, dSourceH, double) SWIG_FIELD(CD, dResidualPlane, double) SWIG_FIELD(CD, dResidualHeight, double)
SWIG_FIELD(CD, dHeightByFitting, double) SWIG_FIELD_BOOL(CD, bUsePlane) SWIG_FIELD_BOOL(CD, bUseHeight)
#undef CD

// ---- CCoordinateConvert --------------------------------------------------------------------
SWIG_NEW_DELETE(CCoordinateConvert)
#define CV(p) static_cast<CCoordinateConvert*>(p)
// Set copies the block, Get hands C# a new copy that it owns
#define CV_PAR(Set, Get, T, member)                                                               \
  SWIGEXPORT void CSharp_CCoordinateConvert_##Set(void* p, void* v) {                             \
    SWIG_NULL_CHECK(v, T) CV(p)->member = *static_cast<T*>(v);                                    \
  }                                                                                               \
  SWIGEXPORT void* CSharp_CCoordinateConvert_##Get(void* p) { return new T(CV(p)->member); }
CV_PAR(SetSouceEllipsoid, GetSouceEllipsoid, CoordinateSystem_EllipsoidParameter, SrcEll)
CV_PAR(SetDestinationEllipsoid, GetDestinationEllipsoid, CoordinateSystem_EllipsoidParameter, DstEll)
CV_PAR(SetProjection, GetProjection, CoordinateSystem_ProjectParameter, Proj)
CV_PAR(SetSevenParameter, GetSevenParameter, CoordinateSystem_SevenParameter, Seven)
CV_PAR(SetFourParameter, GetFourParameter, CoordinateSystem_FourParameter, Four)
CV_PAR(SetHeightFittingPar, GetHeightFittingPar, CoordinateSystem_HeightFittingParameter, Height)
CV_PAR(SetVerticalBalancingPar, GetVerticalBalancingPar, CoordinateSystem_VerticalBalancingParameter, Ver)
CV_PAR(SetCorrectPar, GetCorrectPar, CoordinateSystem_CorrectParameter, Correct)
CV_PAR(SetGeoidPar, GetGeoidPar, CoordinateSystem_GeoidPar, Geoid)
CV_PAR(SetGridPar, GetGridPar, CoordinateSystem_GridPar, Grid)
SWIGEXPORT void CSharp_CCoordinateConvert_SetCoordinateSystem(void* p, void* v) {
  SWIG_NULL_CHECK(v, CoordinateSystem_Parameter) CV(p)->SetCoordinateSystem(*static_cast<CoordinateSystem_Parameter*>(v));
}
#define CV_CONV(name, In, Out, call)                                                              \
  SWIGEXPORT void CSharp_CCoordinateConvert_##name(void* p, void* a, void* b) {                   \
    SWIG_NULL_CHECK(a, In) SWIG_NULL_CHECK(b, Out)                                                \
    CV(p)->call(*static_cast<In*>(a), *static_cast<Out*>(b));                                     \
  }
CV_CONV(BLH2XYZ, BLHCoord, XYZCoord, BLH2XYZ)
CV_CONV(XYZ2BLH, XYZCoord, BLHCoord, XYZ2BLH)
CV_CONV(BLHToxyh, BLHCoord, xyhCoord, BLHToxyh)
CV_CONV(xyhToBLH, xyhCoord, BLHCoord, xyhToBLH)

// ---- CCoordinateCalculate ------------------------------------------------------------------
SWIG_NEW_DELETE(CCoordinateCalculate)
#define CA(p) static_cast<CCoordinateCalculate*>(p)
SWIGEXPORT void CSharp_CCoordinateCalculate_SetCoordinateSystem(void* p, void* v) {
  SWIG_NULL_CHECK(v, CoordinateSystem_Parameter) CA(p)->SetCoordinateSystem(*static_cast<CoordinateSystem_Parameter*>(v));
}
SWIGEXPORT void CSharp_CCoordinateCalculate_SetConvertCalculatePar(void* p, void* v) {
  SWIG_NULL_CHECK(v, CoordinateSystem_ConvertCalculateParameter)
  CA(p)->option = *static_cast<CoordinateSystem_ConvertCalculateParameter*>(v);
}
SWIGEXPORT void* CSharp_CCoordinateCalculate_GetCalculateCoordinateSystem(void* p) {
  return new CoordinateSystem_Parameter(CA(p)->result);
}
SWIGEXPORT unsigned int CSharp_CCoordinateCalculate_Calculate_SevernPar(void* p) { return CA(p)->Calculate_SevernPar(); }
SWIGEXPORT unsigned int CSharp_CCoordinateCalculate_Calculate_HAndVPar__SWIG_0(void* p, unsigned int seven) {
  return CA(p)->Calculate_HAndVPar(seven != 0);
}
SWIGEXPORT unsigned int CSharp_CCoordinateCalculate_Calculate_HAndVPar__SWIG_1(void* p) {
  return CA(p)->Calculate_HAndVPar(false);
}
SWIGEXPORT unsigned int CSharp_CCoordinateCalculate_Calculate_Precision(void* p) { return CA(p)->Calculate_Precision(); }
SWIGEXPORT void CSharp_CCoordinateCalculate_ControlCoordinateLibrary_RemoveAll(void* p) { CA(p)->points.clear(); }
SWIGEXPORT int CSharp_CCoordinateCalculate_ControlCoordinateLibrary_GetSize(void* p) { return (int)CA(p)->points.size(); }
SWIGEXPORT unsigned int CSharp_CCoordinateCalculate_ControlCoordinateLibrary_GetAt(void* p, int i, void* v) {
  SWIG_NULL_CHECK(v, ControlCoordinateLibraryData, 0)
  if (i < 0 || i >= (int)CA(p)->points.size()) return 0;
  *static_cast<ControlCoordinateLibraryData*>(v) = CA(p)->points[i];
  return 1;
}
SWIGEXPORT unsigned int CSharp_CCoordinateCalculate_ControlCoordinateLibrary_SetAt(void* p, int i, void* v) {
  SWIG_NULL_CHECK(v, ControlCoordinateLibraryData, 0)
  if (i < 0 || i >= (int)CA(p)->points.size()) return 0;
  CA(p)->points[i] = *static_cast<ControlCoordinateLibraryData*>(v);
  return 1;
}
SWIGEXPORT unsigned int CSharp_CCoordinateCalculate_ControlCoordinateLibrary_Add(void* p, void* v) {
  SWIG_NULL_CHECK(v, ControlCoordinateLibraryData, 0)
  CA(p)->points.push_back(*static_cast<ControlCoordinateLibraryData*>(v));
  return 1;
}
SWIGEXPORT unsigned int CSharp_CCoordinateCalculate_ControlCoordinateLibrary_RemoveAt(void* p, int i) {
  if (i < 0 || i >= (int)CA(p)->points.size()) return 0;
  CA(p)->points.erase(CA(p)->points.begin() + i);
  return 1;
}

// ---- CCoordinateSystem ---------------------------------------------------------------------
SWIG_NEW_DELETE(CCoordinateSystem)
#define CS(p) static_cast<CCoordinateSystem*>(p)
SWIGEXPORT void CSharp_CCoordinateSystem_Initialize__SWIG_0(void* p) { CS(p)->par.Initialize(); }
// resets both the manager's set and the caller's set to the defaults
SWIGEXPORT void CSharp_CCoordinateSystem_Initialize__SWIG_1(void* p, void* v) {
  SWIG_NULL_CHECK(v, CoordinateSystem_Parameter)
  CS(p)->par.Initialize();
  static_cast<CoordinateSystem_Parameter*>(v)->Initialize();
}
SWIGEXPORT void CSharp_CCoordinateSystem_SetFileName(void* p, const char* s) { CS(p)->file = s ? s : ""; }
SWIGEXPORT char* CSharp_CCoordinateSystem_GetFileName(void* p) { return SWIG_csharp_string(CS(p)->file); }
SWIGEXPORT unsigned int CSharp_CCoordinateSystem_Read(void* p) { return CS(p)->Read(); }
SWIGEXPORT unsigned int CSharp_CCoordinateSystem_Save(void* p) { return CS(p)->Save(); }
SWIGEXPORT void* CSharp_CCoordinateSystem_GetCoordinateSystemPar(void* p) {
  return new CoordinateSystem_Parameter(CS(p)->par);
}
SWIGEXPORT void CSharp_CCoordinateSystem_SetCoordinateSystemPar(void* p, void* v) {
  SWIG_NULL_CHECK(v, CoordinateSystem_Parameter) CS(p)->par = *static_cast<CoordinateSystem_Parameter*>(v);
}
