/// <summary>
/// Holds the state of one GNSS position solution, including WGS84 geodetic and plane coordinates,
/// satellite counts, RMS and DOP accuracy figures, solution status, timestamps, reference station,
/// covariance and other receiver data, behind get and set method pairs. Nothing is computed here:
/// each getter returns what is stored and each setter overwrites it. The setters store objects in
/// two ways. The coordinate, calculation and offset setters keep the argument itself, while the
/// time, reference station, covariance and base data setters copy field by field into an instance
/// created at construction. No call order is needed, because every object field except the offset
/// data starts as a new default instance.
/// </summary>
public class GPSPositionData
{
    /// <summary>
    /// WGS84Cor_Org and WGS84Cor are independent: nothing in this class derives one from the other,
    /// and each is only replaced through its own setter.
    /// </summary>
    private BLHCoord WGS84Cor_Org = new BLHCoord();
    private BLHCoord WGS84Cor = new BLHCoord();
    private xyhCoord PlaneCor = new xyhCoord();
    /// <summary>
    /// Defaults to false until setValidate is called.
    /// </summary>
    private bool Validate;
    private int SatTrackeNum;
    private int SatSolutionNum;

    private double HRMS;
    private double NRMS;
    private double ERMS;
    private double VRMS;
    
    private double PDOP;
    private double VDOP;
    private double HDOP;
    
    /// <summary>
    /// Public as well as wrapped by getTiltState and setTiltState, so direct writes and setter
    /// calls change the same value.
    /// </summary>
    public int tiltState = 0;
    private int AgeofDiff;


    /// <summary>
    /// RTK状态 1：GPS fix 2：RTK float  3：RTK fix -1：figure out
    /// </summary>
    private GnssSolutionStatus PosType;

    /// <summary>
    /// Starts non-null, so getStatusMark never returns null unless a caller passes null to
    /// setStatusMark.
    /// </summary>
    private string StatusMark="";

    /// <summary>
    /// All four time fields get their own instance up front because their setters write into these
    /// instances member by member and never assign a new one.
    /// </summary>
    private GnssDataTime LocalDateTime = new GnssDataTime();
    private GnssDataTime UTCDateTime = new GnssDataTime();
    private GnssDataTime RecordStartTime = new GnssDataTime();
    private GnssDataTime RecordEndTime = new GnssDataTime();

    /// <summary>
    /// 含天线高
    /// </summary>
    private double dUndulation;
    private GnssRefStationData mGpsBaseData = new GnssRefStationData();

    public GPS_CaculateData getCalData()
    {
        // m_CalData is declared further down, but field initializers run at construction whatever
        // their position, so this returns a default object before setCalData is ever called.
        return m_CalData;
    }

    public void setCalData(GPS_CaculateData m_CalData)
    {
        // Stores the argument itself, so passing null makes getCalData return null.
        this.m_CalData = m_CalData;
    }
    /// <summary>
    /// 天线高
    /// </summary>
    private double dAntennaHeight;

    /// <summary>
    /// 获取天线高
    /// </summary>
    /// <returns></returns>
    public double getAntennaHeight() {
        return dAntennaHeight;
    }

    /// <summary>
    /// 设置天线高 
    /// </summary>
    /// <param name="dAntennaHeight"></param>
    public void setAntennaHeight(double dAntennaHeight) {
        this.dAntennaHeight = dAntennaHeight;
    }
    public bool getValidate()
    {
        return Validate;
    }

    public void setValidate(bool Validate)
    {
        this.Validate = Validate;
    }

    public BLHCoord getWGS84Cor_Org() {
        return WGS84Cor_Org;
    }
    public void setWGS84Cor_Org(BLHCoord WGS84Cor_Org) {
        this.WGS84Cor_Org = WGS84Cor_Org;
    }

    public BLHCoord getWGS84Cor() {
        return WGS84Cor;
    }

    public void setWGS84Cor(BLHCoord WGS84Cor) {
        // Assigns the argument directly, unlike the date and time setters, which copy members into
        // the instance already held.
        this.WGS84Cor = WGS84Cor;
    }

    public xyhCoord getPlaneCor()
    {
        return PlaneCor;
    }

    public void setPlaneCor(xyhCoord PlaneCor)
    {
        this.PlaneCor = PlaneCor;
    }

    public int getSatTrackeNum()
    {
        return SatTrackeNum;
    }

    public void setSatTrackeNum(int SatTrackeNum)
    {
        this.SatTrackeNum = SatTrackeNum;
    }

    public int getSatSolutionNum()
    {
        return SatSolutionNum;
    }

    public void setSatSolutionNum(int SatSolutionNum)
    {
        this.SatSolutionNum = SatSolutionNum;
    }

    public double getHRMS()
    {
        return HRMS;
    }

    public void setHRMS(double HRMS)
    {
        this.HRMS = HRMS;
    }

    public double getNRMS()
    {
        return NRMS;
    }

    public void setNRMS(double NRMS)
    {
        this.NRMS = NRMS;
    }

    public double getERMS()
    {
        return ERMS;
    }

    public void setERMS(double ERMS)
    {
        this.ERMS = ERMS;
    }
    public double getVRMS()
    {
        return VRMS;
    }
    public void setVRMS(double VRMS)
    {
        this.VRMS = VRMS;
    }

    public double getPDOP()
    {
        return PDOP;
    }

    public void setPDOP(double PDOP)
    {
        this.PDOP = PDOP;
    }

    public double getVDOP()
    {
        return VDOP;
    }

    public void setVDOP(double VDOP)
    {
        this.VDOP = VDOP;
    }

    public double getHDOP()
    {
        return HDOP;
    }

    public void setHDOP(double HDOP)
    {
        this.HDOP = HDOP;
    }

    public string getStatusMark()
    {
        return StatusMark;
    }

    public void setStatusMark(string StatusMark)
    {
        this.StatusMark = StatusMark;
    }

    public int getTiltState()
    {
        return tiltState;
    }

    public void setTiltState(int tiltState)
    {
        this.tiltState = tiltState;
    }

    public int getAgeofDiff() {
        return AgeofDiff;
    }

    public void setAgeofDiff(int AgeofDiff) {
        this.AgeofDiff = AgeofDiff;
    }


    /// <summary>
    /// 设置网络差分站的名称
    /// </summary>
    /// <param name="strName"></param>
    public void setNetwordName(string strName)
    {
        mstrNetwordName = strName;
    }
    string mstrNetwordName = "";
    public string getNetwordName()
    {
        return mstrNetwordName;
    }

    /// <summary>
    /// Defaults to 0 until setNetworkDiffValue is called, as does mdNetworkArgValue below.
    /// </summary>
    double mdNetworkDiffValue;
    /// <summary>
    /// 设置网络差分站的中误差
    /// </summary>
    /// <param name="dDiffValue"></param>
    public void setNetworkDiffValue(double dDiffValue) {
        mdNetworkDiffValue = dDiffValue;
    }

    public double getNetworkDiffValue() {
        return mdNetworkDiffValue;
    }


    double mdNetworkArgValue;
    public void setNetworkArgValue(double dArgValue)
    {
        mdNetworkArgValue = dArgValue;
    }
    public double getNetworkArgValue()
    {
        return mdNetworkArgValue;
    }

    public GnssSolutionStatus getPosType()
    {
        return PosType;
    }

    public void setPosType(GnssSolutionStatus PosType)
    {
        this.PosType = PosType;
    }

    public GnssDataTime getLocalDate()
    {
        return LocalDateTime;
    }

    public void setLocalDate(GnssDataTime LocalDate)
    {
        // Copies the seven components from year to millisecond with no range checks, so a value
        // such as month 13 is stored exactly as given.
        this.LocalDateTime.year = LocalDate.year;
        this.LocalDateTime.month = LocalDate.month;
        this.LocalDateTime.day = LocalDate.day;
        this.LocalDateTime.hour = LocalDate.hour;
        this.LocalDateTime.minute = LocalDate.minute;
        this.LocalDateTime.second = LocalDate.second;
        this.LocalDateTime.millisecond = LocalDate.millisecond;
    }

    public GnssDataTime getUTCDate()
    {
        return UTCDateTime;
    }

    public void setUTCDate(GnssDataTime UTCDate)
    {
        this.UTCDateTime.year = UTCDate.year;
        this.UTCDateTime.month = UTCDate.month;
        this.UTCDateTime.day = UTCDate.day;
        this.UTCDateTime.hour = UTCDate.hour;
        this.UTCDateTime.minute = UTCDate.minute;
        this.UTCDateTime.second = UTCDate.second;
        this.UTCDateTime.millisecond = UTCDate.millisecond;
    }

    public GnssDataTime getRecordEndTime()
    {
        return RecordEndTime;
    }
    public void setRecordEndTime(GnssDataTime LocalDate)
    {
        // Fills RecordEndTime, not LocalDateTime, even though the parameter is named LocalDate. It
        // follows the same seven-member copy as setLocalDate.
        this.RecordEndTime.year = LocalDate.year;
        this.RecordEndTime.month = LocalDate.month;
        this.RecordEndTime.day = LocalDate.day;
        this.RecordEndTime.hour = LocalDate.hour;
        this.RecordEndTime.minute = LocalDate.minute;
        this.RecordEndTime.second = LocalDate.second;
        this.RecordEndTime.millisecond = LocalDate.millisecond;
    }
    public GnssDataTime getRecordStartTime()
    {
        return RecordStartTime;
    }

    public void setRecordStartTime(GnssDataTime LocalDate)
    {
        this.RecordStartTime.year = LocalDate.year;
        this.RecordStartTime.month = LocalDate.month;
        this.RecordStartTime.day = LocalDate.day;
        this.RecordStartTime.hour = LocalDate.hour;
        this.RecordStartTime.minute = LocalDate.minute;
        this.RecordStartTime.second = LocalDate.second;
        this.RecordStartTime.millisecond = LocalDate.millisecond;
    }

    public double getUndulation()
    {
        return dUndulation;
    }

    public void setUndulation(double Undulation)
    {
        dUndulation = Undulation;
    }

    public GnssRefStationData getRefStationData() {
        return mGpsBaseData;
    }

    public void setRefStationData(GnssRefStationData refStationData) {
        // A null argument does not keep the old values. It swaps in a fresh default
        // GnssRefStationData, so an object obtained earlier from getRefStationData is no longer
        // the one held here.
        if (refStationData == null) {
            mGpsBaseData = new GnssRefStationData();
            return;
        }
        // Only id, diffType, latitude, longitude and altitude are copied, and any other members of
        // the held object keep their earlier values.
        mGpsBaseData.id = refStationData.id;
        mGpsBaseData.diffType = refStationData.diffType;
        mGpsBaseData.latitude = refStationData.latitude;
        mGpsBaseData.longitude = refStationData.longitude;
        mGpsBaseData.altitude = refStationData.altitude;
    }

    /// <summary>
    /// No range check is done; it holds whatever setCompensationMode receives and is 0 by default.
    /// </summary>
    int CompensationMode;



    public int getCompensationMode()
    {
        return CompensationMode;
    }
    public void setCompensationMode(int CompensationMode)
    {
        this.CompensationMode = CompensationMode;
    }

    public GnssPoseSensorData getPoseSensor() {
        return mPoseSensor;
    }

    /// <summary>
    /// Has a getter but no setter in this class, and starts as a new default object.
    /// </summary>
    private GnssPoseSensorData mPoseSensor = new GnssPoseSensorData();

    private GPS_CaculateData m_CalData = new GPS_CaculateData();

    private CovarainceData m_CovarainceData = new CovarainceData();

    public void setCovarainceData(CovarainceData data) {
        if (data == null) {
            m_CovarainceData = new CovarainceData();

            return;
        }

        // Copies the receive flag, the timeout count and all nine entries of the 3×3 covariance
        // matrix. The mirrored pairs such as xy and yx are copied separately, with no check that
        // they agree.
        this.m_CovarainceData.bReceived = data.bReceived;
        this.m_CovarainceData.nTimeoutCount = data.nTimeoutCount;
        this.m_CovarainceData.m_dCovxx = data.m_dCovxx;
        this.m_CovarainceData.m_dCovxy = data.m_dCovxy;
        this.m_CovarainceData.m_dCovxz = data.m_dCovxz;
        this.m_CovarainceData.m_dCovyx = data.m_dCovyx;
        this.m_CovarainceData.m_dCovyy = data.m_dCovyy;
        this.m_CovarainceData.m_dCovyz = data.m_dCovyz;
        this.m_CovarainceData.m_dCovzx = data.m_dCovzx;
        this.m_CovarainceData.m_dCovzy = data.m_dCovzy;
        this.m_CovarainceData.m_dCovzz = data.m_dCovzz;   
    }

    public CovarainceData getCovarainceData() {

        return m_CovarainceData;
    }

    /// <summary>
    /// Has no initializer, so getLaicaOffsetData returns null until setLaicaOffsetData is called,
    /// and the setter keeps the argument itself rather than copying it.
    /// </summary>
    private LaicaOffsetData mLaicaOffsetData;

    public void setLaicaOffsetData(LaicaOffsetData data) {
        mLaicaOffsetData = data;

    }

    public LaicaOffsetData getLaicaOffsetData() {
       return mLaicaOffsetData;
    }

    private GeoBaseData m_GeoBaseData = new GeoBaseData();

    public void setGeoBaseData(GeoBaseData data) {
        if (data == null) {

            // Unlike the covariance and reference station setters, a null here yields a fresh
            // object already marked bReceived = true, so afterwards the base data reads as
            // received.
            m_GeoBaseData = new GeoBaseData();
            m_GeoBaseData.bReceived = true;
            return;
        }
       
        // Copies six members into the held instance, which keeps the same object in place for
        // callers that fetched it through getGeoBaseData.
        m_GeoBaseData.bReceived = data.bReceived;
        m_GeoBaseData.nSatelliteNumber = data.nSatelliteNumber;
        m_GeoBaseData.dPodp = data.dPodp;
        m_GeoBaseData.dHdop = data.dHdop;
        m_GeoBaseData.nPower = data.nPower;
        m_GeoBaseData.nBase_Offset = data.nBase_Offset;
    }

    public GeoBaseData getGeoBaseData()
    {
        return m_GeoBaseData;
    }
}
