// Stands in for the RINEX reading part of StaticSloveLib: observation header (RINEX 2.11 / 3.x),
// GPS-UTC leap seconds, and the ephemeris "vectors", which here carry navigation file paths.
#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <fstream>
#include "StaticSloveLib.h"

std::string ssl_open_path(const char* path) {
  std::string p = path ? path : "";
  if (std::ifstream(p).good()) return p;
  std::string q = p;
  for (char& c : q) if (c == '\\') c = '/';
  return q;
}

void ssl_xyz2blh(const double* r, double* blh) {
  const double a = 6378137.0, f = 1 / 298.257223563, e2 = f * (2 - f);
  double p = std::sqrt(r[0] * r[0] + r[1] * r[1]), z = r[2], zk = 0, v = a;
  while (std::fabs(z - zk) >= 1e-4) {
    zk = z;
    double s = z / std::sqrt(p * p + z * z);
    v = a / std::sqrt(1 - e2 * s * s);
    z = r[2] + v * e2 * s;
  }
  blh[0] = p > 1e-12 ? std::atan(z / p) : (r[2] > 0 ? M_PI / 2 : -M_PI / 2);
  blh[1] = p > 1e-12 ? std::atan2(r[1], r[0]) : 0;
  blh[2] = std::sqrt(p * p + z * z) - v;
}

static std::string trim(const std::string& s) {
  size_t b = s.find_first_not_of(" \t\r\n"), e = s.find_last_not_of(" \t\r\n");
  return b == std::string::npos ? "" : s.substr(b, e - b + 1);
}
static std::string col(const std::string& s, size_t pos, size_t n) {
  return pos < s.size() ? s.substr(pos, n) : "";
}
static double num(const std::string& s, size_t pos, size_t n) {
  return std::atof(col(s, pos, n).c_str());
}
static std::string fmtTime(int y, int mo, int d, int h, int mi, double s) {
  if (y < 100) y += y < 80 ? 2000 : 1900;
  char buf[64];
  std::snprintf(buf, sizeof buf, "%04d-%02d-%02d %02d:%02d:%06.3f", y, mo, d, h, mi,
                std::floor(s * 1000 + 1e-6) / 1000);
  return buf;
}
// Epoch line of the observation body -> time text; "" if the line is not an epoch line.
static std::string epochTime(const std::string& l, bool v3, int* flag, int* nsat) {
  int y, mo, d, h, mi, f = 0, n = 0;
  double s;
  if (v3) {
    if (l.empty() || l[0] != '>' ||
        std::sscanf(l.c_str() + 1, "%d %d %d %d %d %lf %d %d", &y, &mo, &d, &h, &mi, &s, &f, &n) < 6)
      return "";
  } else {
    if (l.size() < 29 || l[0] != ' ' || l[3] != ' ' || l[12] != ' ' || l[15] != ' ' ||
        l[18] != '.' ||
        std::sscanf(l.substr(0, 26).c_str(), "%d %d %d %d %d %lf", &y, &mo, &d, &h, &mi, &s) != 6 ||
        mo < 1 || mo > 12 || d < 1 || d > 31 || h > 24 || mi > 59)
      return "";
    f = std::atoi(col(l, 28, 1).c_str());
    n = std::atoi(col(l, 29, 3).c_str());
  }
  *flag = f;
  *nsat = n;
  return f <= 1 || f == 6 ? fmtTime(y, mo, d, h, mi, s) : std::string("-");
}

// 0 ok, -1 file not readable, -2 not a RINEX observation file
int CStaticSlove::GetFileHeadInfo(const char* file, RinexStaticHeadInfo& info) {
  std::ifstream in(ssl_open_path(file));
  if (!in) return -1;
  std::string l, first, last;
  bool v3 = false, isObs = false, end = false;
  int nobs = 0;
  info = RinexStaticHeadInfo();
  info.antennaParam.nMeasureMode = 3;  // ANTENNA: DELTA H is the vertical height to the ARP
  while (std::getline(in, l)) {
    std::string lab = trim(col(l, 60, 20));
    if (lab == "RINEX VERSION / TYPE") {
      v3 = num(l, 0, 9) >= 3.0;
      isObs = col(l, 20, 1) == "O";
    } else if (lab == "MARKER NAME") {
      info.strPointName = trim(col(l, 0, 60));
    } else if (lab == "REC # / TYPE / VERS") {
      info.strRecType = trim(col(l, 20, 20));
      info.strRecVersion = trim(col(l, 40, 20));
    } else if (lab == "ANT # / TYPE") {
      info.antennaInfo.strAntennaType = trim(col(l, 20, 20));
    } else if (lab == "APPROX POSITION XYZ") {
      info.dX = num(l, 0, 14), info.dY = num(l, 14, 14), info.dZ = num(l, 28, 14);
    } else if (lab == "ANTENNA: DELTA H/E/N") {
      info.antennaParam.dMeasureHeight = num(l, 0, 14);
    } else if (lab == "# / TYPES OF OBSERV") {
      if (std::atoi(col(l, 0, 6).c_str()) > 0) nobs = std::atoi(col(l, 0, 6).c_str());
    } else if (lab == "LEAP SECONDS") {
      info.nLeapSeconds = std::atoi(col(l, 0, 6).c_str());
    } else if (lab == "TIME OF FIRST OBS" || lab == "TIME OF LAST OBS") {
      std::string t = fmtTime(std::atoi(col(l, 0, 6).c_str()), std::atoi(col(l, 6, 6).c_str()),
                              std::atoi(col(l, 12, 6).c_str()), std::atoi(col(l, 18, 6).c_str()),
                              std::atoi(col(l, 24, 6).c_str()), num(l, 30, 13));
      (lab == "TIME OF FIRST OBS" ? first : last) = t;
    } else if (lab == "END OF HEADER") {
      end = true;
      break;
    }
  }
  if (!end || !isObs) return -2;
  if (first.empty() || last.empty()) {  // scan the body for the first / last epoch
    int lines = nobs > 0 ? (nobs + 4) / 5 : 1;
    std::string f, e;
    while (std::getline(in, l)) {
      int flag, nsat;
      std::string t = epochTime(l, v3, &flag, &nsat);
      if (t.empty()) continue;  // observation record (or noise): look for the next epoch line
      if (t != "-") {
        if (f.empty()) f = t;
        e = t;
      }
      if (v3) continue;
      int skip = t == "-" ? nsat : (nsat > 12 ? (nsat - 1) / 12 : 0) + nsat * lines;
      for (int i = 0; i < skip && std::getline(in, l); ++i) {}
    }
    if (first.empty()) first = f;
    if (last.empty()) last = e.empty() ? f : e;
  }
  info.strStartDateTime = first;
  info.strEndDateTime = last;
  return 0;
}

// GPS-UTC in seconds at the given UTC date
int CStaticSlove::GetLeapSeconds(int y, int m, int, int, int, double) {
  static const int tab[][3] = {{2017, 1, 18}, {2015, 7, 17}, {2012, 7, 16}, {2009, 1, 15},
                               {2006, 1, 14}, {1999, 1, 13}, {1997, 7, 12}, {1996, 1, 11},
                               {1994, 7, 10}, {1993, 7, 9},  {1992, 7, 8},  {1991, 1, 7},
                               {1990, 1, 6},  {1988, 1, 5},  {1985, 7, 4},  {1983, 7, 3},
                               {1982, 7, 2},  {1981, 7, 1}};
  for (auto& t : tab)
    if (y > t[0] || (y == t[0] && m >= t[1])) return t[2];
  return 0;
}

// Sorts navigation files by the system in their first header line (RINEX 2: N GPS, G GLONASS;
// RINEX 3: system letter at column 41, M = mixed).
void CStaticSlove::GetBroadEphVectors(const std::vector<std::string>& files, VecEphGPS* gps,
                                      VecEphGPS* bds, VecEphGPS* gal, VecEphGlo* glo) {
  for (const std::string& f : files) {
    std::string p = ssl_open_path(f.c_str()), l;
    std::ifstream in(p);
    if (!in || !std::getline(in, l)) continue;
    char type = col(l, 20, 1)[0], sys = num(l, 0, 9) >= 3.0 ? col(l, 40, 1)[0] : 0;
    if (!sys) sys = type == 'G' ? 'R' : type == 'N' ? 'G' : 'M';
    if (gps && (sys == 'G' || sys == 'M' || sys == 'J')) gps->push_back({p});
    if (bds && (sys == 'C' || sys == 'M')) bds->push_back({p});
    if (gal && (sys == 'E' || sys == 'M')) gal->push_back({p});
    if (glo && (sys == 'R' || sys == 'M')) glo->push_back({p});
  }
}

void CStaticSlove::GetSp3EphVectors(const std::vector<std::string>& files, VecEphSp3* sp3) {
  for (const std::string& f : files) {
    std::string p = ssl_open_path(f.c_str());
    if (sp3 && std::ifstream(p).good()) sp3->push_back({p});
  }
}
