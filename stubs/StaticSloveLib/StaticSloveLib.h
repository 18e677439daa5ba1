// Stands in for the absent native SWIG library StaticSloveLib (static GNSS post-processing):
// the data model its C# proxies wrap, the listener directors, the RINEX header reader, the
// baseline solver (handed to rtklib's rnx2rtkp) and the GNSS network adjustment.
#pragma once
#include <string>
#include <vector>

struct DeviceInfoAntenna {
  std::string strAntennaType;
  double dR = 0, dH = 0, dHl1 = 0, dHl2 = 0;
};
struct AntennaParameter {
  int nMeasureMode = 0;  // 0 pole, 1 altimetry tablet, 2 slant, 3 vertical (upright)
  double dMeasureHeight = 0;
};
struct RinexStaticHeadInfo {
  std::string strPointName, strStartDateTime, strEndDateTime, strRecType, strRecVersion;
  int nLeapSeconds = 0, nRecState = 0;  // nRecState: 0 static, 1 kinematic
  AntennaParameter antennaParam;
  DeviceInfoAntenna antennaInfo;
  double dX = 0, dY = 0, dZ = 0;
};
struct SPPCoordInfo {
  double dCoordX = 0, dCoordY = 0, dCoordZ = 0;
  bool bIsStatic = true;
  std::string strStartTime, strEndTime;
};
struct StaticResult {
  std::string strBasePointName, strRovePointName, strTime, endTime;
  int state = 0;  // 4 fixed, 5 float
  double Ratio = 0, Rms = 0, DX = 0, DY = 0, DZ = 0, RX = 0, RY = 0, RZ = 0;
  double Q11 = 0, Q22 = 0, Q33 = 0, Q12 = 0, Q13 = 0, Q23 = 0;  // baseline covariance, m^2
  int nError = 0;
};
struct Static_SatelliteSystem {
  bool bIsUseGPS = true, bIsUseGlonass = true, bIsUseBDS = true, bIsUseGalileo = true;
};
struct Static_ProcessOption {
  int SolveMode = 0;  // 0 Auto, 1 L1, 2 IonFree, 3 L2, 4 L1L2, 5 LN, 6 LW, 7 L5
  double EleCutOff = 15;
  int interval = 5, LeastEpoches = 30;
  double LimitedRatio = 3.0, LimitedRms = 0.02;
  int EphType = 0;  // 0 broadcast, 1 precise
  Static_SatelliteSystem SatelliteSystem;
  int TropModel = 1, IonModel = 0;  // trop 0 Hopfield 1 Saastamoinen; iono 0 Klobuchar 1 none
  double LcModeDistance = 10000;    // Auto: iono-free beyond this baseline length (m)
  int RefGPSSat = -1, RefGLOSat = -1, RefCMPSat = -1, RefGALSat = -1;
  double PeriodTime = 7200;
  double dWeather_AirPressure = 1013.25, dWeather_Temperature = 20, dWeather_RelativeHumidity = 50;
};
// The program reads no ephemeris field: each record carries one navigation / SP3 file path.
struct Static_Ephemeris_GPS { std::string strFile; };
struct Static_Ephemeris_Glonass { std::string strFile; };
struct Static_Ephemeris_Sp3 { std::string strFile; };

struct Static_NetAdjustConfig {
  int NumOfIteration = 10, FreeAjustType = 0, HeightFitMod = 0;  // HeightFitMod: HFixEnum
  double SignificaceLevel = 0.95, BSStdLoef = 1.0;
};
struct Static_ControlPoint {
  std::string PointName;
  bool bWGS84Controled = false, bLocalControled_Plane = false, bLocalControled_Height = false;
  double dWGS84SpaPos_X = 0, dWGS84SpaPos_Y = 0, dWGS84SpaPos_Z = 0;
  double dLocalPos_N = 0, dLocalPos_E = 0, dLocalPos_h = 0;
};
struct Static_AdjustPoint {
  std::string PName;
  bool bConnected = false;
  Static_ControlPoint RelatedCP;
  double dWGS84Pos_X = 0, dWGS84Pos_Y = 0, dWGS84Pos_Z = 0;  // approximate
  double dWGS84PosAjusted_X = 0, dWGS84PosAjusted_Y = 0, dWGS84PosAjusted_Z = 0;
  double dLocalPosAjusted_N = 0, dLocalPosAjusted_E = 0, dLocalPosAjusted_h = 0;
};
struct Static_Adjust3DLine {
  std::string stPoint, endPoint;
  double DX = 0, DY = 0, DZ = 0;           // observed vector
  double dVdX = 0, dVdY = 0, dVdZ = 0;     // corrections (adjusted - observed)
  double QXYZ00 = 0, QXYZ11 = 0, QXYZ22 = 0;  // variances of the adjusted vector, m^2
};
struct Static_AdjustBaseResult {
  std::vector<Static_AdjustPoint> UsedPoints;
  std::vector<Static_Adjust3DLine> Used3dLines;
  double FCB = 1, X2CheckValue = 0, X2CheckLimit0 = 0, X2CheckLimit1 = 0;
  bool IsX2checkEligible = true;
};
// Height anomaly fit h_proj - h = A + B dx + C dy + D dx^2 + E dx dy + F dy^2, dx = N-X0, dy = E-Y0
struct HFixPar { double A = 0, B = 0, C = 0, D = 0, E = 0, F = 0, X0 = 0, Y0 = 0; };
struct Static_Adjust2DLine {
  std::string stPoint, endPoint;
  double Dx = 0, Dy = 0, dVdN = 0, dVdE = 0, QNE00 = 0, QNE11 = 0;  // N/E of the projection
};
struct Static_Adjust2DResult {
  std::vector<Static_AdjustPoint> UsedPoints;
  std::vector<Static_Adjust2DLine> Ajust2DLines;
  HFixPar HPs;
};
struct tagCoordBLH { double dB = 0, dL = 0, dH = 0; };  // degrees, metres
struct tagCoordxyh { double dx = 0, dy = 0, dh = 0; };  // north, east, height

class ProgressListener {
 public:
  virtual ~ProgressListener() {}
  virtual bool isAbort() { return false; }
  virtual void onProgressChanged(int) {}
};
class CoordConvertListener {
 public:
  virtual ~CoordConvertListener() {}
  virtual void BLHtoxyh(tagCoordBLH*, tagCoordxyh*) {}
  virtual void xyhtoBLH(tagCoordxyh*, tagCoordBLH*) {}
};

typedef std::vector<Static_Ephemeris_GPS> VecEphGPS;
typedef std::vector<Static_Ephemeris_Glonass> VecEphGlo;
typedef std::vector<Static_Ephemeris_Sp3> VecEphSp3;

class CStaticSlove {
 public:
  ProgressListener* listener = nullptr;
  int GetFileHeadInfo(const char* file, RinexStaticHeadInfo& info);
  int GetLeapSeconds(int y, int m, int d, int h, int mi, double s);
  void GetBroadEphVectors(const std::vector<std::string>& files, VecEphGPS* gps, VecEphGPS* bds,
                          VecEphGPS* gal, VecEphGlo* glo);
  void GetSp3EphVectors(const std::vector<std::string>& files, VecEphSp3* sp3);
  int GetSPPCoord(const char* file, const VecEphGPS* gps, const VecEphGPS* bds,
                  const VecEphGPS* gal, const VecEphGlo* glo, SPPCoordInfo& out);
  int GetStaticResult(const char* base, const char* rove, const VecEphGPS* gps,
                      const VecEphGPS* bds, const VecEphGPS* gal, const VecEphGlo* glo,
                      const VecEphSp3* sp3, double pcoBaseL1, double pcoRoveL1, double pcoBaseL2,
                      double pcoRoveL2, double antHBase, double antHRove,
                      const Static_ProcessOption& opt, StaticResult& res);
};

class CAdjustCalculate {
 public:
  CoordConvertListener* conv = nullptr;
  bool GetData(const std::vector<StaticResult>& lines, const std::vector<Static_AdjustPoint>& pts,
               const Static_NetAdjustConfig& cfg);
  bool WGS84NetAdjust(bool isFree);
  bool Local2DNetAdjust();
  Static_AdjustBaseResult freeRes, constRes;
  Static_Adjust2DResult res2D;

 private:
  std::vector<StaticResult> lines_;
  std::vector<Static_AdjustPoint> pts_;
  Static_NetAdjustConfig cfg_;
};

// helpers shared by the sources
std::string ssl_open_path(const char* path);  // path as given, or with '\\' turned into '/'
void ssl_xyz2blh(const double* xyz, double* blh);  // WGS84; blh in radians, metres
