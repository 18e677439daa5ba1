// Stands in for the GNSS solver of StaticSloveLib: single point positioning and static baselines
// are handed to rtklib's rnx2rtkp (Debian package rtklib, found on PATH), run as a child process
// in a temporary directory. Progress comes from its "processing : <time>" lines on stderr; the
// listener's isAbort is polled while it runs and the child is killed on abort.
#include <fcntl.h>
#include <signal.h>
#include <spawn.h>
#include <sys/wait.h>
#include <unistd.h>
#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <ctime>
#include <filesystem>
#include <fstream>
#include <set>
#include <sstream>
#include "StaticSloveLib.h"

extern char** environ;
namespace fs = std::filesystem;

enum {  // BaseLineError codes of the program
  ERR_UNKNOWN = 10000, ERR_NOEPH = 10001, ERR_READOBS = 10002, ERR_COMMONEPOCH = 10003,
  ERR_PERIOD = 10004, ERR_FLOAT = 10010
};

// "yyyy-mm-dd hh:mm:ss" or "yyyy/mm/dd hh:mm:ss" -> seconds since 1970 (0 if unreadable)
static double secs(const std::string& t) {
  struct tm tm = {};
  double s = 0;
  if (std::sscanf(t.c_str(), "%d%*c%d%*c%d %d:%d:%lf", &tm.tm_year, &tm.tm_mon, &tm.tm_mday,
                  &tm.tm_hour, &tm.tm_min, &s) != 6)
    return 0;
  tm.tm_year -= 1900;
  tm.tm_mon -= 1;
  return (double)timegm(&tm) + s;
}

namespace {
struct TempDir {
  std::string path;
  TempDir() {
    std::string t = (fs::temp_directory_path() / "staticslove_XXXXXX").string();
    if (mkdtemp(&t[0])) path = t;
  }
  ~TempDir() {
    std::error_code ec;
    if (!path.empty()) fs::remove_all(path, ec);
  }
  std::string operator/(const char* f) const { return path + "/" + f; }
};

// Progress window: epochs t0..t1 of the data map to lo..hi percent.
struct Progress {
  ProgressListener* L;
  int lo, hi, last = -1;
  double t0, t1;
  void at(double t) {
    if (!L || t1 <= t0) return;
    int p = lo + (int)((hi - lo) * std::min(1.0, std::max(0.0, (t - t0) / (t1 - t0))));
    if (p != last) L->onProgressChanged(last = p);
  }
};
}  // namespace

// Runs rnx2rtkp with args; 0 done, 1 aborted, -1 could not run or failed.
static int runRtk(const std::vector<std::string>& args, const TempDir& dir, Progress& pr) {
  std::string err = dir / "stderr.txt";
  posix_spawn_file_actions_t fa;
  posix_spawn_file_actions_init(&fa);
  posix_spawn_file_actions_addopen(&fa, 0, "/dev/null", O_RDONLY, 0);
  posix_spawn_file_actions_addopen(&fa, 1, "/dev/null", O_WRONLY, 0);
  posix_spawn_file_actions_addopen(&fa, 2, err.c_str(), O_WRONLY | O_CREAT | O_TRUNC, 0600);
  std::vector<char*> argv;
  for (const std::string& a : args) argv.push_back(const_cast<char*>(a.c_str()));
  argv.push_back(nullptr);
  pid_t pid;
  int rc = posix_spawnp(&pid, "rnx2rtkp", &fa, nullptr, argv.data(), environ);
  posix_spawn_file_actions_destroy(&fa);
  if (rc != 0) {
    std::fprintf(stderr, "StaticSloveLib: cannot run rnx2rtkp (%s); install package rtklib\n",
                 std::strerror(rc));
    return -1;
  }
  std::ifstream in;
  std::string buf;
  for (;;) {
    int status = 0;
    pid_t w = waitpid(pid, &status, WNOHANG);
    if (!in.is_open()) in.open(err);
    if (in.is_open()) {  // newest "processing : yyyy/mm/dd hh:mm:ss" of the new stderr text
      std::string chunk((std::istreambuf_iterator<char>(in)), std::istreambuf_iterator<char>());
      in.clear();
      buf = buf.substr(buf.size() > 64 ? buf.size() - 64 : 0) + chunk;
      size_t k = buf.rfind("processing : ");
      if (k != std::string::npos && buf.size() >= k + 32) pr.at(secs(buf.substr(k + 13, 19)));
    }
    if (w == pid) return WIFEXITED(status) && WEXITSTATUS(status) == 0 ? 0 : -1;
    if (w < 0) return 0;  // reaped elsewhere: judge by the output file
    if (pr.L && pr.L->isAbort()) {
      kill(pid, SIGKILL);
      waitpid(pid, &status, 0);
      return 1;
    }
    usleep(100000);
  }
}

static void addNav(std::vector<std::string>& nav, std::set<std::string>& seen, const std::string& f) {
  if (!f.empty() && seen.insert(f).second) nav.push_back(f);
}
template <class V>
static void addNavs(std::vector<std::string>& nav, std::set<std::string>& seen, const V* v) {
  if (v) for (auto& e : *v) addNav(nav, seen, e.strFile);
}

struct PosLine { std::string time; double x, y, z, sd[6], ratio; int q; };
static std::vector<PosLine> readPos(const std::string& file, std::string* st, std::string* et) {
  std::vector<PosLine> out;
  std::ifstream in(file);
  std::string l;
  while (std::getline(in, l)) {
    if (l.empty()) continue;
    if (l[0] == '%') {
      if (st && l.compare(0, 13, "% obs start :") == 0) *st = l.substr(14, 21);
      if (et && l.compare(0, 13, "% obs end   :") == 0) *et = l.substr(14, 21);
      continue;
    }
    std::istringstream is(l);
    PosLine p;
    std::string d, t;
    double ns, age;
    if (!(is >> d >> t >> p.x >> p.y >> p.z >> p.q >> ns)) continue;
    for (double& s : p.sd) is >> s;
    if (!(is >> age >> p.ratio)) p.ratio = 0;
    p.time = d + " " + t;
    out.push_back(p);
  }
  return out;
}
static std::string dashDate(std::string t) {
  for (char& c : t) if (c == '/') c = '-';
  size_t e = t.find_last_not_of(' ');
  return e == std::string::npos ? "" : t.substr(0, e + 1);
}

// Single point solution of obs: robust mean position, time span, static flag.
static int spp(const std::string& obs, const std::vector<std::string>& nav, const TempDir& dir,
               const char* iono, Progress& pr, double* xyz, std::string* st, std::string* et,
               bool* isStatic) {
  std::ofstream(dir / "spp.conf") << "pos1-ionoopt =" << iono << "\npos1-tropopt =saas\n";
  std::vector<std::string> a = {"rnx2rtkp", "-k", dir / "spp.conf", "-p", "0", "-sys", "G,R,E,C,J",
                                "-e", "-t", "-o", dir / "spp.pos", obs};
  a.insert(a.end(), nav.begin(), nav.end());
  int rc = runRtk(a, dir, pr);
  if (rc != 0) return rc;
  std::vector<PosLine> p = readPos(dir / "spp.pos", st, et);
  if (p.empty()) return -1;
  double m[3] = {0, 0, 0}, lim = 1e30;
  for (int pass = 0; pass < 3; ++pass) {  // mean, then drop epochs beyond 3 rms
    double s[3] = {0, 0, 0}, ss = 0;
    int n = 0;
    for (auto& e : p) {
      double d2 = pass ? std::pow(e.x - m[0], 2) + std::pow(e.y - m[1], 2) + std::pow(e.z - m[2], 2) : 0;
      if (d2 > lim) continue;
      s[0] += e.x, s[1] += e.y, s[2] += e.z, ss += d2, ++n;
    }
    if (!n) break;
    for (int i = 0; i < 3; ++i) m[i] = s[i] / n;
    if (pass) lim = std::max(9 * ss / n, 25.0);
    if (pass == 2) *isStatic = std::sqrt(ss / n) < 20.0;
  }
  for (int i = 0; i < 3; ++i) xyz[i] = m[i];
  return 0;
}

int CStaticSlove::GetSPPCoord(const char* file, const VecEphGPS* gps, const VecEphGPS* bds,
                              const VecEphGPS* gal, const VecEphGlo* glo, SPPCoordInfo& out) {
  std::vector<std::string> nav;
  std::set<std::string> seen;
  addNavs(nav, seen, gps), addNavs(nav, seen, bds), addNavs(nav, seen, gal), addNavs(nav, seen, glo);
  if (nav.empty()) return ERR_NOEPH;
  RinexStaticHeadInfo h;
  if (GetFileHeadInfo(file, h) != 0) return ERR_READOBS;
  TempDir dir;
  Progress pr{listener, 0, 99, -1, secs(h.strStartDateTime), secs(h.strEndDateTime)};
  double xyz[3];
  std::string st, et;
  bool stat = true;
  if (dir.path.empty() || spp(ssl_open_path(file), nav, dir, "brdc", pr, xyz, &st, &et, &stat) != 0)
    return ERR_UNKNOWN;
  out.dCoordX = xyz[0], out.dCoordY = xyz[1], out.dCoordZ = xyz[2];
  out.bIsStatic = stat;
  out.strStartTime = st.empty() ? h.strStartDateTime : dashDate(st);
  out.strEndTime = et.empty() ? h.strEndDateTime : dashDate(et);
  return 0;
}

int CStaticSlove::GetStaticResult(const char* base, const char* rove, const VecEphGPS* gps,
                                  const VecEphGPS* bds, const VecEphGPS* gal, const VecEphGlo* glo,
                                  const VecEphSp3* sp3, double pcoBaseL1, double pcoRoveL1,
                                  double, double, double antHBase, double antHRove,
                                  const Static_ProcessOption& opt, StaticResult& res) {
  res.nError = ERR_UNKNOWN;
  std::vector<std::string> nav;
  std::set<std::string> seen;
  addNavs(nav, seen, gps), addNavs(nav, seen, bds), addNavs(nav, seen, gal), addNavs(nav, seen, glo);
  if (nav.empty()) return res.nError = ERR_NOEPH;
  bool precise = opt.EphType == 1 && sp3 && !sp3->empty();
  if (precise) addNavs(nav, seen, sp3);
  RinexStaticHeadInfo hb, hr;
  if (GetFileHeadInfo(base, hb) != 0 || GetFileHeadInfo(rove, hr) != 0)
    return res.nError = ERR_READOBS;
  double t0 = std::max(secs(hb.strStartDateTime), secs(hr.strStartDateTime));
  double t1 = std::min(secs(hb.strEndDateTime), secs(hr.strEndDateTime));
  if (t1 < t0) return res.nError = ERR_COMMONEPOCH;
  TempDir dir;
  if (dir.path.empty()) return res.nError;
  std::string baseFile = ssl_open_path(base), roveFile = ssl_open_path(rove);
  const char* iono = opt.IonModel == 1 ? "off" : "brdc";

  // base position (antenna phase centre) from its single point solution, else from its header
  Progress pr{listener, 1, 10, -1, secs(hb.strStartDateTime), secs(hb.strEndDateTime)};
  double rb[3] = {hb.dX, hb.dY, hb.dZ}, rr[3] = {hr.dX, hr.dY, hr.dZ}, blh[3];
  bool stat;
  int rc = spp(baseFile, nav, dir, iono, pr, rb, nullptr, nullptr, &stat);
  if (rc == 1) return res.nError;
  if (std::sqrt(rb[0] * rb[0] + rb[1] * rb[1] + rb[2] * rb[2]) < 6e6) return res.nError = ERR_READOBS;
  if (std::sqrt(rr[0] * rr[0] + rr[1] * rr[1] + rr[2] * rr[2]) < 6e6) {
    pr = Progress{listener, 10, 20, -1, secs(hr.strStartDateTime), secs(hr.strEndDateTime)};
    if (spp(roveFile, nav, dir, iono, pr, rr, nullptr, nullptr, &stat) == 1) return res.nError;
  }
  // antenna offsets (phase centre above the reference point) reduce both ends along the normal
  double offB = pcoBaseL1 + antHBase, offR = pcoRoveL1 + antHRove;
  ssl_xyz2blh(rb, blh);
  double up[3] = {std::cos(blh[0]) * std::cos(blh[1]), std::cos(blh[0]) * std::sin(blh[1]),
                  std::sin(blh[0])};
  for (int i = 0; i < 3; ++i) rb[i] -= offB * up[i];
  double len = std::sqrt(std::pow(rr[0] - rb[0], 2) + std::pow(rr[1] - rb[1], 2) + std::pow(rr[2] - rb[2], 2));

  int mode = opt.SolveMode, navsys = 0;
  bool ionofree = mode == 2 || (mode == 0 && opt.LcModeDistance > 0 && len > opt.LcModeDistance);
  const Static_SatelliteSystem& ss = opt.SatelliteSystem;
  navsys = (ss.bIsUseGPS ? 1 + 16 : 0) | (ss.bIsUseGlonass ? 4 : 0) | (ss.bIsUseGalileo ? 8 : 0) |
           (ss.bIsUseBDS ? 32 : 0);
  char conf[1024];
  std::snprintf(conf, sizeof conf,
                "pos1-posmode =static\npos1-frequency =%s\npos1-elmask =%g\npos1-navsys =%d\n"
                "pos1-ionoopt =%s\npos1-tropopt =saas\npos1-sateph =%s\n"
                "pos2-armode =continuous\npos2-arthres =%g\n"
                "ant1-antdelu =%.4f\nant2-antdelu =%.4f\n"
                "ant2-postype =xyz\nant2-pos1 =%.4f\nant2-pos2 =%.4f\nant2-pos3 =%.4f\n",
                mode == 1 ? "l1" : mode == 7 ? "l1+2+3" : "l1+2", opt.EleCutOff,
                navsys ? navsys : 1, ionofree ? "dual-freq" : iono, precise ? "precise" : "brdc",
                opt.LimitedRatio > 1 ? opt.LimitedRatio : 3.0, offR, offB, rb[0], rb[1], rb[2]);
  std::ofstream(dir / "static.conf") << conf;
  std::vector<std::string> a = {"rnx2rtkp", "-k", dir / "static.conf", "-e", "-t", "-y", "2",
                                "-o", dir / "static.pos"};
  if (opt.interval > 0) a.insert(a.end(), {"-ti", std::to_string(opt.interval)});
  a.insert(a.end(), {roveFile, baseFile});
  a.insert(a.end(), nav.begin(), nav.end());
  pr = Progress{listener, 20, 99, -1, t0, t1};
  if (runRtk(a, dir, pr) != 0) return res.nError;

  std::vector<PosLine> p = readPos(dir / "static.pos", nullptr, nullptr);
  if (p.empty()) return res.nError = ERR_COMMONEPOCH;
  if ((int)p.size() < opt.LeastEpoches) return res.nError = ERR_PERIOD;
  const PosLine& e = p.back();
  if (e.q != 1 && e.q != 2) return res.nError = ERR_FLOAT;
  // carrier-phase residual rms over the session ($SAT,week,tow,sat,frq,az,el,resp,resc,vsat,...)
  std::ifstream stat_in(dir / "static.pos.stat");
  std::string l;
  double s2 = 0;
  long n = 0;
  while (std::getline(stat_in, l)) {
    if (l.compare(0, 5, "$SAT,") != 0) continue;
    std::vector<std::string> f;
    std::stringstream ls(l);
    for (std::string x; std::getline(ls, x, ',');) f.push_back(x);
    if (f.size() > 9 && std::atoi(f[9].c_str()) == 1) s2 += std::pow(std::atof(f[8].c_str()), 2), ++n;
  }
  res.DX = e.x - rb[0], res.DY = e.y - rb[1], res.DZ = e.z - rb[2];
  res.RX = rb[0], res.RY = rb[1], res.RZ = rb[2];
  // rtklib prints sdxy etc. as sign(q)*sqrt(|q|)
  auto q = [](double s) { return s * std::fabs(s); };
  res.Q11 = q(e.sd[0]), res.Q22 = q(e.sd[1]), res.Q33 = q(e.sd[2]);
  res.Q12 = q(e.sd[3]), res.Q23 = q(e.sd[4]), res.Q13 = q(e.sd[5]);
  res.Ratio = e.ratio;
  res.Rms = n ? std::sqrt(s2 / n) : 0;
  res.state = e.q == 1 ? 4 : 5;
  res.strTime = dashDate(p.front().time);
  res.endTime = dashDate(e.time);
  return res.nError = 0;
}
