// Stands in for the conversion engine of the absent CoordConvertLib (CCoordinateConvert).
// BLHToxyh runs: source BLH (WGS84 unless SetSouceEllipsoid) -> [seven parameters through ECEF
// -> destination-ellipsoid BLH] -> [geoid] -> projection -> [grid] -> [four parameters]
// -> [height fitting: h -= anomaly a0 + a1 dx + a2 dy + a3 dx^2 + a4 dx dy + a5 dy^2 about
// x0/y0] -> [correction: x += ddx, y += ddy, h += ddh] -> [vertical balancing:
// h += ddH + (NorthSlope dx + EastSlope dy) * 1e-6 about dOrgx/dOrgy]; xyhToBLH runs the exact
// inverse. Steps in brackets apply only when their bUse is set; without seven parameters the
// latitude and longitude pass to the projection unchanged.
#include "ccl.h"
#include <cmath>

static const double D2R = M_PI / 180.0;

void SevenMatrix(double rx, double ry, double rz, double m, bool rigorous, double M[9]) {
  if (!rigorous) {
    double R[9] = {1 + m, rz, -ry, -rz, 1 + m, rx, ry, -rx, 1 + m};
    for (int i = 0; i < 9; ++i) M[i] = R[i];
    return;
  }
  double cx = std::cos(rx), sx = std::sin(rx), cy = std::cos(ry), sy = std::sin(ry),
         cz = std::cos(rz), sz = std::sin(rz);
  double R1[9] = {1, 0, 0, 0, cx, sx, 0, -sx, cx}, R2[9] = {cy, 0, -sy, 0, 1, 0, sy, 0, cy},
         R3[9] = {cz, sz, 0, -sz, cz, 0, 0, 0, 1}, T[9];
  for (int i = 0; i < 3; ++i)
    for (int j = 0; j < 3; ++j) {
      T[i * 3 + j] = 0;
      for (int k = 0; k < 3; ++k) T[i * 3 + j] += R2[i * 3 + k] * R1[k * 3 + j];
    }
  for (int i = 0; i < 3; ++i)
    for (int j = 0; j < 3; ++j) {
      M[i * 3 + j] = 0;
      for (int k = 0; k < 3; ++k) M[i * 3 + j] += (1 + m) * R3[i * 3 + k] * T[k * 3 + j];
    }
}

// out = c + M (in - X0); back: in = X0 + M^-1 (out - c)
void ApplySeven(const CoordinateSystem_SevenParameter& p, const double in[3], double out[3], bool back) {
  double M[9], c[3] = {p.ddX, p.ddY, p.ddZ}, X0[3] = {0, 0, 0};
  double rx = p.dRX * D2R, ry = p.dRY * D2R, rz = p.dRZ * D2R;
  switch (p.nMode) {
    case 1: SevenMatrix(rx, ry, rz, p.dK, true, M); break;
    case 2: SevenMatrix(-rx, -ry, -rz, p.dK, false, M); break;  // Helmert: position-vector rotations
    case 3:
      SevenMatrix(rx, ry, rz, p.dK, false, M);
      X0[0] = p.dX0; X0[1] = p.dY0; X0[2] = p.dZ0;
      for (int i = 0; i < 3; ++i) c[i] += X0[i];
      break;
    case 4: SevenMatrix(0, 0, 0, 0, false, M); break;  // Molodensky: translations only
    default: SevenMatrix(rx, ry, rz, p.dK, false, M); break;
  }
  if (!back) {
    for (int i = 0; i < 3; ++i)
      out[i] = c[i] + M[i * 3] * (in[0] - X0[0]) + M[i * 3 + 1] * (in[1] - X0[1]) + M[i * 3 + 2] * (in[2] - X0[2]);
    return;
  }
  double I[9] = {M[4] * M[8] - M[5] * M[7], M[2] * M[7] - M[1] * M[8], M[1] * M[5] - M[2] * M[4],
                 M[5] * M[6] - M[3] * M[8], M[0] * M[8] - M[2] * M[6], M[2] * M[3] - M[0] * M[5],
                 M[3] * M[7] - M[4] * M[6], M[1] * M[6] - M[0] * M[7], M[0] * M[4] - M[1] * M[3]};
  double det = M[0] * I[0] + M[1] * I[3] + M[2] * I[6], d[3];
  for (int i = 0; i < 3; ++i) d[i] = in[i] - c[i];
  for (int i = 0; i < 3; ++i)
    out[i] = X0[i] + (I[i * 3] * d[0] + I[i * 3 + 1] * d[1] + I[i * 3 + 2] * d[2]) / det;
}

CCoordinateConvert::CCoordinateConvert() {}

void CCoordinateConvert::SetCoordinateSystem(const CoordinateSystem_Parameter& p) {
  DstEll = p.EllipsoidPar; Proj = p.ProjectPar; Seven = p.SevenPar; Four = p.FourPar;
  Height = p.HeightFittingPar; Ver = p.VerPar; Correct = p.CorrectPar; Geoid = p.GeoidPar; Grid = p.GridPar;
}

void CCoordinateConvert::BLH2XYZ(const BLHCoord& blh, XYZCoord& xyz) const {
  double v[3];
  BLHtoXYZ(Ellipsoid(SrcEll), blh.dLatitude, blh.dLongitude, blh.dAltitude, v);
  xyz.dX = v[0]; xyz.dY = v[1]; xyz.dZ = v[2];
}

void CCoordinateConvert::XYZ2BLH(const XYZCoord& xyz, BLHCoord& blh) const {
  double v[3] = {xyz.dX, xyz.dY, xyz.dZ};
  XYZtoBLH(Ellipsoid(SrcEll), v, blh.dLatitude, blh.dLongitude, blh.dAltitude);
}

void CCoordinateConvert::SourceToDest(const BLHCoord& in, BLHCoord& out) const {
  out = in;
  if (Seven.bUse) {
    double a[3], b[3];
    BLHtoXYZ(Ellipsoid(SrcEll), in.dLatitude, in.dLongitude, in.dAltitude, a);
    ApplySeven(Seven, a, b, false);
    XYZtoBLH(Ellipsoid(DstEll), b, out.dLatitude, out.dLongitude, out.dAltitude);
  }
  if (Geoid.bUse) out.dAltitude -= GeoidUndulation(Geoid, out.dLatitude, out.dLongitude);
}

void CCoordinateConvert::DestToSource(const BLHCoord& in, BLHCoord& out) const {
  out = in;
  if (Geoid.bUse) out.dAltitude += GeoidUndulation(Geoid, in.dLatitude, in.dLongitude);
  if (Seven.bUse) {
    double a[3], b[3];
    BLHtoXYZ(Ellipsoid(DstEll), out.dLatitude, out.dLongitude, out.dAltitude, a);
    ApplySeven(Seven, a, b, true);
    XYZtoBLH(Ellipsoid(SrcEll), b, out.dLatitude, out.dLongitude, out.dAltitude);
  }
}

void CCoordinateConvert::ToGrid(const BLHCoord& blh, xyhCoord& xyh) const {
  BLHCoord d;
  SourceToDest(blh, d);
  Projector(Ellipsoid(DstEll), Proj).forward(d.dLatitude, d.dLongitude, xyh.dx, xyh.dy);
  xyh.dh = d.dAltitude;
  if (Grid.bUse) GridShift(Grid, xyh.dx, xyh.dy, false);
}

static double anomaly(const CoordinateSystem_HeightFittingParameter& p, double x, double y) {
  double u = x - p.x0, v = y - p.y0;
  return p.a0 + p.a1 * u + p.a2 * v + p.a3 * u * u + p.a4 * u * v + p.a5 * v * v;
}

static double balance(const CoordinateSystem_VerticalBalancingParameter& p, double x, double y) {
  return p.ddH + (p.dNorthSlope * (x - p.dOrgx) + p.dEastSlope * (y - p.dOrgy)) * 1e-6;
}

void CCoordinateConvert::GridForward(xyhCoord& c) const {
  if (Four.bUse) {
    double k = Four.dCk, ca = std::cos(Four.dCa * D2R), sa = std::sin(Four.dCa * D2R);
    double u = c.dx - Four.dOrgx, v = c.dy - Four.dOrgy;
    c.dx = Four.dOrgx + Four.dCx + k * (ca * u - sa * v);
    c.dy = Four.dOrgy + Four.dCy + k * (sa * u + ca * v);
  }
  if (Height.bUse) c.dh -= anomaly(Height, c.dx, c.dy);
  if (Correct.bUse) { c.dx += Correct.ddx; c.dy += Correct.ddy; c.dh += Correct.ddh; }
  if (Ver.bUse) c.dh += balance(Ver, c.dx, c.dy);
}

void CCoordinateConvert::GridBack(xyhCoord& c) const {
  if (Ver.bUse) c.dh -= balance(Ver, c.dx, c.dy);
  if (Correct.bUse) { c.dx -= Correct.ddx; c.dy -= Correct.ddy; c.dh -= Correct.ddh; }
  if (Height.bUse) c.dh += anomaly(Height, c.dx, c.dy);
  if (Four.bUse) {
    double k = Four.dCk, ca = std::cos(Four.dCa * D2R), sa = std::sin(Four.dCa * D2R);
    double u = c.dx - Four.dOrgx - Four.dCx, v = c.dy - Four.dOrgy - Four.dCy;
    c.dx = Four.dOrgx + (ca * u + sa * v) / k;
    c.dy = Four.dOrgy + (-sa * u + ca * v) / k;
  }
}

void CCoordinateConvert::BLHToxyh(const BLHCoord& blh, xyhCoord& xyh) const {
  ToGrid(blh, xyh);
  GridForward(xyh);
}

void CCoordinateConvert::xyhToBLH(const xyhCoord& xyh, BLHCoord& blh) const {
  xyhCoord c = xyh;
  GridBack(c);
  if (Grid.bUse) GridShift(Grid, c.dx, c.dy, true);
  BLHCoord d;
  Projector(Ellipsoid(DstEll), Proj).inverse(c.dx, c.dy, d.dLatitude, d.dLongitude);
  d.dAltitude = c.dh;
  DestToSource(d, blh);
}
