// Stands in for the network adjustment of StaticSloveLib (CAdjustCalculate): least-squares
// adjustment of GNSS baseline vectors with their covariances in WGS84 XYZ (free / minimally
// constrained with a chi-square test of the variance factor, then constrained to the WGS84
// control points), a 2D adjustment of the projected baselines (projection through the
// CoordConvertListener) on the local plane control points with scale and rotation, and a fit of
// the height anomaly to the local height control points.
#include <algorithm>
#include <array>
#include <cmath>
#include <map>
#include <numeric>
#include "StaticSloveLib.h"
#include "lsq.h"

namespace {
// regularized lower incomplete gamma P(a, x)
double gammaP(double a, double x) {
  if (x <= 0) return 0;
  double lg = std::lgamma(a);
  if (x < a + 1) {
    double ap = a, sum = 1 / a, del = sum;
    for (int n = 0; n < 500 && std::fabs(del) > std::fabs(sum) * 1e-15; ++n) sum += del *= x / ++ap;
    return sum * std::exp(-x + a * std::log(x) - lg);
  }
  double b = x + 1 - a, c = 1e300, d = 1 / b, h = d;
  for (int i = 1; i < 500; ++i) {
    double an = -i * (i - a);
    b += 2;
    d = an * d + b, c = b + an / c;
    if (std::fabs(d) < 1e-300) d = 1e-300;
    if (std::fabs(c) < 1e-300) c = 1e-300;
    d = 1 / d;
    double del = d * c;
    h *= del;
    if (std::fabs(del - 1) < 1e-15) break;
  }
  return 1 - std::exp(-x + a * std::log(x) - lg) * h;
}
double chi2inv(double p, int r) {
  double lo = 0, hi = r + 20 * std::sqrt(2.0 * r) + 100;
  for (int i = 0; i < 200; ++i) {
    double m = (lo + hi) / 2;
    (gammaP(r / 2.0, m / 2) < p ? lo : hi) = m;
  }
  return (lo + hi) / 2;
}

struct Line {      // a usable baseline between points i -> j (indices into the point list)
  int i, j;
  double d[3];     // observed vector
  double Q[9];     // its covariance (scaled by BSStdLoef^2)
  double W[9];     // whitening matrix W with W Q W^T = I (lower triangular)
};
int find(std::vector<int>& up, int a) { return up[a] == a ? a : up[a] = find(up, up[a]); }

// Lower Cholesky factor of a symmetric positive definite n x n matrix and its inverse.
bool whiten(const double* Q, double* W, int n) {
  std::vector<double> L(Q, Q + n * n);
  if (!lsq::cholesky(L, n)) return false;
  for (int c = 0; c < n; ++c) {  // W = L^-1 column by column
    std::vector<double> e(n, 0.0);
    e[c] = 1;
    for (int r = 0; r < n; ++r) {
      double s = e[r];
      for (int k = 0; k < r; ++k) s -= L[r * n + k] * e[k];
      e[r] = s / L[r * n + r];
    }
    for (int r = 0; r < n; ++r) W[r * n + c] = r < c ? 0 : e[r];
  }
  return true;
}

// Usable lines between the named points; comp receives the connected component of each point.
std::vector<Line> usableLines(const std::vector<StaticResult>& in, const std::vector<std::string>& names,
                              double k, std::vector<int>& comp) {
  std::map<std::string, int> idx;
  for (size_t n = 0; n < names.size(); ++n) idx.emplace(names[n], (int)n);
  std::vector<Line> out;
  comp.resize(names.size());
  std::iota(comp.begin(), comp.end(), 0);
  for (const StaticResult& b : in) {
    auto i = idx.find(b.strBasePointName), j = idx.find(b.strRovePointName);
    if (i == idx.end() || j == idx.end() || i->second == j->second) continue;
    Line l{i->second, j->second, {b.DX, b.DY, b.DZ},
           {b.Q11, b.Q12, b.Q13, b.Q12, b.Q22, b.Q23, b.Q13, b.Q23, b.Q33}, {}};
    for (double& q : l.Q) q *= k * k;
    if (!whiten(l.Q, l.W, 3)) {  // no usable covariance: 5 mm + 1 ppm per component
      double len = std::sqrt(b.DX * b.DX + b.DY * b.DY + b.DZ * b.DZ), s0 = k * (0.005 + 1e-6 * len);
      for (int a = 0; a < 9; ++a) l.Q[a] = a % 4 == 0 ? s0 * s0 : 0;
      whiten(l.Q, l.W, 3);
    }
    out.push_back(l);
    comp[find(comp, l.i)] = find(comp, l.j);
  }
  for (size_t n = 0; n < names.size(); ++n) comp[n] = find(comp, (int)n);
  return out;
}

// Adds the whitened rows of one vector observation: sum over (col, coef) of coef*x = l.
void addVector(lsq::Normal& ne, int dim, const double* W, const std::vector<std::vector<std::pair<int, double>>>& rows,
               const double* l) {
  for (int r = 0; r < dim; ++r) {
    std::vector<double> a(ne.size(), 0.0);
    double lr = 0;
    for (int m = 0; m <= r; ++m) {
      for (auto& c : rows[m]) a[c.first] += W[r * dim + m] * c.second;
      lr += W[r * dim + m] * l[m];
    }
    ne.add(a, lr);
  }
}
double normW(const double* W, const double* v, int dim) {
  double s = 0;
  for (int r = 0; r < dim; ++r) {
    double t = 0;
    for (int m = 0; m <= r; ++m) t += W[r * dim + m] * v[m];
    s += t * t;
  }
  return s;
}
// variance of x[a] - x[b] (-1 = fixed)
double varDiff(const std::vector<double>& Q, int n, int a, int b) {
  double qa = a < 0 ? 0 : Q[a * n + a], qb = b < 0 ? 0 : Q[b * n + b];
  double qab = a < 0 || b < 0 ? 0 : Q[a * n + b];
  return qa + qb - 2 * qab;
}
}  // namespace

bool CAdjustCalculate::GetData(const std::vector<StaticResult>& lines,
                               const std::vector<Static_AdjustPoint>& pts,
                               const Static_NetAdjustConfig& cfg) {
  lines_ = lines, pts_ = pts, cfg_ = cfg;
  freeRes = constRes = Static_AdjustBaseResult();
  res2D = Static_Adjust2DResult();
  std::vector<std::string> names;
  for (auto& p : pts_) names.push_back(p.PName);
  std::vector<int> comp;
  return !usableLines(lines_, names, 1, comp).empty();
}

bool CAdjustCalculate::WGS84NetAdjust(bool isFree) {
  Static_AdjustBaseResult& res = isFree ? freeRes : constRes;
  res = Static_AdjustBaseResult();
  const int np = (int)pts_.size();
  std::vector<std::string> names;
  for (auto& p : pts_) names.push_back(p.PName);
  double k = cfg_.BSStdLoef > 0 ? cfg_.BSStdLoef : 1.0;
  std::vector<int> comp;
  std::vector<Line> lines = usableLines(lines_, names, k, comp);
  std::vector<char> used(np, 0);
  for (auto& l : lines) used[l.i] = used[l.j] = 1;

  // datum: fixed points hold their coordinates; the others get 3 unknowns each
  std::vector<int> col(np, -1);
  std::vector<std::array<double, 3>> X(np);
  std::map<int, std::vector<int>> members;  // component -> used points
  for (int n = 0; n < np; ++n) {
    const Static_AdjustPoint& p = pts_[n];
    X[n] = {p.dWGS84Pos_X, p.dWGS84Pos_Y, p.dWGS84Pos_Z};
    if (used[n]) members[comp[n]].push_back(n);
  }
  auto controlled = [&](int n) { return pts_[n].RelatedCP.bWGS84Controled; };
  auto fix = [&](int n) {
    const Static_ControlPoint& c = pts_[n].RelatedCP;
    if (c.bWGS84Controled) X[n] = {c.dWGS84SpaPos_X, c.dWGS84SpaPos_Y, c.dWGS84SpaPos_Z};
    col[n] = -2;
  };
  bool inner = isFree && cfg_.FreeAjustType == 1;
  for (auto& m : members) {
    auto ctl = std::find_if(m.second.begin(), m.second.end(), controlled);
    if (isFree && !inner) fix(ctl != m.second.end() ? *ctl : m.second.front());
    if (!isFree) {
      if (ctl == m.second.end()) {  // no control in this part of the network: left out
        for (int n : m.second) used[n] = 0;
        continue;
      }
      for (int n : m.second) if (controlled(n)) fix(n);
    }
  }
  int nu = 0;
  for (int n = 0; n < np; ++n) if (used[n] && col[n] == -1) col[n] = nu, nu += 3;
  std::vector<Line> act;
  for (auto& l : lines) if (used[l.i]) act.push_back(l);
  if (act.empty()) return false;

  lsq::Normal ne(std::max(nu, 1));
  for (auto& l : act) {
    std::vector<std::vector<std::pair<int, double>>> rows(3);
    double obs[3];
    for (int a = 0; a < 3; ++a) {
      obs[a] = l.d[a] - (X[l.j][a] - X[l.i][a]);
      if (col[l.j] >= 0) rows[a].push_back({col[l.j] + a, 1.0});
      if (col[l.i] >= 0) rows[a].push_back({col[l.i] + a, -1.0});
    }
    addVector(ne, 3, l.W, rows, obs);
  }
  if (inner) {  // minimum-norm datum: the corrections of each part sum to zero per axis
    double w = 0;
    for (int c = 0; c < nu; ++c) w += ne.N()[c * nu + c];
    w /= std::max(nu, 1);
    for (auto& m : members)
      for (int a = 0; a < 3; ++a) {
        std::vector<double> g(nu, 0.0);
        for (int n : m.second) if (col[n] >= 0) g[col[n] + a] = 1;
        ne.add(g, 0, w);
      }
  }
  std::vector<double> x, Q;
  if (nu > 0 && (!ne.solve(x) || !ne.inverse(Q))) return false;
  for (int n = 0; n < np; ++n)
    if (col[n] >= 0) for (int a = 0; a < 3; ++a) X[n][a] += x[col[n] + a];

  double vtpv = 0;
  for (auto& l : act) {
    Static_Adjust3DLine o;
    o.stPoint = names[l.i], o.endPoint = names[l.j];
    o.DX = l.d[0], o.DY = l.d[1], o.DZ = l.d[2];
    double v[3];
    for (int a = 0; a < 3; ++a) v[a] = X[l.j][a] - X[l.i][a] - l.d[a];
    o.dVdX = v[0], o.dVdY = v[1], o.dVdZ = v[2];
    vtpv += normW(l.W, v, 3);
    double* q[3] = {&o.QXYZ00, &o.QXYZ11, &o.QXYZ22};
    for (int a = 0; a < 3; ++a)
      *q[a] = nu ? varDiff(Q, nu, col[l.j] < 0 ? -1 : col[l.j] + a, col[l.i] < 0 ? -1 : col[l.i] + a) : 0;
    res.Used3dLines.push_back(o);
  }
  int defect = inner ? 3 * (int)members.size() : 0;
  int r = 3 * (int)act.size() - (nu - defect);
  res.X2CheckValue = vtpv;
  if (r > 0) {
    double alpha = cfg_.SignificaceLevel > 0 && cfg_.SignificaceLevel < 1 ? 1 - cfg_.SignificaceLevel : 0.05;
    res.X2CheckLimit0 = chi2inv(alpha / 2, r);
    res.X2CheckLimit1 = chi2inv(1 - alpha / 2, r);
    res.IsX2checkEligible = vtpv >= res.X2CheckLimit0 && vtpv <= res.X2CheckLimit1;
    res.FCB = std::max(vtpv / r, 1e-8);
    for (auto& o : res.Used3dLines) o.QXYZ00 *= res.FCB, o.QXYZ11 *= res.FCB, o.QXYZ22 *= res.FCB;
  }
  for (int n = 0; n < np; ++n) {
    if (!used[n]) continue;
    Static_AdjustPoint p = pts_[n];
    p.dWGS84PosAjusted_X = X[n][0], p.dWGS84PosAjusted_Y = X[n][1], p.dWGS84PosAjusted_Z = X[n][2];
    res.UsedPoints.push_back(p);
  }
  return true;
}

bool CAdjustCalculate::Local2DNetAdjust() {
  res2D = Static_Adjust2DResult();
  if (!conv || freeRes.UsedPoints.empty()) return false;
  std::vector<Static_AdjustPoint> P = freeRes.UsedPoints;  // constrained coordinates where known
  for (auto& p : P)
    for (auto& c : constRes.UsedPoints)
      if (c.PName == p.PName)
        p.dWGS84PosAjusted_X = c.dWGS84PosAjusted_X, p.dWGS84PosAjusted_Y = c.dWGS84PosAjusted_Y,
        p.dWGS84PosAjusted_Z = c.dWGS84PosAjusted_Z;
  auto proj = [&](const double* xyz) {
    double blh[3];
    ssl_xyz2blh(xyz, blh);
    tagCoordBLH b;
    tagCoordxyh o;
    b.dB = blh[0] * 180 / M_PI, b.dL = blh[1] * 180 / M_PI, b.dH = blh[2];
    conv->BLHtoxyh(&b, &o);
    return o;
  };
  const int np = (int)P.size();
  std::vector<std::string> names;
  std::vector<std::array<double, 3>> X(np);
  std::vector<tagCoordxyh> G(np);  // projected coordinates of the adjusted points
  for (int n = 0; n < np; ++n) {
    names.push_back(P[n].PName);
    X[n] = {P[n].dWGS84PosAjusted_X, P[n].dWGS84PosAjusted_Y, P[n].dWGS84PosAjusted_Z};
    G[n] = proj(X[n].data());
  }
  double k = cfg_.BSStdLoef > 0 ? cfg_.BSStdLoef : 1.0;
  std::vector<int> comp;
  std::vector<Line> lines = usableLines(lines_, names, k, comp);

  // projected observations: d(N,E) of the observed vector from the start point, covariance
  // J Q J^T with the numerical Jacobian of the projection
  struct L2 { int i, j; double d[2], Q[4], W[4]; };
  std::vector<L2> obs;
  for (auto& l : lines) {
    L2 o{l.i, l.j, {}, {}, {}};
    double e[3], J[2][3];
    for (int a = 0; a < 3; ++a) e[a] = X[l.i][a] + l.d[a];
    tagCoordxyh end = proj(e);
    o.d[0] = end.dx - G[l.i].dx, o.d[1] = end.dy - G[l.i].dy;
    for (int a = 0; a < 3; ++a) {
      double p1[3] = {X[l.i][0], X[l.i][1], X[l.i][2]}, p2[3] = {p1[0], p1[1], p1[2]};
      p1[a] += 0.5, p2[a] -= 0.5;
      tagCoordxyh g1 = proj(p1), g2 = proj(p2);
      J[0][a] = g1.dx - g2.dx, J[1][a] = g1.dy - g2.dy;
    }
    for (int r = 0; r < 2; ++r)
      for (int c = 0; c < 2; ++c) {
        double s = 0;
        for (int a = 0; a < 3; ++a)
          for (int b = 0; b < 3; ++b) s += J[r][a] * l.Q[a * 3 + b] * J[c][b];
        o.Q[r * 2 + c] = s;
      }
    if (!whiten(o.Q, o.W, 2)) continue;
    obs.push_back(o);
  }

  // datum: local plane control points are fixed; a part without one keeps its first point
  std::vector<int> col(np, -1);
  std::vector<double> N(np), E(np);
  std::map<int, int> ctlCount;
  for (int n = 0; n < np; ++n) {
    N[n] = G[n].dx, E[n] = G[n].dy;
    const Static_ControlPoint& c = P[n].RelatedCP;
    if (c.bLocalControled_Plane) N[n] = c.dLocalPos_N, E[n] = c.dLocalPos_E, col[n] = -2, ++ctlCount[comp[n]];
  }
  bool simil = false;  // scale and rotation unknowns when a part has two plane control points
  for (int n = 0; n < np; ++n) {
    if (!ctlCount.count(comp[n])) ctlCount[comp[n]] = 0, col[n] = -2;
    simil = simil || ctlCount[comp[n]] >= 2;
  }
  int nu = 0;
  for (int n = 0; n < np; ++n) if (col[n] == -1) col[n] = nu, nu += 2;
  int ia = nu;  // columns of a = s cos(t), b = s sin(t)
  if (simil) nu += 2;

  double A = 1, B = 0, vtpv = 0;
  std::vector<double> x, Q;
  int iter = std::max(2, std::min(cfg_.NumOfIteration, 10));
  for (int it = 0; it < iter && nu > 0; ++it) {
    lsq::Normal ne(nu);
    for (auto& o : obs) {
      // N_j - N_i = a dN - b dE, E_j - E_i = b dN + a dE; weights of the rotated observation
      double Rq[4] = {A * o.Q[0] - B * o.Q[2], A * o.Q[1] - B * o.Q[3], B * o.Q[0] + A * o.Q[2],
                      B * o.Q[1] + A * o.Q[3]};
      double RQR[4] = {Rq[0] * A - Rq[1] * B, Rq[0] * B + Rq[1] * A, Rq[2] * A - Rq[3] * B,
                       Rq[2] * B + Rq[3] * A};
      double W[4];
      if (!whiten(RQR, W, 2)) continue;
      std::vector<std::vector<std::pair<int, double>>> rows(2);
      double l[2] = {simil ? 0 : o.d[0], simil ? 0 : o.d[1]};
      double* c0[2] = {N.data(), E.data()};
      for (int a = 0; a < 2; ++a) {
        if (col[o.j] >= 0) rows[a].push_back({col[o.j] + a, 1.0}); else l[a] -= c0[a][o.j];
        if (col[o.i] >= 0) rows[a].push_back({col[o.i] + a, -1.0}); else l[a] += c0[a][o.i];
      }
      if (simil) {
        rows[0].push_back({ia, -o.d[0]}), rows[0].push_back({ia + 1, o.d[1]});
        rows[1].push_back({ia, -o.d[1]}), rows[1].push_back({ia + 1, -o.d[0]});
      }
      addVector(ne, 2, W, rows, l);
    }
    if (!ne.solve(x) || !ne.inverse(Q)) return false;
    double dA = simil ? x[ia] - A : 0, dB = simil ? x[ia + 1] - B : 0;
    if (simil) A = x[ia], B = x[ia + 1];
    if (std::fabs(dA) + std::fabs(dB) < 1e-12) break;
  }
  std::vector<double> Na = N, Ea = E;
  for (int n = 0; n < np; ++n) if (col[n] >= 0) Na[n] = x[col[n]], Ea[n] = x[col[n] + 1];
  for (auto& o : obs) {
    double vN = (Na[o.j] - Na[o.i]) - (A * o.d[0] - B * o.d[1]);
    double vE = (Ea[o.j] - Ea[o.i]) - (B * o.d[0] + A * o.d[1]);
    double s2 = A * A + B * B, v[2] = {(A * vN + B * vE) / s2, (-B * vN + A * vE) / s2};
    vtpv += normW(o.W, v, 2);
    Static_Adjust2DLine r;
    r.stPoint = names[o.i], r.endPoint = names[o.j];
    r.Dx = o.d[0], r.Dy = o.d[1], r.dVdN = v[0], r.dVdE = v[1];
    if (nu) {
      r.QNE00 = varDiff(Q, nu, col[o.j] < 0 ? -1 : col[o.j], col[o.i] < 0 ? -1 : col[o.i]);
      r.QNE11 = varDiff(Q, nu, col[o.j] < 0 ? -1 : col[o.j] + 1, col[o.i] < 0 ? -1 : col[o.i] + 1);
    }
    res2D.Ajust2DLines.push_back(r);
  }
  int red = 2 * (int)obs.size() - nu;
  if (red > 0)
    for (auto& r : res2D.Ajust2DLines) r.QNE00 *= vtpv / red, r.QNE11 *= vtpv / red;

  // height anomaly fit on the local height control points, per HeightFitMod
  std::vector<int> hc;
  for (int n = 0; n < np; ++n) if (P[n].RelatedCP.bLocalControled_Height) hc.push_back(n);
  HFixPar& H = res2D.HPs;
  int nh = (int)hc.size(), mode = cfg_.HeightFitMod;
  int terms = !nh ? 0 : mode == 1 ? 1 : nh >= 6 && mode != 2 ? 6 : nh >= 3 ? 3 : 1;
  double coef[6] = {0, 0, 0, 0, 0, 0};
  for (int n : hc) H.X0 += Na[n] / nh, H.Y0 += Ea[n] / nh;
  double s = 1;
  for (int n : hc) s = std::max({s, std::fabs(Na[n] - H.X0), std::fabs(Ea[n] - H.Y0)});
  for (; terms > 0; terms = terms == 6 ? 3 : terms == 3 ? 1 : 0) {  // lower order if singular
    lsq::Normal ne(terms);
    for (int n : hc) {
      double u = (Na[n] - H.X0) / s, w = (Ea[n] - H.Y0) / s, a[6] = {1, u, w, u * u, u * w, w * w};
      ne.add(a, G[n].dh - P[n].RelatedCP.dLocalPos_h);
    }
    std::vector<double> c;
    if (!ne.solve(c)) continue;
    for (int t = 0; t < terms; ++t) coef[t] = c[t] / std::pow(s, t == 0 ? 0 : t < 3 ? 1 : 2);
    break;
  }
  H.A = coef[0], H.B = coef[1], H.C = coef[2], H.D = coef[3], H.E = coef[4], H.F = coef[5];
  for (int n = 0; n < np; ++n) {
    Static_AdjustPoint p = P[n];
    double u = Na[n] - H.X0, w = Ea[n] - H.Y0;
    p.dLocalPosAjusted_N = Na[n], p.dLocalPosAjusted_E = Ea[n];
    p.dLocalPosAjusted_h = p.RelatedCP.bLocalControled_Height
                               ? p.RelatedCP.dLocalPos_h
                               : G[n].dh - (H.A + H.B * u + H.C * w + H.D * u * u + H.E * u * w + H.F * w * w);
    res2D.UsedPoints.push_back(p);
  }
  return true;
}
