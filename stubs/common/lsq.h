// Small dense least squares shared by the native stand-in libraries (replaces the matrix code the
// absent native libraries carried). Observation rows a·x = l with weight w are accumulated into
// normal equations N x = b, which are solved by Cholesky decomposition.
//   lsq::Normal ne(n); ne.add(a, l, w); ...; std::vector<double> x; ne.solve(x);
//   ne.inverse(Q) gives the cofactor matrix N^-1; ne.sigma0(x) the unit-weight standard error.
#pragma once
#include <cmath>
#include <vector>

namespace lsq {

// In-place Cholesky N = L L^T of a symmetric positive definite n x n row-major matrix (lower
// triangle holds L). Returns false if N is not positive definite (singular or ill-posed).
inline bool cholesky(std::vector<double>& A, int n) {
  for (int j = 0; j < n; ++j) {
    double d = A[j * n + j];
    for (int k = 0; k < j; ++k) d -= A[j * n + k] * A[j * n + k];
    if (!(d > 1e-14 * (std::fabs(A[j * n + j]) + 1e-300))) return false;
    d = std::sqrt(d);
    A[j * n + j] = d;
    for (int i = j + 1; i < n; ++i) {
      double s = A[i * n + j];
      for (int k = 0; k < j; ++k) s -= A[i * n + k] * A[j * n + k];
      A[i * n + j] = s / d;
    }
  }
  return true;
}

// Solves L L^T x = b in place (b becomes x), L from cholesky().
inline void cholesky_solve(const std::vector<double>& L, int n, double* b) {
  for (int i = 0; i < n; ++i) {
    double s = b[i];
    for (int k = 0; k < i; ++k) s -= L[i * n + k] * b[k];
    b[i] = s / L[i * n + i];
  }
  for (int i = n - 1; i >= 0; --i) {
    double s = b[i];
    for (int k = i + 1; k < n; ++k) s -= L[k * n + i] * b[k];
    b[i] = s / L[i * n + i];
  }
}

class Normal {
 public:
  explicit Normal(int n) : n_(n), N_(n * n, 0.0), b_(n, 0.0) {}
  int size() const { return n_; }
  int rows() const { return m_; }
  // one observation a[0..n-1]·x = l with weight w
  void add(const double* a, double l, double w = 1.0) {
    for (int i = 0; i < n_; ++i) {
      if (a[i] == 0.0) continue;
      for (int j = 0; j < n_; ++j) N_[i * n_ + j] += w * a[i] * a[j];
      b_[i] += w * a[i] * l;
    }
    lpl_ += w * l * l;
    ++m_;
  }
  void add(const std::vector<double>& a, double l, double w = 1.0) { add(a.data(), l, w); }
  // x = N^-1 b; false if the normal matrix is singular
  bool solve(std::vector<double>& x) const {
    std::vector<double> L = N_;
    if (!cholesky(L, n_)) return false;
    x = b_;
    cholesky_solve(L, n_, x.data());
    return true;
  }
  // Q = N^-1 (row-major n x n)
  bool inverse(std::vector<double>& Q) const {
    std::vector<double> L = N_;
    if (!cholesky(L, n_)) return false;
    Q.assign(n_ * n_, 0.0);
    std::vector<double> e(n_);
    for (int j = 0; j < n_; ++j) {
      for (int i = 0; i < n_; ++i) e[i] = i == j ? 1.0 : 0.0;
      cholesky_solve(L, n_, e.data());
      for (int i = 0; i < n_; ++i) Q[i * n_ + j] = e[i];
    }
    return true;
  }
  // v^T P v = l^T P l - x^T b for the solution x (linear model)
  double vtpv(const std::vector<double>& x) const {
    double s = lpl_;
    for (int i = 0; i < n_; ++i) s -= x[i] * b_[i];
    return s > 0 ? s : 0;
  }
  // unit-weight standard error sqrt(vtpv / (m - n)); 0 without redundancy
  double sigma0(const std::vector<double>& x) const {
    return m_ > n_ ? std::sqrt(vtpv(x) / (m_ - n_)) : 0.0;
  }
  const std::vector<double>& N() const { return N_; }
  const std::vector<double>& b() const { return b_; }

 private:
  int n_, m_ = 0;
  std::vector<double> N_, b_;
  double lpl_ = 0.0;
};

}  // namespace lsq
