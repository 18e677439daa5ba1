// Stands in for the parameter fitting of the absent CoordConvertLib (CCoordinateCalculate):
// least squares from the control-point list (source WGS84 B/L/H, or plane N/E/h when
// nSourceType is 1, against known local x/y/h).
//   Calculate_SevernPar: seven parameters (model option.nMode_SevenPar: 0 Bursa, 1 Bursa
//     rigorous, 2 Helmert) between WGS84 ECEF and the known points lifted to ECEF on the
//     system's ellipsoid and projection (height: known h, or the source height when the point's
//     height is not used); points with bUsePlane, at least three. The result keeps the system's
//     ellipsoid and projection and switches the plane and height models off.
//   Calculate_HAndVPar: plane similarity (four parameters; origin at the centroid for horizontal
//     adjustment, nMode_FourPar 0 or nConvertMode 3, else at 0/0) from bUsePlane points, then
//     height from bUseHeight points: vertical balancing (nHeightFittingMode 4 or nConvertMode 3)
//     or the height-anomaly polynomial with 1 (average), 3 (plane) or 6 (surface) terms
//     (mode 0, 1, 2; mode 3 picks by the number of points).
//   Calculate_Precision: residuals known - computed through the fitted system.
#include "ccl.h"
#include "lsq.h"
#include <algorithm>
#include <array>
#include <cmath>

static const double D2R = M_PI / 180.0;
static const CoordinateSystem_EllipsoidParameter kWGS84;  // default ellipsoid is WGS84

bool CCoordinateCalculate::Calculate_SevernPar() {
  std::vector<std::array<double, 3>> src, dst;
  Ellipsoid wgs(kWGS84), loc(system.EllipsoidPar);
  Projector prj(loc, system.ProjectPar);
  for (const auto& d : points) {
    if (d.nSourceType != 0 || !d.bUsePlane) continue;
    std::array<double, 3> a, b;
    BLHtoXYZ(wgs, d.dSourceB, d.dSourceL, d.dSourceH, a.data());
    double B, L;
    prj.inverse(d.dKnownx, d.dKnowny, B, L);
    BLHtoXYZ(loc, B, L, d.bUseHeight ? d.dKnownh : d.dSourceH, b.data());
    src.push_back(a);
    dst.push_back(b);
  }
  size_t n = src.size();
  if (n < 3) return false;
  int mode = option.nMode_SevenPar >= 0 && option.nMode_SevenPar <= 2 ? option.nMode_SevenPar : 0;
  // Solve about the source centroid g: dst = g + t' + M (src - g), p = t', rx, ry, rz, m
  // (frame rotations, radians); Gauss-Newton with the small-angle Jacobian.
  double g[3] = {0, 0, 0};
  for (auto& a : src) for (int i = 0; i < 3; ++i) g[i] += a[i] / n;
  std::vector<double> p(7, 0.0), dp;
  for (int it = 0; it < 10; ++it) {
    double M[9];
    SevenMatrix(p[3], p[4], p[5], p[6], mode == 1, M);
    lsq::Normal ne(7);
    for (size_t k = 0; k < n; ++k) {
      double u[3] = {src[k][0] - g[0], src[k][1] - g[1], src[k][2] - g[2]};
      double J[3][7] = {{1, 0, 0, 0, -u[2], u[1], u[0]},
                        {0, 1, 0, u[2], 0, -u[0], u[1]},
                        {0, 0, 1, -u[1], u[0], 0, u[2]}};
      for (int i = 0; i < 3; ++i) {
        double pred = g[i] + p[i] + M[i * 3] * u[0] + M[i * 3 + 1] * u[1] + M[i * 3 + 2] * u[2];
        ne.add(J[i], dst[k][i] - pred);
      }
    }
    if (!ne.solve(dp)) return false;
    double step = 0;
    for (int i = 0; i < 7; ++i) { p[i] += dp[i]; step += std::fabs(dp[i]); }
    if (step < 1e-12) break;
  }
  // back to the model about the ECEF origin: t = g + t' - M g
  double M[9];
  SevenMatrix(p[3], p[4], p[5], p[6], mode == 1, M);
  double t[3];
  for (int i = 0; i < 3; ++i) t[i] = g[i] + p[i] - (M[i * 3] * g[0] + M[i * 3 + 1] * g[1] + M[i * 3 + 2] * g[2]);
  double sign = mode == 2 ? -1 : 1;
  result = system;
  CoordinateSystem_SevenParameter& s = result.SevenPar;
  s.bUse = true; s.nMode = mode;
  s.ddX = t[0]; s.ddY = t[1]; s.ddZ = t[2];
  s.dRX = sign * p[3] / D2R; s.dRY = sign * p[4] / D2R; s.dRZ = sign * p[5] / D2R;
  s.dK = p[6]; s.dX0 = s.dY0 = s.dZ0 = 0;
  result.FourPar.bUse = result.HeightFittingPar.bUse = result.VerPar.bUse = result.CorrectPar.bUse = false;
  return true;
}

// Least squares of h-type observations on polynomial terms of (u, v), reduced to fewer terms
// when the points cannot carry more; returns the number of terms used (coefficients in c).
static int fitSurface(const std::vector<std::array<double, 3>>& pts, int terms, double s, std::vector<double>& c) {
  static const int kSteps[] = {6, 3, 1};
  for (int t : kSteps) {
    if (t > terms || t > (int)pts.size()) continue;
    lsq::Normal ne(t);
    for (auto& q : pts) {
      double u = q[0] / s, v = q[1] / s, row[6] = {1, u, v, u * u, u * v, v * v};
      ne.add(row, q[2]);
    }
    if (ne.solve(c)) return t;
  }
  return 0;
}

bool CCoordinateCalculate::Calculate_HAndVPar(bool bUseSevenPar) {
  CoordinateSystem_Parameter sys = system;
  if (!bUseSevenPar) sys.SevenPar.bUse = false;
  sys.FourPar.bUse = sys.HeightFittingPar.bUse = sys.VerPar.bUse = sys.CorrectPar.bUse = false;
  CCoordinateConvert cv;
  cv.SetCoordinateSystem(sys);
  std::vector<xyhCoord> g(points.size());
  for (size_t i = 0; i < points.size(); ++i) {
    const auto& d = points[i];
    if (d.nSourceType == 1) g[i] = {d.dSourceB, d.dSourceL, d.dSourceH};
    else cv.ToGrid({d.dSourceB, d.dSourceL, d.dSourceH}, g[i]);
  }
  // plane: x' = Ox + dCx + a (x - Ox) - b (y - Oy), y' = Oy + dCy + b (x - Ox) + a (y - Oy)
  double xm = 0, ym = 0;
  int np = 0;
  for (size_t i = 0; i < points.size(); ++i)
    if (points[i].bUsePlane) { xm += g[i].dx; ym += g[i].dy; ++np; }
  CoordinateSystem_FourParameter& f = sys.FourPar;
  if (np > 0) {
    xm /= np; ym /= np;
    std::vector<double> p = {0, 0, 1, 0};  // t'x, t'y about the centroid, a, b
    lsq::Normal ne(np > 1 ? 4 : 2);
    for (size_t i = 0; i < points.size(); ++i) {
      if (!points[i].bUsePlane) continue;
      double u = g[i].dx - xm, v = g[i].dy - ym;
      double r1[4] = {1, 0, u, -v}, r2[4] = {0, 1, v, u};
      ne.add(r1, points[i].dKnownx - xm);  // one point: translation only (first two columns)
      ne.add(r2, points[i].dKnowny - ym);
    }
    std::vector<double> x;
    if (!ne.solve(x)) return false;
    for (size_t i = 0; i < x.size(); ++i) p[i] = x[i];
    bool centroid = option.nConvertMode == 3 || option.nMode_FourPar == 0;
    double ox = centroid ? xm : 0, oy = centroid ? ym : 0;
    f.bUse = true;
    f.dOrgx = ox; f.dOrgy = oy;
    f.dCx = xm + p[0] - ox - p[2] * (xm - ox) + p[3] * (ym - oy);
    f.dCy = ym + p[1] - oy - p[3] * (xm - ox) - p[2] * (ym - oy);
    f.dCk = std::hypot(p[2], p[3]);
    f.dCa = std::atan2(p[3], p[2]) / D2R;
    cv.Four = f;
    for (auto& c : g) cv.GridForward(c);
  }
  // height: observed anomaly (computed h - known h) at the plane-corrected positions
  std::vector<std::array<double, 3>> hp;
  double hx = 0, hy = 0;
  for (size_t i = 0; i < points.size(); ++i)
    if (points[i].bUseHeight) { hx += g[i].dx; hy += g[i].dy; hp.push_back({g[i].dx, g[i].dy, g[i].dh - points[i].dKnownh}); }
  if (!hp.empty()) {
    hx /= hp.size(); hy /= hp.size();
    double s = 1;
    for (auto& q : hp) { q[0] -= hx; q[1] -= hy; s = std::max(s, std::max(std::fabs(q[0]), std::fabs(q[1]))); }
    std::vector<double> c;
    if (option.nConvertMode == 3 || option.nHeightFittingMode == 4) {
      for (auto& q : hp) q[2] = -q[2];  // balancing adds its correction
      int t = fitSurface(hp, 3, s, c);
      CoordinateSystem_VerticalBalancingParameter& v = sys.VerPar;
      v.bUse = t > 0; v.dOrgx = hx; v.dOrgy = hy;
      v.ddH = t > 0 ? c[0] : 0;
      v.dNorthSlope = t == 3 ? c[1] / s * 1e6 : 0;
      v.dEastSlope = t == 3 ? c[2] / s * 1e6 : 0;
    } else {
      static const int kTerms[] = {0, 1, 3, 6};
      int m = option.nHeightFittingMode;
      int want = m >= 0 && m <= 2 ? kTerms[m + 1] : (hp.size() >= 6 ? 6 : hp.size() >= 3 ? 3 : 1);
      int t = fitSurface(hp, want, s, c);
      c.resize(6, 0.0);
      CoordinateSystem_HeightFittingParameter& h = sys.HeightFittingPar;
      h.bUse = t > 0; h.x0 = hx; h.y0 = hy;
      h.a0 = c[0]; h.a1 = c[1] / s; h.a2 = c[2] / s;
      h.a3 = c[3] / (s * s); h.a4 = c[4] / (s * s); h.a5 = c[5] / (s * s);
    }
  }
  result = sys;
  return np > 0 || !hp.empty();
}

bool CCoordinateCalculate::Calculate_Precision() {
  CCoordinateConvert cv;
  cv.SetCoordinateSystem(result);
  for (auto& d : points) {
    xyhCoord c{d.dSourceB, d.dSourceL, d.dSourceH};
    if (d.nSourceType == 1) cv.GridForward(c);
    else cv.BLHToxyh({d.dSourceB, d.dSourceL, d.dSourceH}, c);
    d.dResidualPlane = std::hypot(d.dKnownx - c.dx, d.dKnowny - c.dy);
    d.dResidualHeight = d.dKnownh - c.dh;
    d.dHeightByFitting = c.dh;
  }
  return !points.empty();
}
