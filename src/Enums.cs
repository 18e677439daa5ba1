/// <summary>
/// Declares integer codes used across the program: solver error codes, coordinate-system and
/// projection choices, antenna measuring methods, GNSS parse formats, satellite states and systems,
/// solution states and solve models. Every member has an explicit number, so any cast to or from
/// int depends on these numbers and not on the order of declaration. BaseLineError and
/// PPKSolveError both count up from 10000 and reuse the same numbers under different names, so a
/// bare integer code can only be read together with the enum it came from. BaseLineError has no
/// member for 0, so its default value has no name.
/// </summary>
public enum BaseLineError
{
    BASELINE_STATIC_ERROR_UNKNOW = 10000,
    BASELINE_STATIC_ERROR_NOEPHEMERIS = 10001,
    BASELINE_STATIC_ERROR_READOBSERVATION = 10002,
    BASELINE_STATIC_ERROR_GETCOMMONEPOCH = 10003,
    BASELINE_STATIC_ERROR_GETSOLVEPERIOD = 10004,
    BASELINE_STATIC_ERROR_GETREFERENCESATELLITE = 10005,
    BASELINE_STATIC_ERROR_GETDDVALUE = 10006,
    BASELINE_STATIC_ERROR_GETAMBPARAS = 10007,
    BASELINE_STATIC_ERROR_FIXEDAMBPARAS = 10008,
    BASELINE_STATIC_ERROR_FIXEDSOLVE = 10009,
    BASELINE_STATIC_ERROR_FLOATSOLVE = 10010,
    BASELINE_STATIC_ERROR_GETWLAMB = 10011,
    BASELINE_STATIC_ERROR_FORBID = 10012,
}

/// <summary>
/// Values run 0 to 3 in steps of one, and the zero default of a field of this type is
/// SYSTEM_TYPE_LOCAL.
/// </summary>
public enum CoordSystemType
{
    SYSTEM_TYPE_LOCAL = 0,
    SYSTEM_TYPE_NETWORD_ZHD = 1,
    SYSTEM_TYPE_RTCM = 2,
    SYSTEM_TYPE_RTCM_4068 = 3,
}

/// <summary>
/// NiHeType_Auto comes after the three fixed choices, so a zero-initialised field selects
/// NiHeType_WeightedAverage and not Auto.
/// </summary>
public enum CoordinateSystem_NiHeType
{
    NiHeType_WeightedAverage = 0,
    NiHeType_PlaneFit = 1,
    NiHeType_SurfaceFit = 2,
    NiHeType_Auto = 3,
}

/// <summary>
/// ProjectType_NULL is -1, so the zero default of this type is ProjectType_GAUSS and not NULL. The
/// ProjectType_ members hold 0 to 9 and the PRJ_ members hold 100 to 245 in steps of one, so 10 to
/// 99 have no name.
/// </summary>
public enum CoordinateSystem_ProjectType
{
    ProjectType_NULL = -1,
    ProjectType_GAUSS = 0,
    ProjectType_UTM = 1,
    ProjectType_TM = 2,
    ProjectType_STERE = 3,
    ProjectType_STEREA = 4,
    ProjectType_Mercator = 5,
    ProjectType_Lambert_1 = 6,
    ProjectType_Lambert_2 = 7,
    ProjectType_Romania_30 = 8,
    ProjectType_Romania_70 = 9,
    /// <summary>
    /// Some PRJ_ names repeat a ProjectType_ name under another number, such as ProjectType_UTM 1
    /// and PRJ_UTM 228, or ProjectType_Mercator 5 and PRJ_MERCATOR 173, so comparisons must use the
    /// exact member.
    /// </summary>
    PRJ_ALBERS = 100,
    PRJ_AZIMUTHAL = 101,
    PRJ_AIRY = 102,
    PRJ_AITOFF = 103,
    PRJ_ALSK = 104,
    PRJ_APIAN = 105,
    PRJ_AUGUST = 106,
    PRJ_BACON = 107,
    PRJ_BIPC = 108,
    PRJ_BOGGS = 109,
    PRJ_BONNE = 110,
    PRJ_CALCOFI = 111,
    PRJ_CASSINI = 112,
    PRJ_CENTRAL_CYLINDRICAL = 113,
    PRJ_CYLINDRICAL_EQUAL_AREA = 114,
    PRJ_CHAMB = 115,
    PRJ_COLLIGNON = 116,
    PRJ_COMPACT_MILLER = 117,
    PRJ_CRASTER_PARABOLIC = 118,
    PRJ_DENOYER = 119,
    PRJ_ECKERT_I = 120,
    PRJ_ECKERT_II = 121,
    PRJ_ECKERT_III = 122,
    PRJ_ECKERT_IV = 123,
    PRJ_ECKERT_V = 124,
    PRJ_ECKERT_VI = 125,
    PRJ_EQUIDISTANT_CYLINDRICAL = 126,
    PRJ_EQUIDISTANT_CONIC = 127,
    PRJ_EULER = 128,
    PRJ_ETMERC = 129,
    PRJ_FAHEY = 130,
    PRJ_FOUCAUT = 131,
    PRJ_FOUCAUT_SINUSOIDAL = 132,
    PRJ_GALL_STEREOGRAPHIC = 133,
    PRJ_GEOCENTRIC = 134,
    PRJ_GEOS = 135,
    PRJ_GINS8 = 136,
    PRJ_GN_SINU = 137,
    PRJ_GNOMONIC = 138,
    PRJ_GOODE_HOMOLOSINE = 139,
    PRJ_GS48 = 140,
    PRJ_GS50 = 141,
    PRJ_HAMMER = 142,
    PRJ_HATANO = 143,
    PRJ_HEALPIX = 144,
    PRJ_RHEALPIX = 145,
    PRJ_IGH = 146,
    PRJ_IMW_P = 147,
    PRJ_ISEA = 148,
    PRJ_KAVRAISKY_V = 149,
    PRJ_KAVRAISKY_VII = 150,
    PRJ_KROVAK = 151,
    PRJ_LABRODE = 152,
    PRJ_LAMBERT_AZIMUTHAL_EQUAL_AREA = 153,
    PRJ_LAGRANGE = 154,
    PRJ_LARRIVEE = 155,
    PRJ_LASKOWSKI = 156,
    PRJ_LONLAT = 157,
    PRJ_LATLON = 158,
    PRJ_LATLONG = 159,
    PRJ_LONGLAT = 160,
    PRJ_LAMBERT_CONFORMAL_CONIC_1SP = 161,
    PRJ_LAMBERT_CONFORMAL_CONIC_2SP = 162,
    PRJ_LAMBERT_CONFORMAL_CONIC_ALTERNATIVE = 163,
    PRJ_LAMBERT_EQUAL_AREA_CONIC = 164,
    PRJ_LEE_OBLATED_STEREOGRAPHIC = 165,
    PRJ_LOXIMUTHAL = 166,
    PRJ_LSAT = 167,
    PRJ_MBT_S = 168,
    PRJ_MBT_FPS = 169,
    PRJ_MBTFPP = 170,
    PRJ_MBTFPQ = 171,
    PRJ_MBTFPS = 172,
    PRJ_MERCATOR = 173,
    PRJ_MIL_OS = 174,
    PRJ_MILLER_CYLINDRICAL = 175,
    PRJ_MISRSOM = 176,
    PRJ_MOLLWEIDE = 177,
    PRJ_MURDOCH_I = 178,
    PRJ_MURDOCH_II = 179,
    PRJ_MURDOCH_III = 180,
    PRJ_NATURAL_EARTH = 181,
    PRJ_NATURAL_EARTH_II = 182,
    PRJ_NELL = 183,
    PRJ_NELL_HAMMER = 184,
    PRJ_NICOL = 185,
    PRJ_NSPER = 186,
    PRJ_NZMG = 187,
    PRJ_OB_TRAN = 188,
    PRJ_OCEA = 189,
    PRJ_OEA = 190,
    PRJ_OMERC = 191,
    PRJ_ORTEL = 192,
    PRJ_ORTHO = 193,
    PRJ_PCONIC = 194,
    PRJ_PATTERSON = 195,
    PRJ_POLY = 196,
    PRJ_PUTNINS_P1 = 197,
    PRJ_PUTNINS_P2 = 198,
    PRJ_PUTNINS_P3 = 199,
    PRJ_PUTNINS_P3P = 200,
    PRJ_PUTNINS_P4P = 201,
    PRJ_PUTNINS_P5 = 202,
    PRJ_PUTNINS_P5P = 203,
    PRJ_PUTNINS_P6 = 204,
    PRJ_PUTNINS_P6P = 205,
    PRJ_QUA_AUT = 206,
    PRJ_QSC = 207,
    PRJ_ROBINSON = 208,
    PRJ_ROUSS = 209,
    PRJ_RPOLY = 210,
    PRJ_SCH = 211,
    PRJ_SINU = 212,
    PRJ_SOMERC = 213,
    PRJ_STERE = 214,
    PRJ_STEREA = 215,
    PRJ_GSTMERC = 216,
    PRJ_TCC = 217,
    PRJ_TCEA = 218,
    PRJ_TIMES = 219,
    PRJ_TISSOT = 220,
    PRJ_TRANSVERSE_MERCATOR = 221,
    PRJ_TRANSVERSE_MERCATOR_SOUTH = 222,
    PRJ_TWO_POINT_EQUIDISTANT = 223,
    PRJ_TILTED_PERSPECTIVE = 224,
    PRJ_UPS = 225,
    PRJ_URMAEV_V = 226,
    PRJ_URMFPS = 227,
    PRJ_UTM = 228,
    PRJ_UTM_SOUTH = 229,
    PRJ_VANDG = 230,
    PRJ_VANDG_II = 231,
    PRJ_VANDG_III = 232,
    PRJ_VANDG_IV = 233,
    PRJ_VITK_I = 234,
    PRJ_WAGNER_I = 235,
    PRJ_WAGNER_II = 236,
    PRJ_WAGNER_III = 237,
    PRJ_WAGNER_IV = 238,
    PRJ_WAGNER_V = 239,
    PRJ_WAGNER_VI = 240,
    PRJ_WAGNER_VII = 241,
    PRJ_WEREN = 242,
    PRJ_WINKEL_I = 243,
    PRJ_WINKEL_II = 244,
    PRJ_WINKEL_TRIPEL = 245,
}

public enum CoordinateSystem_SevenCalType
{
    SevenCalType_XYZ = 0,
    SevenCalType_BLH = 1,
}

public enum EAntennaMeasureType
{
    Pole = 0,
    Upright = 1,
    Slanting = 2,
    AltimetryTablet = 3,
}

/// <summary>
/// This type shares numbers with EAntennaMeasureType but not meanings: 1 is Upright there and
/// SLANTING_FORM_MEASEURING_LINE here, so a value cannot be carried from one type to the other by
/// its number.
/// </summary>
public enum EStaticAntennaMeasureType
{
    PHASE_CENTER = 0,
    SLANTING_FORM_MEASEURING_LINE = 1,
    UPRIGHT_FORM_MEASEURING_LINE = 2,
    SLANTING_FORM_ALTIMETRY = 3,
    UPRIGHT_DEVICE_BUTTON = 4,
}

/// <summary>
/// The zero default is FOURPARAMETER_MODE_ORIGIN, not the member named DEFAULT.
/// </summary>
public enum FourParameterMode
{
    FOURPARAMETER_MODE_ORIGIN = 0,
    FOURPARAMETER_MODE_DEFAULT = 1,
}

/// <summary>
/// GNSS_PARSE_ASCII_NULL is -1, so the zero default is GNSS_PARSE_ASCII_NMEA rather than NULL.
/// </summary>
public enum GnssParseType
{
    GNSS_PARSE_ASCII_NULL = -1,
    GNSS_PARSE_ASCII_NMEA = 0,
    GNSS_PARSE_ASCII_SOKKIA = 1,
    GNSS_PARSE_BINARY_TRIMBLE = 2,
    GNSS_PARSE_BINARY_NOVATEL = 3,
}

public enum GnssSateStatus
{
    SATSTA_VISIBLE = 0,
    SATSTA_LOCK = 1,
    SATSTA_RESOLVE = 2,
}

/// <summary>
/// SATSYS_NULL takes 0, so a zero-initialised field reads as no system.
/// </summary>
public enum GnssSateSysType
{
    SATSYS_NULL = 0,
    SATSYS_GPS = 1,
    SATSYS_GLONASS = 2,
    SATSYS_SBAS = 3,
    SATSYS_GALILEO = 4,
    SATSYS_BD = 5,
    SATSYS_QZSS = 6,
}

/// <summary>
/// The numbers skip 3 and 6 and jump to 105. Casting any other integer gives a value with no name,
/// which a switch over these members reaches only through its default branch.
/// </summary>
public enum GnssSolutionStatus
{
    ST_INVALID_FIX = 0,
    ST_GPS_FIX = 1,
    ST_DGPS_FIX = 2,
    ST_RTK_FIX = 4,
    ST_FRTK_FIX = 5,
    ST_FIXEDPOS_FIX = 7,
    ST_GEO_I_FIX = 105,
}

public enum HFixEnum
{
    Auto = 0,
    Constant = 1,
    Pane = 2,
    Curve = 3,
}

/// <summary>
/// This type starts at 10000 like BaseLineError, but the names part after 10001: 10002 is
/// OBSERVATION_BASE here and READOBSERVATION there, and FORBID is 10008 here against 10012 there.
/// </summary>
public enum PPKSolveError
{
    BASELINE_DYNAMIC_ERROR_UNKNOW = 10000,
    BASELINE_DYNAMIC_ERROR_NOEPHEMERIS = 10001,
    BASELINE_DYNAMIC_ERROR_OBSERVATION_BASE = 10002,
    BASELINE_DYNAMIC_ERROR_OBSERVATION_ROVE = 10003,
    BASELINE_DYNAMIC_ERROR_SPP_BASE = 10004,
    BASELINE_DYNAMIC_ERROR_SPP_ROVE = 10005,
    BASELINE_DYNAMIC_ERROR_TIME = 10006,
    BASELINE_DYNAMIC_ERROR_GETCOMMONEPOCH = 10007,
    BASELINE_DYNAMIC_ERROR_FORBID = 10008,
}

public enum PPKSolveModel
{
    DYNAMIC_SOLVE_MODEL_AUTO = 0,
    DYNAMIC_SOLVE_MODEL_L1 = 1,
    DYNAMIC_SOLVE_MODEL_L1L2 = 2,
    DYNAMIC_SOLVE_MODEL_IONOFREE = 3,
}
