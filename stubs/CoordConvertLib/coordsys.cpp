// Stands in for the parameter structs' defaults and text form, and for the project
// coordinate-system file (.SP) of the absent CoordConvertLib (CCoordinateSystem::Read/Save).
// The file is plain text of this library's own, read back only from files it wrote:
//   VelvaLin CoordinateSystem 1
//   Name=<text>
//   Ellipsoid=<GetString of the block>   (likewise Projection, Seven, Four, HeightFitting,
//   Vertical, Correct, Geoid, Grid, ITRF)
// GetString joins the fields of a block with '|' (doubles with 17 significant digits, bools as
// 0/1, text with %, |, CR and LF escaped as %XX); Decode reads that form back.
#include "ccl.h"
#include <cstdio>
#include <cstdlib>
#include <fstream>
#include <sstream>

namespace {
std::string escape(const std::string& s) {
  std::string r;
  for (char ch : s) {
    if (ch == '%' || ch == '|' || ch == '\n' || ch == '\r') {
      char b[4];
      std::snprintf(b, sizeof b, "%%%02X", (unsigned char)ch);
      r += b;
    } else {
      r += ch;
    }
  }
  return r;
}
std::string unescape(const std::string& s) {
  std::string r;
  for (size_t i = 0; i < s.size(); ++i) {
    if (s[i] == '%' && i + 2 < s.size()) {
      r += (char)std::strtol(s.substr(i + 1, 2).c_str(), nullptr, 16);
      i += 2;
    } else {
      r += s[i];
    }
  }
  return r;
}
struct Writer {
  std::string out;
  bool started = false;
  void sep() { if (started) out += '|'; started = true; }
  void operator()(double v) { char b[40]; std::snprintf(b, sizeof b, "%.17g", v); sep(); out += b; }
  void operator()(int v) { sep(); out += std::to_string(v); }
  void operator()(bool v) { sep(); out += v ? "1" : "0"; }
  void operator()(std::string& v) { sep(); out += escape(v); }
};
struct Reader {
  std::vector<std::string> items;
  size_t i = 0;
  bool ok = true;
  const char* next() { return i < items.size() ? items[i++].c_str() : (ok = false, ""); }
  void operator()(double& v) { char* e; const char* s = next(); v = std::strtod(s, &e); ok = ok && e != s; }
  void operator()(int& v) { char* e; const char* s = next(); v = (int)std::strtol(s, &e, 10); ok = ok && e != s; }
  void operator()(bool& v) { int k = 0; (*this)(k); v = k != 0; }
  void operator()(std::string& v) { v = unescape(next()); }
};
template <class S> std::string toText(S& s) { Writer w; s.visit(w); return w.out; }
template <class S> bool fromText(S& s, const char* text) {
  if (!text) return false;
  Reader r;
  std::string t = text, item;
  std::stringstream ss(t);
  while (std::getline(ss, item, '|')) r.items.push_back(item);
  if (!t.empty() && t.back() == '|') r.items.push_back("");
  S tmp = s;
  tmp.visit(r);
  if (!r.ok || r.i != r.items.size()) return false;
  s = tmp;
  return true;
}
}  // namespace

#define CCL_TEXT_FORM(S)                                             \
  std::string S::GetString() { return toText(*this); }               \
  bool S::Decode(const char* s) { return fromText(*this, s); }
CCL_TEXT_FORM(CoordinateSystem_EllipsoidParameter)
CCL_TEXT_FORM(CoordinateSystem_ProjectParameter)
CCL_TEXT_FORM(CoordinateSystem_SevenParameter)
CCL_TEXT_FORM(CoordinateSystem_FourParameter)
CCL_TEXT_FORM(CoordinateSystem_HeightFittingParameter)
CCL_TEXT_FORM(CoordinateSystem_VerticalBalancingParameter)
CCL_TEXT_FORM(CoordinateSystem_CorrectParameter)
CCL_TEXT_FORM(CoordinateSystem_GeoidPar)
CCL_TEXT_FORM(CoordinateSystem_GridPar)
CCL_TEXT_FORM(CoordinateSystem_ITRFParameter)

// Defaults: WGS84, Gauss with central meridian 120 and false east 500000, every model unused.
void CoordinateSystem_EllipsoidParameter::Initialize() { strName = "WGS84"; da = 6378137.0; df = 298.257223563; }
void CoordinateSystem_ProjectParameter::Initialize() {
  nType = 0; bSouth = false; dCentralMeridian = 120; dTx = 0; dTy = 500000; dTK = 1;
  dProjectionHeight = dReferenceLatitude = dParallel1 = dParallel2 = dAzimuth = dGridAngle = 0;
}
void CoordinateSystem_SevenParameter::Initialize() {
  bUse = false; nMode = 0; ddX = ddY = ddZ = dRX = dRY = dRZ = dK = dX0 = dY0 = dZ0 = 0;
}
void CoordinateSystem_FourParameter::Initialize() { bUse = false; dCx = dCy = dCa = dOrgx = dOrgy = 0; dCk = 1; }
void CoordinateSystem_HeightFittingParameter::Initialize() { bUse = false; a0 = a1 = a2 = a3 = a4 = a5 = x0 = y0 = 0; }
void CoordinateSystem_VerticalBalancingParameter::Initialize() {
  bUse = false; nMode = 0; dOrgx = dOrgy = ddH = dNorthSlope = dEastSlope = 0;
}
void CoordinateSystem_CorrectParameter::Initialize() { bUse = false; ddx = ddy = ddh = 0; }
void CoordinateSystem_GeoidPar::Initialize() {
  bUse = false; nGeoidMode = 0; szGeoidFile.clear(); dLatitudeOffset = dLongitudeOffset = dHeightOffset = 0;
}
void CoordinateSystem_GridPar::Initialize() { bUse = false; szGridFile.clear(); }
void CoordinateSystem_ITRFParameter::Initialize() {
  bUse = false; nType = 0; dSrcEph = 0; bInputVelocity = false; dVelocityX = dVelocityY = dVelocityZ = 0;
}
void CoordinateSystem_Parameter::Initialize() {
  strName = "Default";
  ITRFPar.Initialize(); EllipsoidPar.Initialize(); ProjectPar.Initialize(); SevenPar.Initialize();
  FourPar.Initialize(); VerPar.Initialize(); HeightFittingPar.Initialize(); CorrectPar.Initialize();
  GeoidPar.Initialize(); GridPar.Initialize();
}

static const char* kHeader = "VelvaLin CoordinateSystem 1";

// The program builds Windows-style paths; on this platform the separator is '/'.
static std::string localPath(std::string f) {
  for (char& ch : f) if (ch == '\\') ch = '/';
  return f;
}

bool CCoordinateSystem::Save() {
  if (file.empty()) return false;
  std::ofstream os(localPath(file), std::ios::binary | std::ios::trunc);
  if (!os) return false;
  CoordinateSystem_Parameter& p = par;
  os << kHeader << "\n"
     << "Name=" << escape(p.strName) << "\n"
     << "Ellipsoid=" << p.EllipsoidPar.GetString() << "\n"
     << "Projection=" << p.ProjectPar.GetString() << "\n"
     << "Seven=" << p.SevenPar.GetString() << "\n"
     << "Four=" << p.FourPar.GetString() << "\n"
     << "HeightFitting=" << p.HeightFittingPar.GetString() << "\n"
     << "Vertical=" << p.VerPar.GetString() << "\n"
     << "Correct=" << p.CorrectPar.GetString() << "\n"
     << "Geoid=" << p.GeoidPar.GetString() << "\n"
     << "Grid=" << p.GridPar.GetString() << "\n"
     << "ITRF=" << p.ITRFPar.GetString() << "\n";
  return (bool)os.flush();
}

bool CCoordinateSystem::Read() {
  if (file.empty()) return false;
  std::ifstream is(localPath(file), std::ios::binary);
  std::string line;
  if (!is || !std::getline(is, line)) return false;
  if (!line.empty() && line.back() == '\r') line.pop_back();
  if (line != kHeader) return false;
  CoordinateSystem_Parameter p;
  bool ok = true;
  while (std::getline(is, line)) {
    if (!line.empty() && line.back() == '\r') line.pop_back();
    size_t eq = line.find('=');
    if (eq == std::string::npos) continue;
    std::string k = line.substr(0, eq);
    const char* v = line.c_str() + eq + 1;
    if (k == "Name") p.strName = unescape(v);
    else if (k == "Ellipsoid") ok &= p.EllipsoidPar.Decode(v);
    else if (k == "Projection") ok &= p.ProjectPar.Decode(v);
    else if (k == "Seven") ok &= p.SevenPar.Decode(v);
    else if (k == "Four") ok &= p.FourPar.Decode(v);
    else if (k == "HeightFitting") ok &= p.HeightFittingPar.Decode(v);
    else if (k == "Vertical") ok &= p.VerPar.Decode(v);
    else if (k == "Correct") ok &= p.CorrectPar.Decode(v);
    else if (k == "Geoid") ok &= p.GeoidPar.Decode(v);
    else if (k == "Grid") ok &= p.GridPar.Decode(v);
    else if (k == "ITRF") ok &= p.ITRFPar.Decode(v);
  }
  if (!ok) return false;
  par = p;
  return true;
}
