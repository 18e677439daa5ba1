// Stands in for the runtime part of the SWIG 2.0 C# wrapper code that the absent native
// libraries carried: export attribute, the three SWIGRegister..._<Module> callbacks, the
// pending-exception and string helpers, and macros for the mechanical wrappers
// (field accessors, constructors, destructors) that SWIG would have generated.
//
// Use: one source file of a module says SWIG_CSHARP_RUNTIME(Module); every other file of that
// module may call the helpers declared below. Crossing rules, as the C# side declares them:
//   - objects cross as void* (HandleRef / IntPtr);
//   - bool crosses as a 4-byte unsigned int;
//   - char* arguments arrive as NUL-terminated UTF-8 (Mono), valid only during the call;
//   - strings returned to C# must come from SWIG_csharp_string(), i.e. from the registered
//     string callback, because the marshaller frees the pointer it receives.
#pragma once
#include <string>

#define SWIGEXPORT extern "C" __attribute__((visibility("default")))

typedef void (*SWIG_CSharpExceptionCallback_t)(const char*);
typedef void (*SWIG_CSharpExceptionArgumentCallback_t)(const char*, const char*);
typedef char* (*SWIG_CSharpStringHelperCallback)(const char*);

// Order fixed by the position of the delegates in SWIGRegisterExceptionCallbacks_<Module>.
enum SWIG_CSharpExceptionCodes {
  SWIG_CSharpApplicationException, SWIG_CSharpArithmeticException, SWIG_CSharpDivideByZeroException,
  SWIG_CSharpIndexOutOfRangeException, SWIG_CSharpInvalidCastException,
  SWIG_CSharpInvalidOperationException, SWIG_CSharpIOException, SWIG_CSharpNullReferenceException,
  SWIG_CSharpOutOfMemoryException, SWIG_CSharpOverflowException, SWIG_CSharpSystemException
};
enum SWIG_CSharpExceptionArgumentCodes {
  SWIG_CSharpArgumentException, SWIG_CSharpArgumentNullException, SWIG_CSharpArgumentOutOfRangeException
};

// Defined by SWIG_CSHARP_RUNTIME in one file of each module (each module is its own .so with
// hidden visibility, so the names do not clash between modules).
void SWIG_CSharpSetPendingException(SWIG_CSharpExceptionCodes code, const char* msg);
void SWIG_CSharpSetPendingExceptionArgument(SWIG_CSharpExceptionArgumentCodes code, const char* msg,
                                            const char* param);
// Copy of s made by the managed string callback, ready to be returned to C# (nullptr if no
// callback is registered).
char* SWIG_csharp_string(const char* s);
inline char* SWIG_csharp_string(const std::string& s) { return SWIG_csharp_string(s.c_str()); }

#define SWIG_CSHARP_RUNTIME(Module)                                                              \
  static SWIG_CSharpExceptionCallback_t swig_exc[11];                                            \
  static SWIG_CSharpExceptionArgumentCallback_t swig_exc_arg[3];                                 \
  static SWIG_CSharpStringHelperCallback SWIG_csharp_string_callback = nullptr;                  \
  void SWIG_CSharpSetPendingException(SWIG_CSharpExceptionCodes code, const char* msg) {         \
    if (code >= 0 && code < 11 && swig_exc[code]) swig_exc[code](msg);                           \
  }                                                                                              \
  void SWIG_CSharpSetPendingExceptionArgument(SWIG_CSharpExceptionArgumentCodes code,            \
                                              const char* msg, const char* param) {              \
    if (code >= 0 && code < 3 && swig_exc_arg[code]) swig_exc_arg[code](msg, param);             \
  }                                                                                              \
  char* SWIG_csharp_string(const char* s) {                                                      \
    return SWIG_csharp_string_callback ? SWIG_csharp_string_callback(s ? s : "") : nullptr;      \
  }                                                                                              \
  SWIGEXPORT void SWIGRegisterExceptionCallbacks_##Module(                                       \
      SWIG_CSharpExceptionCallback_t a0, SWIG_CSharpExceptionCallback_t a1,                      \
      SWIG_CSharpExceptionCallback_t a2, SWIG_CSharpExceptionCallback_t a3,                      \
      SWIG_CSharpExceptionCallback_t a4, SWIG_CSharpExceptionCallback_t a5,                      \
      SWIG_CSharpExceptionCallback_t a6, SWIG_CSharpExceptionCallback_t a7,                      \
      SWIG_CSharpExceptionCallback_t a8, SWIG_CSharpExceptionCallback_t a9,                      \
      SWIG_CSharpExceptionCallback_t a10) {                                                      \
    SWIG_CSharpExceptionCallback_t a[11] = {a0, a1, a2, a3, a4, a5, a6, a7, a8, a9, a10};        \
    for (int i = 0; i < 11; ++i) swig_exc[i] = a[i];                                             \
  }                                                                                              \
  SWIGEXPORT void SWIGRegisterExceptionArgumentCallbacks_##Module(                               \
      SWIG_CSharpExceptionArgumentCallback_t a0, SWIG_CSharpExceptionArgumentCallback_t a1,      \
      SWIG_CSharpExceptionArgumentCallback_t a2) {                                               \
    swig_exc_arg[0] = a0; swig_exc_arg[1] = a1; swig_exc_arg[2] = a2;                            \
  }                                                                                              \
  SWIGEXPORT void SWIGRegisterStringCallback_##Module(SWIG_CSharpStringHelperCallback cb) {      \
    SWIG_csharp_string_callback = cb;                                                            \
  }

// Reports a null object reference the way SWIG does for `T const &` arguments; returns from the
// wrapper with the given value (leave empty for void).
#define SWIG_NULL_CHECK(ptr, Type, ...)                                                          \
  if (!(ptr)) {                                                                                  \
    SWIG_CSharpSetPendingExceptionArgument(SWIG_CSharpArgumentNullException,                     \
                                           #Type " const & type is null", 0);                    \
    return __VA_ARGS__;                                                                          \
  }

// ---- mechanical wrappers; entry points are CSharp_<Cls>_<f>_set / _get etc. -------------------
// plain value field (double, int, ...)
#define SWIG_FIELD_I(Cls, f, T)                                                                  \
  SWIGEXPORT void CSharp_##Cls##_##f##_set(void* p, T v) { static_cast<Cls*>(p)->f = v; }        \
  SWIGEXPORT T CSharp_##Cls##_##f##_get(void* p) { return static_cast<Cls*>(p)->f; }
// bool field, crossing as unsigned int
#define SWIG_FIELD_BOOL_I(Cls, f)                                                                \
  SWIGEXPORT void CSharp_##Cls##_##f##_set(void* p, unsigned int v) {                            \
    static_cast<Cls*>(p)->f = v != 0;                                                            \
  }                                                                                              \
  SWIGEXPORT unsigned int CSharp_##Cls##_##f##_get(void* p) { return static_cast<Cls*>(p)->f ? 1 : 0; }
// std::string field
#define SWIG_FIELD_STR_I(Cls, f)                                                                 \
  SWIGEXPORT void CSharp_##Cls##_##f##_set(void* p, const char* v) {                             \
    if (!v) {                                                                                    \
      SWIG_CSharpSetPendingExceptionArgument(SWIG_CSharpArgumentNullException, "null string", 0); \
      return;                                                                                    \
    }                                                                                            \
    static_cast<Cls*>(p)->f = v;                                                                 \
  }                                                                                              \
  SWIGEXPORT char* CSharp_##Cls##_##f##_get(void* p) { return SWIG_csharp_string(static_cast<Cls*>(p)->f); }
// member object: _get returns a pointer INTO the parent (non-owning on the C# side), _set copies
#define SWIG_FIELD_OBJ_I(Cls, f, T)                                                              \
  SWIGEXPORT void CSharp_##Cls##_##f##_set(void* p, void* v) {                                   \
    if (v) static_cast<Cls*>(p)->f = *static_cast<T*>(v);                                        \
  }                                                                                              \
  SWIGEXPORT void* CSharp_##Cls##_##f##_get(void* p) { return &static_cast<Cls*>(p)->f; }
// default constructor under the given entry name (SWIG adds __SWIG_n to overloads) and destructor
#define SWIG_NEW_I(Name, Cls) SWIGEXPORT void* CSharp_##Name() { return new Cls(); }
#define SWIG_DELETE_I(Cls) SWIGEXPORT void CSharp_delete_##Cls(void* p) { delete static_cast<Cls*>(p); }
#define SWIG_NEW_DELETE_I(Cls) SWIG_NEW_I(new_##Cls, Cls) SWIG_DELETE_I(Cls)
// The public names expand their arguments first, so a class may be named through a macro.
#define SWIG_FIELD(Cls, f, T) SWIG_FIELD_I(Cls, f, T)
#define SWIG_FIELD_BOOL(Cls, f) SWIG_FIELD_BOOL_I(Cls, f)
#define SWIG_FIELD_STR(Cls, f) SWIG_FIELD_STR_I(Cls, f)
#define SWIG_FIELD_OBJ(Cls, f, T) SWIG_FIELD_OBJ_I(Cls, f, T)
#define SWIG_NEW(Name, Cls) SWIG_NEW_I(Name, Cls)
#define SWIG_DELETE(Cls) SWIG_DELETE_I(Cls)
#define SWIG_NEW_DELETE(Cls) SWIG_NEW_DELETE_I(Cls)
