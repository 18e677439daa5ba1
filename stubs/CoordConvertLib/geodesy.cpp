// Stands in for the geodesy core of the absent CoordConvertLib: ellipsoid, geodetic <-> ECEF,
// and the map projections of CoordinateSystem_ProjectParameter.nType.
//   Gauss (0, and any type without its own formula), TM (2, 221, 129, 216): transverse Mercator
//     by the Krueger series to n^6, origin latitude dReferenceLatitude, scale dTK; Gauss also
//     lifts the projection surface by dProjectionHeight (scale * (1 + H/a)).
//   UTM (1, 228; south 229): TM with k 0.9996, false east 500000, false north 0 / 10000000.
//   TM south (222) and bSouth: south-orientated axes, x = dTx - north, y = dTy - east.
//   Mercator (5, 173), Lambert conformal conic 1SP (6, 161) and 2SP (7, 162), oblique/double
//   stereographic (3, 4, 214, 215), Romania Stereo 1930/1970 (8, 9: double stereographic with
//   their fixed constants), Cassini-Soldner (112), Swiss oblique Mercator (213).
//   Hotine oblique Mercator (191: centre dReferenceLatitude/dCentralMeridian, azimuth dAzimuth,
//   grid angle dGridAngle, scale dTK, false origin at the centre) and Krovak (151: centre
//   latitude dReferenceLatitude, origin longitude dCentralMeridian, cone-axis co-latitude
//   dAzimuth, pseudo standard parallel dParallel1 or 78.5, scale dTK; bSouth gives positive
//   southing/westing).
#include "ccl.h"
#include <algorithm>
#include <cmath>

static const double D2R = M_PI / 180.0;

Ellipsoid::Ellipsoid(double a_, double invf) : a(a_) {
  // df is the inverse flattening (e.g. 298.257223563); a value below 1 is taken as f itself
  f = invf <= 0 ? 0 : (invf < 1 ? invf : 1.0 / invf);
  e2 = f * (2 - f);
  e = std::sqrt(e2);
}
Ellipsoid::Ellipsoid(const CoordinateSystem_EllipsoidParameter& p) : Ellipsoid(p.da, p.df) {}

void BLHtoXYZ(const Ellipsoid& el, double B, double L, double H, double xyz[3]) {
  double sb = std::sin(B * D2R), cb = std::cos(B * D2R);
  double N = el.a / std::sqrt(1 - el.e2 * sb * sb);
  xyz[0] = (N + H) * cb * std::cos(L * D2R);
  xyz[1] = (N + H) * cb * std::sin(L * D2R);
  xyz[2] = (N * (1 - el.e2) + H) * sb;
}

void XYZtoBLH(const Ellipsoid& el, const double xyz[3], double& B, double& L, double& H) {
  double p = std::hypot(xyz[0], xyz[1]), z = xyz[2];
  L = std::atan2(xyz[1], xyz[0]) / D2R;
  double phi = std::atan2(z, p * (1 - el.e2)), h = 0;
  for (int i = 0; i < 20; ++i) {
    double s = std::sin(phi), c = std::cos(phi);
    double N = el.a / std::sqrt(1 - el.e2 * s * s);
    h = std::fabs(c) > 0.1 ? p / c - N : z / s - N * (1 - el.e2);
    double next = std::atan2(z, p * (1 - el.e2 * N / (N + h)));
    if (std::fabs(next - phi) < 1e-15) { phi = next; break; }
    phi = next;
  }
  double s = std::sin(phi), c = std::cos(phi);
  double N = el.a / std::sqrt(1 - el.e2 * s * s);
  H = std::fabs(c) > 0.1 ? p / c - N : z / s - N * (1 - el.e2);
  B = phi / D2R;
}

// ---- projections ---------------------------------------------------------------------------
double Projector::psi(double phi) const {
  double s = std::sin(phi);
  return std::asinh(std::tan(phi)) - e_ * std::atanh(e_ * s);
}

// latitude from isometric latitude: Newton on tan(phi)
double Projector::phi_from_psi(double ps) const {
  double tp = std::sinh(ps), tau = tp / (1 - e2_);
  for (int i = 0; i < 10; ++i) {
    double t1 = std::sqrt(1 + tau * tau);
    double sig = std::sinh(e_ * std::atanh(e_ * tau / t1));
    double tpi = tau * std::sqrt(1 + sig * sig) - sig * t1;
    double d = (tp - tpi) * (1 + (1 - e2_) * tau * tau) /
               ((1 - e2_) * t1 * std::sqrt(1 + tpi * tpi));
    tau += d;
    if (std::fabs(d) < 1e-14) break;
  }
  return std::atan(tau);
}

Projector::Projector(const Ellipsoid& el, const CoordinateSystem_ProjectParameter& p)
    : kind_(TM), a_(el.a), e_(el.e), e2_(el.e2) {
  lon0_ = p.dCentralMeridian * D2R;
  lat0_ = p.dReferenceLatitude * D2R;
  k0_ = p.dTK > 0 ? p.dTK : 1.0;
  fn_ = p.dTx;
  fe_ = p.dTy;
  south_ = p.bSouth;
  double std1 = p.dParallel1 * D2R, std2 = p.dParallel2 * D2R;
  switch (p.nType) {
    case 1: case 228: case 229:  // UTM
      k0_ = 0.9996; fe_ = 500000; fn_ = p.nType == 229 ? 10000000 : 0; lat0_ = 0; south_ = false;
      break;
    case 2: case 221: case 129: case 216: break;
    case 222: south_ = true; break;
    case 5: case 173: kind_ = MERC; break;
    case 6: case 161: kind_ = LCC; std1 = std2 = lat0_; break;
    case 7: case 162: kind_ = LCC; k0_ = 1; break;
    case 3: case 4: case 214: case 215: kind_ = STEREA; break;
    case 8:  // Romania Stereo 1930 (Dealul Piscului 1930 / Stereo 33)
      kind_ = STEREA; lat0_ = 45.9 * D2R; lon0_ = (25 + 23 / 60.0 + 32.8772 / 3600) * D2R;
      k0_ = 0.9996667; fe_ = fn_ = 500000; south_ = false;
      break;
    case 9:  // Romania Stereo 1970
      kind_ = STEREA; lat0_ = 46 * D2R; lon0_ = 25 * D2R; k0_ = 0.99975; fe_ = fn_ = 500000; south_ = false;
      break;
    case 112: kind_ = CASS; k0_ = 1; break;
    case 213: kind_ = SOMERC; break;
    case 191: kind_ = OMERC; break;
    case 151: kind_ = KROVAK; break;
    default:  // Gauss and anything else: projection surface lifted by the projection height
      k0_ *= 1 + p.dProjectionHeight / a_;
      break;
  }
  // Krueger series (TM, and the meridian arc for Cassini)
  double n = el.f / (2 - el.f), n2 = n * n, n3 = n2 * n, n4 = n3 * n, n5 = n4 * n, n6 = n5 * n;
  A_ = a_ / (1 + n) * (1 + n2 / 4 + n4 / 64 + n6 / 256);
  alp_[1] = n / 2 - 2 * n2 / 3 + 5 * n3 / 16 + 41 * n4 / 180 - 127 * n5 / 288 + 7891 * n6 / 37800;
  alp_[2] = 13 * n2 / 48 - 3 * n3 / 5 + 557 * n4 / 1440 + 281 * n5 / 630 - 1983433 * n6 / 1935360;
  alp_[3] = 61 * n3 / 240 - 103 * n4 / 140 + 15061 * n5 / 26880 + 167603 * n6 / 181440;
  alp_[4] = 49561 * n4 / 161280 - 179 * n5 / 168 + 6601661 * n6 / 7257600;
  alp_[5] = 34729 * n5 / 80640 - 3418889 * n6 / 1995840;
  alp_[6] = 212378941 * n6 / 319334400;
  bet_[1] = n / 2 - 2 * n2 / 3 + 37 * n3 / 96 - n4 / 360 - 81 * n5 / 512 + 96199 * n6 / 604800;
  bet_[2] = n2 / 48 + n3 / 15 - 437 * n4 / 1440 + 46 * n5 / 105 - 1118711 * n6 / 3870720;
  bet_[3] = 17 * n3 / 480 - 37 * n4 / 840 - 209 * n5 / 4480 + 5569 * n6 / 90720;
  bet_[4] = 4397 * n4 / 161280 - 11 * n5 / 504 - 830251 * n6 / 7257600;
  bet_[5] = 4583 * n5 / 161280 - 108847 * n6 / 3991680;
  bet_[6] = 20648693 * n6 / 638668800;
  double ps0 = psi(lat0_);
  // rectifying latitude of the origin (meridian arc / A)
  double xp = std::atan(std::sinh(ps0));
  xi0_ = xp;
  for (int j = 1; j <= 6; ++j) xi0_ += alp_[j] * std::sin(2 * j * xp);
  if (kind_ == MERC) {
    k0_ *= std::cos(lat0_) / std::sqrt(1 - e2_ * std::sin(lat0_) * std::sin(lat0_));
  } else if (kind_ == LCC) {
    auto m = [&](double f) { return std::cos(f) / std::sqrt(1 - e2_ * std::sin(f) * std::sin(f)); };
    auto t = [&](double f) { return std::exp(-psi(f)); };
    lccN_ = std::fabs(std1 - std2) < 1e-12
                ? std::sin(std1)
                : (std::log(m(std1)) - std::log(m(std2))) / (std::log(t(std1)) - std::log(t(std2)));
    lccF_ = m(std1) / (lccN_ * std::pow(t(std1), lccN_));
    rho0_ = a_ * k0_ * lccF_ * std::pow(t(lat0_), lccN_);
  } else if (kind_ == STEREA || kind_ == SOMERC || kind_ == OMERC || kind_ == KROVAK) {
    // conformal sphere at the origin (Gauss sphere): radius R_, exponent c_, sphere latitude chi0_
    double s0 = std::sin(lat0_), c0 = std::cos(lat0_);
    R_ = a_ * std::sqrt(1 - e2_) / (1 - e2_ * s0 * s0);
    c_ = std::sqrt(1 + e2_ * std::pow(c0, 4) / (1 - e2_));
    chi0_ = std::asin(s0 / c_);
    sn_ = std::asinh(std::tan(chi0_)) - c_ * ps0;  // sphere isometric lat = c_ * psi + sn_
    double sg = lat0_ < 0 ? -1 : 1, alp = p.dAzimuth * D2R;
    if (kind_ == OMERC) {
      omA_ = c_ * k0_ * R_;
      double D = c_ * std::sqrt(1 - e2_) / (c0 * std::sqrt(1 - e2_ * s0 * s0)), D2 = std::max(D * D, 1.0);
      double F = D + std::sqrt(D2 - 1) * sg, G = (F - 1 / F) / 2, lonc = lon0_;
      omH_ = F * std::exp(-c_ * ps0);
      g0_ = std::asin(std::sin(alp) / D);
      lon0_ = lonc - std::asin(G * std::tan(g0_)) / c_;
      uc_ = std::fabs(std::cos(alp)) < 1e-12 ? omA_ * (lonc - lon0_)
                                              : omA_ / c_ * std::atan(std::sqrt(D2 - 1) / std::cos(alp)) * sg;
      uc_ = std::fabs(uc_) * sg;
      gc_ = p.dGridAngle * D2R;
    } else if (kind_ == KROVAK) {
      double php = (p.dParallel1 != 0 ? p.dParallel1 : 78.5) * D2R;
      alpc_ = alp;
      kn_ = std::sin(php);
      kr0_ = k0_ * R_ / std::tan(php);
      ktp_ = std::tan(M_PI / 4 + php / 2);
    }
  }
}

void Projector::raw_fwd(double phi, double lam, double& n, double& e) const {
  switch (kind_) {
    case MERC:
      n = a_ * k0_ * psi(phi);
      e = a_ * k0_ * lam;
      return;
    case LCC: {
      double rho = a_ * k0_ * lccF_ * std::exp(-lccN_ * psi(phi)), th = lccN_ * lam;
      e = rho * std::sin(th);
      n = rho0_ - rho * std::cos(th);
      return;
    }
    case STEREA:
    case SOMERC: {
      double chi = std::atan(std::sinh(c_ * psi(phi) + sn_)), l = c_ * lam;
      if (kind_ == STEREA) {
        double B = 1 + std::sin(chi) * std::sin(chi0_) + std::cos(chi) * std::cos(chi0_) * std::cos(l);
        e = 2 * R_ * k0_ * std::cos(chi) * std::sin(l) / B;
        n = 2 * R_ * k0_ * (std::sin(chi) * std::cos(chi0_) - std::cos(chi) * std::sin(chi0_) * std::cos(l)) / B;
      } else {  // Swiss: rotate the sphere so the origin sits on the equator, then Mercator
        double bb = std::asin(std::cos(chi0_) * std::sin(chi) - std::sin(chi0_) * std::cos(chi) * std::cos(l));
        double lb = std::atan2(std::cos(chi) * std::sin(l),
                               std::sin(chi0_) * std::sin(chi) + std::cos(chi0_) * std::cos(chi) * std::cos(l));
        e = R_ * k0_ * lb;
        n = R_ * k0_ * std::atanh(std::sin(bb));
      }
      return;
    }
    case OMERC: {
      double Q = omH_ * std::exp(c_ * psi(phi)), S = (Q - 1 / Q) / 2, T = (Q + 1 / Q) / 2;
      double V = std::sin(c_ * lam), U = (-V * std::cos(g0_) + S * std::sin(g0_)) / T;
      double v = omA_ * std::log((1 - U) / (1 + U)) / (2 * c_);
      double u = omA_ * std::atan2(S * std::cos(g0_) + V * std::sin(g0_), std::cos(c_ * lam)) / c_ - uc_;
      e = v * std::cos(gc_) + u * std::sin(gc_);
      n = u * std::cos(gc_) - v * std::sin(gc_);
      return;
    }
    case KROVAK: {  // Gauss sphere, then a conic about the oblique cone axis; n, e point north/east
      double U = std::atan(std::sinh(c_ * psi(phi) + sn_)), V = -c_ * lam;
      double T = std::asin(std::cos(alpc_) * std::sin(U) + std::sin(alpc_) * std::cos(U) * std::cos(V));
      double D = std::asin(std::cos(U) * std::sin(V) / std::cos(T)), th = kn_ * D;
      double r = kr0_ * std::pow(ktp_ / std::tan(T / 2 + M_PI / 4), kn_);
      n = -r * std::cos(th);
      e = -r * std::sin(th);
      return;
    }
    case CASS: {
      double s = std::sin(phi), c = std::cos(phi), t = std::tan(phi), T = t * t;
      double C = e2_ * c * c / (1 - e2_), nu = a_ / std::sqrt(1 - e2_ * s * s), A = lam * c;
      double xp = std::atan(std::sinh(psi(phi))), mu = xp;
      for (int j = 1; j <= 6; ++j) mu += alp_[j] * std::sin(2 * j * xp);
      e = nu * (A - T * A * A * A / 6 - (8 - T + 8 * C) * T * std::pow(A, 5) / 120);
      n = A_ * (mu - xi0_) + nu * t * (A * A / 2 + (5 - T + 6 * C) * std::pow(A, 4) / 24);
      return;
    }
    case TM: default: {
      double tp = std::sinh(psi(phi));
      double xip = std::atan2(tp, std::cos(lam));
      double etap = std::asinh(std::sin(lam) / std::hypot(tp, std::cos(lam)));
      double xi = xip, eta = etap;
      for (int j = 1; j <= 6; ++j) {
        xi += alp_[j] * std::sin(2 * j * xip) * std::cosh(2 * j * etap);
        eta += alp_[j] * std::cos(2 * j * xip) * std::sinh(2 * j * etap);
      }
      n = k0_ * A_ * (xi - xi0_);
      e = k0_ * A_ * eta;
      return;
    }
  }
}

void Projector::raw_inv(double n, double e, double& phi, double& lam) const {
  switch (kind_) {
    case MERC:
      phi = phi_from_psi(n / (a_ * k0_));
      lam = e / (a_ * k0_);
      return;
    case LCC: {
      double s = lccN_ < 0 ? -1 : 1, dn = rho0_ - n;
      double rho = s * std::hypot(e, dn);
      double th = std::atan2(s * e, s * dn);
      phi = phi_from_psi(-std::log(rho / (a_ * k0_ * lccF_)) / lccN_);
      lam = th / lccN_;
      return;
    }
    case STEREA:
    case SOMERC: {
      double chi, l;
      if (kind_ == STEREA) {
        double x = e / (R_ * k0_), y = n / (R_ * k0_), rho = std::hypot(x, y);
        double cc = 2 * std::atan(rho / 2);
        if (rho < 1e-15) { chi = chi0_; l = 0; }
        else {
          chi = std::asin(std::cos(cc) * std::sin(chi0_) + y * std::sin(cc) * std::cos(chi0_) / rho);
          l = std::atan2(x * std::sin(cc), rho * std::cos(chi0_) * std::cos(cc) - y * std::sin(chi0_) * std::sin(cc));
        }
      } else {
        double lb = e / (R_ * k0_), bb = std::asin(std::tanh(n / (R_ * k0_)));
        chi = std::asin(std::cos(chi0_) * std::sin(bb) + std::sin(chi0_) * std::cos(bb) * std::cos(lb));
        l = std::atan2(std::cos(bb) * std::sin(lb),
                       std::cos(chi0_) * std::cos(bb) * std::cos(lb) - std::sin(chi0_) * std::sin(bb));
      }
      phi = phi_from_psi((std::asinh(std::tan(chi)) - sn_) / c_);
      lam = l / c_;
      return;
    }
    case OMERC: {
      double v = e * std::cos(gc_) - n * std::sin(gc_), u = n * std::cos(gc_) + e * std::sin(gc_) + uc_;
      double Q = std::exp(-c_ * v / omA_), S = (Q - 1 / Q) / 2, T = (Q + 1 / Q) / 2;
      double V = std::sin(c_ * u / omA_), U = (V * std::cos(g0_) + S * std::sin(g0_)) / T;
      phi = phi_from_psi((std::atanh(U) - std::log(omH_)) / c_);
      lam = -std::atan2(S * std::cos(g0_) - V * std::sin(g0_), std::cos(c_ * u / omA_)) / c_;
      return;
    }
    case KROVAK: {
      double X = -n, Y = -e, r = std::hypot(X, Y), D = std::atan2(Y, X) / kn_;
      double T = 2 * (std::atan(std::pow(kr0_ / r, 1 / kn_) * ktp_) - M_PI / 4);
      double U = std::asin(std::cos(alpc_) * std::sin(T) - std::sin(alpc_) * std::cos(T) * std::cos(D));
      double V = std::asin(std::cos(T) * std::sin(D) / std::cos(U));
      phi = phi_from_psi((std::asinh(std::tan(U)) - sn_) / c_);
      lam = -V / c_;
      return;
    }
    case CASS: {
      double mu = xi0_ + n / A_, xp = mu;
      for (int j = 1; j <= 6; ++j) xp -= bet_[j] * std::sin(2 * j * mu);
      double p1 = phi_from_psi(std::asinh(std::tan(xp)));
      double s = std::sin(p1), t = std::tan(p1), T = t * t, w = 1 - e2_ * s * s;
      double nu = a_ / std::sqrt(w), rho = a_ * (1 - e2_) / (w * std::sqrt(w)), D = e / nu;
      phi = p1 - nu * t / rho * (D * D / 2 - (1 + 3 * T) * std::pow(D, 4) / 24);
      lam = (D - T * D * D * D / 3 + (1 + 3 * T) * T * std::pow(D, 5) / 15) / std::cos(p1);
      return;
    }
    case TM: default: {
      double xi = n / (k0_ * A_) + xi0_, eta = e / (k0_ * A_), xip = xi, etap = eta;
      for (int j = 1; j <= 6; ++j) {
        xip -= bet_[j] * std::sin(2 * j * xi) * std::cosh(2 * j * eta);
        etap -= bet_[j] * std::cos(2 * j * xi) * std::sinh(2 * j * eta);
      }
      double tp = std::sin(xip) / std::hypot(std::sinh(etap), std::cos(xip));
      phi = phi_from_psi(std::asinh(tp));
      lam = std::atan2(std::sinh(etap), std::cos(xip));
      return;
    }
  }
}

static double wrap_pi(double l) {
  while (l > M_PI) l -= 2 * M_PI;
  while (l < -M_PI) l += 2 * M_PI;
  return l;
}

void Projector::forward(double B, double L, double& x, double& y) const {
  double n, e;
  raw_fwd(B * D2R, wrap_pi(L * D2R - lon0_), n, e);
  x = south_ ? fn_ - n : fn_ + n;
  y = south_ ? fe_ - e : fe_ + e;
}

void Projector::inverse(double x, double y, double& B, double& L) const {
  double phi, lam;
  raw_inv(south_ ? fn_ - x : x - fn_, south_ ? fe_ - y : y - fe_, phi, lam);
  B = phi / D2R;
  L = wrap_pi(lam + lon0_) / D2R;
}
