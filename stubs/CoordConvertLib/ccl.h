// Stands in for the headers of the absent native library CoordConvertLib: the parameter structs
// the C# proxies wrap, the conversion engine (CCoordinateConvert), the parameter fitting
// (CCoordinateCalculate), the coordinate-system file (CCoordinateSystem) and the RTCM converter.
// Units as the callers use them: angles in degrees, lengths in metres; ellipsoid df is the
// inverse flattening; xyhCoord.dx is north, dy east; seven-parameter rotations in degrees and
// dK the scale offset (1 + dK); four-parameter dCa in degrees and dCk the scale factor;
// vertical-balancing slopes in ppm.
#pragma once
#include <string>
#include <vector>

struct BLHCoord { double dLatitude = 0, dLongitude = 0, dAltitude = 0; };
struct XYZCoord { double dX = 0, dY = 0, dZ = 0; };
struct xyhCoord { double dx = 0, dy = 0, dh = 0; };

// Each parameter struct lists its fields once in visit(); the text form (GetString/Decode, used
// by the .SP file) is built from that list.
#define CCL_STRUCT_METHODS(S)                       \
  S() { Initialize(); }                             \
  void Initialize();                                \
  std::string GetString();                          \
  bool Decode(const char* s);

struct CoordinateSystem_EllipsoidParameter {
  std::string strName; double da, df;
  CCL_STRUCT_METHODS(CoordinateSystem_EllipsoidParameter)
  template <class V> void visit(V& v) { v(strName); v(da); v(df); }
};
struct CoordinateSystem_ProjectParameter {
  int nType; bool bSouth;
  double dCentralMeridian, dTx, dTy, dTK, dProjectionHeight, dReferenceLatitude, dParallel1,
      dParallel2, dAzimuth, dGridAngle;
  CCL_STRUCT_METHODS(CoordinateSystem_ProjectParameter)
  template <class V> void visit(V& v) {
    v(nType); v(bSouth); v(dCentralMeridian); v(dTx); v(dTy); v(dTK); v(dProjectionHeight);
    v(dReferenceLatitude); v(dParallel1); v(dParallel2); v(dAzimuth); v(dGridAngle);
  }
};
struct CoordinateSystem_SevenParameter {
  bool bUse; int nMode;
  double ddX, ddY, ddZ, dRX, dRY, dRZ, dK, dX0, dY0, dZ0;
  CCL_STRUCT_METHODS(CoordinateSystem_SevenParameter)
  template <class V> void visit(V& v) {
    v(bUse); v(nMode); v(ddX); v(ddY); v(ddZ); v(dRX); v(dRY); v(dRZ); v(dK); v(dX0); v(dY0); v(dZ0);
  }
};
struct CoordinateSystem_FourParameter {
  bool bUse; double dCx, dCy, dCa, dCk, dOrgx, dOrgy;
  CCL_STRUCT_METHODS(CoordinateSystem_FourParameter)
  template <class V> void visit(V& v) { v(bUse); v(dCx); v(dCy); v(dCa); v(dCk); v(dOrgx); v(dOrgy); }
};
struct CoordinateSystem_HeightFittingParameter {
  bool bUse; double a0, a1, a2, a3, a4, a5, x0, y0;
  CCL_STRUCT_METHODS(CoordinateSystem_HeightFittingParameter)
  template <class V> void visit(V& v) {
    v(bUse); v(a0); v(a1); v(a2); v(a3); v(a4); v(a5); v(x0); v(y0);
  }
};
struct CoordinateSystem_VerticalBalancingParameter {
  bool bUse; int nMode; double dOrgx, dOrgy, ddH, dNorthSlope, dEastSlope;
  CCL_STRUCT_METHODS(CoordinateSystem_VerticalBalancingParameter)
  template <class V> void visit(V& v) {
    v(bUse); v(nMode); v(dOrgx); v(dOrgy); v(ddH); v(dNorthSlope); v(dEastSlope);
  }
};
struct CoordinateSystem_CorrectParameter {
  bool bUse; double ddx, ddy, ddh;
  CCL_STRUCT_METHODS(CoordinateSystem_CorrectParameter)
  template <class V> void visit(V& v) { v(bUse); v(ddx); v(ddy); v(ddh); }
};
struct CoordinateSystem_GeoidPar {
  bool bUse; int nGeoidMode; std::string szGeoidFile;
  double dLatitudeOffset, dLongitudeOffset, dHeightOffset;
  CCL_STRUCT_METHODS(CoordinateSystem_GeoidPar)
  template <class V> void visit(V& v) {
    v(bUse); v(nGeoidMode); v(szGeoidFile); v(dLatitudeOffset); v(dLongitudeOffset); v(dHeightOffset);
  }
};
struct CoordinateSystem_GridPar {
  bool bUse; std::string szGridFile;
  CCL_STRUCT_METHODS(CoordinateSystem_GridPar)
  template <class V> void visit(V& v) { v(bUse); v(szGridFile); }
};
struct CoordinateSystem_ITRFParameter {
  bool bUse; int nType; double dSrcEph; bool bInputVelocity; double dVelocityX, dVelocityY, dVelocityZ;
  CCL_STRUCT_METHODS(CoordinateSystem_ITRFParameter)
  template <class V> void visit(V& v) {
    v(bUse); v(nType); v(dSrcEph); v(bInputVelocity); v(dVelocityX); v(dVelocityY); v(dVelocityZ);
  }
};

struct CoordinateSystem_Parameter {
  std::string strName;
  CoordinateSystem_ITRFParameter ITRFPar;
  CoordinateSystem_EllipsoidParameter EllipsoidPar;
  CoordinateSystem_ProjectParameter ProjectPar;
  CoordinateSystem_SevenParameter SevenPar;
  CoordinateSystem_FourParameter FourPar;
  CoordinateSystem_VerticalBalancingParameter VerPar;
  CoordinateSystem_HeightFittingParameter HeightFittingPar;
  CoordinateSystem_CorrectParameter CorrectPar;
  CoordinateSystem_GeoidPar GeoidPar;
  CoordinateSystem_GridPar GridPar;
  CoordinateSystem_Parameter() { Initialize(); }
  void Initialize();
};

struct CoordinateSystem_ConvertCalculateParameter {
  int nConvertMode = 0;        // 0 plane+height, 1 seven+plane+height, 2 seven only, 3 plane adj.+vertical adj.
  int nHeightFittingMode = 3;  // 0 weighted average, 1 plane, 2 surface, 3 auto, 4 vertical adjustment
  int nMode_SevenPar = 0;      // 0 Bursa, 1 Bursa rigorous, 2 Helmert (stored as SevenPar.nMode)
  int nMode_FourPar = 1;       // 0 horizontal adjustment (origin at centroid), 1 four parameters (origin 0,0)
  double dLimitH = 0.1, dLimitV = 0.1;
};

struct ControlCoordinateLibraryData {
  std::string strKnownName, strSourceName;
  double dKnownx = 0, dKnowny = 0, dKnownh = 0;
  int nSourceType = 0;  // 0 geodetic B/L/H (degrees), 1 plane N/E/h in dSourceB/dSourceL/dSourceH
  double dSourceB = 0, dSourceL = 0, dSourceH = 0;
  double dResidualPlane = 0, dResidualHeight = 0, dHeightByFitting = 0;
  bool bUsePlane = true, bUseHeight = true;
};

// ---- geodesy.cpp ---------------------------------------------------------------------------
struct Ellipsoid {
  double a, f, e2, e;
  explicit Ellipsoid(const CoordinateSystem_EllipsoidParameter& p);
  Ellipsoid(double a_, double invf);
};
void BLHtoXYZ(const Ellipsoid& el, double B, double L, double H, double xyz[3]);
void XYZtoBLH(const Ellipsoid& el, const double xyz[3], double& B, double& L, double& H);

// Map projection of the kinds the projection page and the templates offer; x north, y east.
class Projector {
 public:
  Projector(const Ellipsoid& el, const CoordinateSystem_ProjectParameter& p);
  void forward(double B, double L, double& x, double& y) const;
  void inverse(double x, double y, double& B, double& L) const;

 private:
  enum Kind { TM, MERC, LCC, STEREA, CASS, SOMERC, OMERC, KROVAK } kind_;
  double a_, e_, e2_, lon0_, lat0_, k0_, fn_, fe_;
  bool south_;
  double A_, alp_[7], bet_[7], xi0_;         // Krueger series (TM, Cassini)
  double lccN_, lccF_, rho0_;                 // LCC
  double R_, c_, chi0_, sn_;                  // conformal sphere (stereographic, Swiss, Krovak)
  double omA_, omH_, g0_, uc_, gc_;           // Hotine oblique Mercator
  double alpc_, kn_, kr0_, ktp_;              // Krovak
  void raw_fwd(double phi, double lam, double& n, double& e) const;
  void raw_inv(double n, double e, double& phi, double& lam) const;
  double psi(double phi) const;               // isometric latitude
  double phi_from_psi(double psi) const;
};

// ---- convert.cpp ----------------------------------------------------------------------------
// Seven-parameter datum shift in the model of SevenPar.nMode (0 Bursa, 1 Bursa rigorous,
// 2 Helmert, 3 Bursa about X0/Y0/Z0, 4 Molodensky three-parameter); inverse when back is set.
void ApplySeven(const CoordinateSystem_SevenParameter& p, const double in[3], double out[3], bool back);
// (1 + m) * rotation in the coordinate-frame convention (radians); small-angle form
// (1 + m) I + Omega unless rigorous, then (1 + m) R3(rz) R2(ry) R1(rx).
void SevenMatrix(double rx, double ry, double rz, double m, bool rigorous, double M[9]);

class CCoordinateConvert {
 public:
  CoordinateSystem_EllipsoidParameter SrcEll, DstEll;
  CoordinateSystem_ProjectParameter Proj;
  CoordinateSystem_SevenParameter Seven;
  CoordinateSystem_FourParameter Four;
  CoordinateSystem_HeightFittingParameter Height;
  CoordinateSystem_VerticalBalancingParameter Ver;
  CoordinateSystem_CorrectParameter Correct;
  CoordinateSystem_GeoidPar Geoid;
  CoordinateSystem_GridPar Grid;
  CCoordinateConvert();
  void SetCoordinateSystem(const CoordinateSystem_Parameter& p);
  void BLH2XYZ(const BLHCoord& blh, XYZCoord& xyz) const;
  void XYZ2BLH(const XYZCoord& xyz, BLHCoord& blh) const;
  void BLHToxyh(const BLHCoord& blh, xyhCoord& xyh) const;
  void xyhToBLH(const xyhCoord& xyh, BLHCoord& blh) const;
  void ToGrid(const BLHCoord& blh, xyhCoord& xyh) const;  // datum + projection, no plane/height models
  // steps of the chain: source BLH -> destination BLH, and grid -> local grid/height
  void SourceToDest(const BLHCoord& in, BLHCoord& out) const;
  void DestToSource(const BLHCoord& in, BLHCoord& out) const;
  void GridForward(xyhCoord& c) const;
  void GridBack(xyhCoord& c) const;
};

// ---- calculate.cpp --------------------------------------------------------------------------
class CCoordinateCalculate {
 public:
  std::vector<ControlCoordinateLibraryData> points;
  CoordinateSystem_Parameter system, result;
  CoordinateSystem_ConvertCalculateParameter option;
  void SetCoordinateSystem(const CoordinateSystem_Parameter& p) { system = p; result = p; }
  bool Calculate_SevernPar();
  bool Calculate_HAndVPar(bool bUseSevenPar);
  bool Calculate_Precision();
};

// ---- coordsys.cpp / standins.cpp ----------------------------------------------------------
class CCoordinateSystem {
 public:
  std::string file, password, passwordAdvance;
  CoordinateSystem_Parameter par;
  bool Read();
  bool Save();
};

class CRtcm31Convert {
 public:
  CoordinateSystem_Parameter par;  // stays at its defaults: no RTCM message is ever decoded
  bool BLHToxyh(const BLHCoord& blh, xyhCoord& xyh) const;
  bool xyhToBLH(const xyhCoord& xyh, BLHCoord& blh) const;
};

// geoid and grid models (stand-ins in standins.cpp): undulation and plane shift, both zero
double GeoidUndulation(const CoordinateSystem_GeoidPar& g, double B, double L);
void GridShift(const CoordinateSystem_GridPar& g, double& x, double& y, bool back);
