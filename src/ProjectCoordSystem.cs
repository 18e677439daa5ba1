/*
 * Keeps the working coordinate-system parameters in the fields this class inherits and moves them
 * between a file-backed manager and the converters. The manager reads and saves the configuration
 * file and holds the stored copy. setCoordSystemParameter copies a parameter set into the
 * inherited fields, and updateConvertParameter pushes those fields into the normal converter. The
 * selected system type decides whether the RTCM converter or the normal converter does each
 * projection. Callers should load or set parameters and then call updateConvertParameter before
 * converting, because the converter only sees values pushed to it.
 */
using System;
using System.Windows.Forms;

public class ProjectCoordSystem : CoordinateSystem_Parameter
{
    
    /// <summary>
    /// Single shared instance, created lazily by getInstance.
    /// </summary>
    private static ProjectCoordSystem mConvertCoordSystem;
    
    /// <summary>
    /// Scratch converter reused by getCoordinateConvert for one-off WGS84 projections; each call
    /// rewrites its projection and ellipsoids.
    /// </summary>
    private CCoordinateConvert temCoordConvert = new CCoordinateConvert();

    /// <summary>
    /// Manager for the configuration file; it holds the stored parameter set that Save and
    /// CheckAndSaveCoordinateSystem compare against.
    /// </summary>
    private CCoordinateSystem mCoordSystemManage = new CCoordinateSystem();
    /// <summary>
    /// 正常坐标转换
    /// </summary>
    private CCoordinateConvert mCoordinateConvert = new CCoordinateConvert();
    /// <summary>
    /// RTCM 1021 1027坐标转换
    /// </summary>
    private CRtcm31Convert mRtcm31Convert = new CRtcm31Convert();
    /// <summary>
    /// Picks the converter used by BLHtoxyh and xyhtoBLH; until setUseCoordSystemType is called it
    /// holds the enum's default value.
    /// </summary>
    private CoordSystemType mCoordSystemType;

    /// <summary>
    /// Builds the instance on first use and runs Initialize on it before returning, so later
    /// callers get the already-initialized object.
    /// </summary>
    public static ProjectCoordSystem getInstance()
    {
        if (mConvertCoordSystem == null)
        {
            mConvertCoordSystem = new ProjectCoordSystem();
            mConvertCoordSystem.Initialize();
        }

        return mConvertCoordSystem;
    }

    /// <summary>
    /// Both passwords are cleared before reading, so the file is read without any password
    /// supplied. On a failed read the parameters fall back to InitializeParameter's values and
    /// false is returned. On success the file's values replace the inherited fields and are pushed
    /// into the converter.
    /// </summary>
    public Boolean LoadConfig(String strPathName)
    {
        mCoordSystemManage.SetPassword("");
        mCoordSystemManage.SetPassword_Advance("");
        mCoordSystemManage.SetFileName(strPathName);
        if (!mCoordSystemManage.Read())
        {
             InitializeParameter();
             return false;
        }

        CoordinateSystem_Parameter par = mCoordSystemManage.GetCoordinateSystemPar();
        setCoordSystemParameter(par);

        updateConvertParameter();
        
        return true;
    }

    /// <summary>
    /// 输入高级密码，读取坐标系统配置文件
    /// </summary>
    /// <returns></returns>
    public Boolean inputPassword(String strPassword)
    {
        mCoordSystemManage.SetPassword(strPassword);
        mCoordSystemManage.SetPassword_Advance(strPassword);
        Boolean b = mCoordSystemManage.Read();
        setCoordSystemParameter(mCoordSystemManage.GetCoordinateSystemPar());
        updateConvertParameter();

        if (b)
        {
            mCoordSystemManage.SetPassword_Advance("");
            mCoordSystemManage.Save();
        }
        return b;
    }
    
    /// <summary>
    /// 检测当前软件是否过期
    /// </summary>
    /// <param name="nYear"></param>
    /// <param name="nMonth"></param>
    /// <param name="nDay"></param>
    /// <returns></returns>
    public Boolean checkLimitDate(int nYear, int nMonth, int nDay)
    {
        if (!mCoordSystemManage.IsEncrypt())
        {
            return true;
        }

        if (mCoordSystemManage.GetLimitYear() > nYear)   //定义的年份大于当前年份
        {
            return true;
        }

        if (mCoordSystemManage.GetLimitYear() == nYear && mCoordSystemManage.GetLimitMonth() > nMonth)    //定义的年份等于当前年份，月份大于当前月份
        {
            return true;
        }

        if (mCoordSystemManage.GetLimitYear() == nYear && mCoordSystemManage.GetLimitMonth() == nMonth
            && mCoordSystemManage.GetLimitDay() >= nDay)
        {
            return true;
        }
        InitializeParameter();
        return false;
    }

    /// <summary>
    /// 检测当前版本授权序列号
    /// </summary>
    /// <returns></returns>
    public Boolean checkLimitDevice()
    {
        if (!mCoordSystemManage.IsEncrypt())
        {
            return true;
        }

        if (mCoordSystemManage.getLimitDevice().Length <= 0)
        {
            return true;
        }

        InitializeParameter();
        return false;
    }

    /// <summary>
    /// 获取当前授权的版本时间
    /// </summary>
    /// <returns></returns>
    public String getLimitDate()
    {
        return StringFunction.format("{0}-{1:D2}-{2:D2}", mCoordSystemManage.GetLimitYear(), 
            mCoordSystemManage.GetLimitMonth(), mCoordSystemManage.GetLimitDay());
    }

    /// <summary>
    /// 初始化坐标系统
    /// </summary>
    public void InitializeParameter()
    {
        mCoordSystemManage.Initialize(this);
        updateConvertParameter();
    }

    /// <summary>
    /// Copies the file's values into the inherited fields but does not call updateConvertParameter,
    /// so the converter keeps its previous values until that call.
    /// </summary>
    public Boolean reLoad()
    {
        if(!mCoordSystemManage.Read())
        {
            return false;
        }

        setCoordSystemParameter(mCoordSystemManage.GetCoordinateSystemPar());
        
        return true;
    }

    /// <summary>
    /// Order matters here: the comparison runs against the manager's stored copy before that copy
    /// is overwritten.
    /// </summary>
    public Boolean Save()
    {
        //根据保存的坐标系不一样，更新点库数据
        CheckAndSaveCoordinateSystem();
        // A null result means the configuration is encrypted or the type is neither LOCAL nor
        // RTCM; the manager's copy is then left as it was.
        CoordinateSystem_Parameter par = getCoordSystemParameter();
        if(par != null)
        {
            mCoordSystemManage.SetCoordinateSystemPar(par);
        }
        updateConvertParameter();

        // The point library reloads on a background thread, so Save returns without waiting for
        // it, and the thread does not keep the process alive. The reload can run while the file
        // save below is still in progress.
        System.Threading.Thread th = new System.Threading.Thread(UpdateDataThread);
        th.IsBackground = true;
        th.Start();

        return mCoordSystemManage.Save();
    }

    /// <summary>
    /// Compares the inherited fields with the manager's stored set one group at a time and returns
    /// true at the first difference, or false if all of the checked fields are equal. Doubles are
    /// compared with exact equality, so any change at all, even in the last bit, counts as a
    /// difference.
    /// </summary>
    private Boolean CheckAndSaveCoordinateSystem()
    {
        CoordinateSystem_Parameter oldPar = mCoordSystemManage.GetCoordinateSystemPar();
        if(!strName.Equals(oldPar.strName))
        {
            return true;
        }

        //椭球参数比较
        CoordinateSystem_EllipsoidParameter newEllPar = this.EllipsoidPar;
        CoordinateSystem_EllipsoidParameter oldEllPar = oldPar.EllipsoidPar;
        if(newEllPar.strName != oldEllPar.strName
            || newEllPar.da != oldEllPar.da
            || newEllPar.df != oldEllPar.df)
        {
            return true;
        }

        //投影参数
        CoordinateSystem_ProjectParameter newPar = ProjectPar;
        CoordinateSystem_ProjectParameter oldPar1 = oldPar.ProjectPar;
        if(newPar.dCentralMeridian != oldPar1.dCentralMeridian
            || newPar.bSouth != oldPar1.bSouth
            || newPar.dAzimuth != oldPar1.dAzimuth
            || newPar.dGridAngle != oldPar1.dGridAngle
            || newPar.dParallel1 != oldPar1.dParallel1
            || newPar.dParallel2 != oldPar1.dParallel2
            || newPar.dProjectionHeight != oldPar1.dProjectionHeight
            || newPar.dReferenceLatitude != oldPar1.dReferenceLatitude
            || newPar.dTK != oldPar1.dTK
            || newPar.dTx != oldPar1.dTx
            || newPar.dTy != oldPar1.dTy
            || newPar.nType != oldPar1.nType)
        {
            return true;
        }

        //七参数
        CoordinateSystem_SevenParameter newSevenPar = SevenPar;
        CoordinateSystem_SevenParameter oldSevenPar = oldPar.SevenPar;
        if(newSevenPar.bUse != oldSevenPar.bUse
            || newSevenPar.ddX != oldSevenPar.ddX
            || newSevenPar.ddY != oldSevenPar.ddY
            || newSevenPar.ddZ != oldSevenPar.ddZ
            || newSevenPar.dK != oldSevenPar.dK
            || newSevenPar.dRX != oldSevenPar.dRX
            || newSevenPar.dRY != oldSevenPar.dRY
            || newSevenPar.dRZ != oldSevenPar.dRZ
            || newSevenPar.nMode != oldSevenPar.nMode)
        {
            return true;
        }

        //四参数
        CoordinateSystem_FourParameter newFourPar = FourPar;
        CoordinateSystem_FourParameter oldFourPar = oldPar.FourPar;
        if (newFourPar.bUse != oldFourPar.bUse
            || newFourPar.dCa != oldFourPar.dCa
            || newFourPar.dCk != oldFourPar.dCk
            || newFourPar.dCx != oldFourPar.dCx
            || newFourPar.dCy != oldFourPar.dCy
            || newFourPar.dOrgx != oldFourPar.dOrgx
            || newFourPar.dOrgy != oldFourPar.dOrgy)
        {
            return true;
        }

        //高程拟合
        CoordinateSystem_HeightFittingParameter newHeightFittingPar = HeightFittingPar;
        CoordinateSystem_HeightFittingParameter oldHeightFittingPar = oldPar.HeightFittingPar;
        if(newHeightFittingPar.bUse != oldHeightFittingPar.bUse
            || newHeightFittingPar.a0 != oldHeightFittingPar.a0
            || newHeightFittingPar.a1 != oldHeightFittingPar.a1
            || newHeightFittingPar.a2 != oldHeightFittingPar.a2
            || newHeightFittingPar.a3 != oldHeightFittingPar.a3
            || newHeightFittingPar.a4 != oldHeightFittingPar.a4
            || newHeightFittingPar.a5 != oldHeightFittingPar.a5
            || newHeightFittingPar.x0 != oldHeightFittingPar.x0
            || newHeightFittingPar.y0 != oldHeightFittingPar.y0)
        {
            return true;
        }

        //改进参数
        CoordinateSystem_CorrectParameter newCorrectPar = CorrectPar;
        CoordinateSystem_CorrectParameter oldCorrectPar = oldPar.CorrectPar;
        if(newCorrectPar.bUse != oldCorrectPar.bUse
            || newCorrectPar.ddh != oldCorrectPar.ddh
            || newCorrectPar.ddx != oldCorrectPar.ddx
            || newCorrectPar.ddy != oldCorrectPar.ddy)
        {
            return true;
        }

        //垂直平差参数
        CoordinateSystem_VerticalBalancingParameter newVerticalBalancingPar = VerPar;
        CoordinateSystem_VerticalBalancingParameter oldVerticalBalancingPar = oldPar.VerPar;
        if(newVerticalBalancingPar.bUse != oldVerticalBalancingPar.bUse
            || newVerticalBalancingPar.ddH != oldVerticalBalancingPar.ddH
            || newVerticalBalancingPar.dEastSlope != oldVerticalBalancingPar.dEastSlope
            || newVerticalBalancingPar.dNorthSlope != oldVerticalBalancingPar.dNorthSlope
            || newVerticalBalancingPar.dOrgx != oldVerticalBalancingPar.dOrgx
            || newVerticalBalancingPar.dOrgy != oldVerticalBalancingPar.dOrgy
            || newVerticalBalancingPar.nMode != oldVerticalBalancingPar.nMode)
        {
            return true;
        }

        //格网数据
        CoordinateSystem_GeoidPar newGeoidPar = GeoidPar;
        CoordinateSystem_GeoidPar oldGeoidPar = oldPar.GeoidPar;
        if(newGeoidPar.bUse != oldGeoidPar.bUse
            || newGeoidPar.nGeoidMode != oldGeoidPar.nGeoidMode
            || newGeoidPar.szGeoidFile != oldGeoidPar.szGeoidFile)
        {
            return true;
        }

        //ITRF参数
        CoordinateSystem_ITRFParameter newITRFPar = ITRFPar;
        CoordinateSystem_ITRFParameter oldITRFPar = oldPar.ITRFPar;
        if(newITRFPar.bUse != oldITRFPar.bUse 
            || newITRFPar.bInputVelocity != oldITRFPar.bInputVelocity 
            || newITRFPar.dSrcEph != oldITRFPar.dSrcEph 
            || newITRFPar.dVelocityX != oldITRFPar.dVelocityX
            || newITRFPar.dVelocityY != oldITRFPar.dVelocityY
            || newITRFPar.dVelocityZ != oldITRFPar.dVelocityZ
            || newITRFPar.nType != oldITRFPar.nType)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Entry point for the background thread started by Save.
    /// </summary>
    private void UpdateDataThread()
    {
        PointLibraryManage.getInstance().loadAllPoint();
    }
    /// <summary>
    /// 获取坐标系统各个参数设置
    /// </summary>
    public CoordinateSystem_Parameter getCoordSystemParameter()
    {
        CoordinateSystem_Parameter parameter = null;

        // Any type other than SYSTEM_TYPE_LOCAL or SYSTEM_TYPE_RTCM, including
        // SYSTEM_TYPE_RTCM_4068, falls through and returns null.
        if (mCoordSystemType == CoordSystemType.SYSTEM_TYPE_LOCAL)
        {
            // An encrypted configuration never exposes its parameters, and the caller receives
            // null.
            if (mCoordSystemManage.IsEncrypt())
            {
                return null;
            }

            // Starts from the manager's stored object and overwrites each group with the inherited
            // fields, so fields outside these groups keep their stored values.
            parameter = mCoordSystemManage.GetCoordinateSystemPar();
            parameter.strName = strName;
            parameter.EllipsoidPar = EllipsoidPar;
            parameter.ProjectPar = ProjectPar;
            parameter.SevenPar = SevenPar;
            parameter.FourPar = FourPar;
            parameter.HeightFittingPar = HeightFittingPar;
            parameter.CorrectPar = CorrectPar;
            parameter.VerPar = VerPar;
            parameter.GeoidPar = GeoidPar;
            parameter.ITRFPar = ITRFPar;
        }
        else if (mCoordSystemType == CoordSystemType.SYSTEM_TYPE_RTCM)
        {
            // Built fresh from the RTCM converter's current values; VerPar and ITRFPar are not set
            // here and keep whatever the new object starts with.
            parameter = new CoordinateSystem_Parameter();
            parameter.strName = "RTCM1021~1027";

            parameter.EllipsoidPar = mRtcm31Convert.getDestinationEllipsoid();
            parameter.ProjectPar = mRtcm31Convert.getProjectionPar();
            parameter.SevenPar = mRtcm31Convert.getSevenPar();
            parameter.FourPar = mRtcm31Convert.getFourPar();
            parameter.HeightFittingPar = mRtcm31Convert.getHeightFittingPar();
            parameter.CorrectPar = mRtcm31Convert.getCorrectPar();
            parameter.GeoidPar = mRtcm31Convert.getGeoidPar();

        }
        
        return parameter;
    }

    /// <summary>
    /// Copies ten parameter groups into the inherited fields without touching the converter;
    /// callers follow it with updateConvertParameter when conversions must use the new values.
    /// </summary>
    public void setCoordSystemParameter(CoordinateSystem_Parameter parameter)
    {
        strName = parameter.strName;
        EllipsoidPar = parameter.EllipsoidPar;
        ProjectPar = parameter.ProjectPar;
        SevenPar = parameter.SevenPar;
        FourPar = parameter.FourPar;
        HeightFittingPar = parameter.HeightFittingPar;
        CorrectPar = parameter.CorrectPar;
        VerPar = parameter.VerPar;
        GeoidPar = parameter.GeoidPar;
        ITRFPar = parameter.ITRFPar;
    }
    
    
    /// <summary>
    /// Pushes eight groups into the normal converter; ITRFPar is not passed, and the source
    /// ellipsoid is not set here.
    /// </summary>
    public void updateConvertParameter()
    {
        mCoordinateConvert.SetDestinationEllipsoid(EllipsoidPar);
        mCoordinateConvert.SetProjection(ProjectPar);
        mCoordinateConvert.SetSevenParameter(SevenPar);
        mCoordinateConvert.SetFourParameter(FourPar);
        mCoordinateConvert.SetHeightFittingPar(HeightFittingPar);
        mCoordinateConvert.SetCorrectPar(CorrectPar);
        mCoordinateConvert.SetVerticalBalancingPar(VerPar);
        mCoordinateConvert.SetGeoidPar(GeoidPar);
    }
    /// <summary>
    /// BLH转xyh坐标，采用当前系统配置坐标系统工程参数
    /// </summary>
    /// <param name="dB"></param>
    /// <param name="dL"></param>
    /// <param name="dH"></param>
    /// <returns></returns>
    public xyhCoord BLHtoxyh(double dB, double dL, double dH)
    {
        xyhCoord coord = new xyhCoord();
        BLHtoxyh(dB, dL, dH, coord);
        return coord;
    }
    /// <summary>
    /// Fills the caller's object in place. Both RTCM types go to the RTCM converter, and every
    /// other type uses the normal converter with the pushed parameters.
    /// </summary>
    public void BLHtoxyh(double dB, double dL, double dH, xyhCoord temxyhCoord)
    {
        BLHCoord temblhCoord = new BLHCoord();
        temblhCoord.dLatitude = dB;
        temblhCoord.dLongitude = dL;
        temblhCoord.dAltitude = dH;

        if (mCoordSystemType == CoordSystemType.SYSTEM_TYPE_RTCM || mCoordSystemType == CoordSystemType.SYSTEM_TYPE_RTCM_4068)
        {
            mRtcm31Convert.BLHToxyh(temblhCoord, temxyhCoord);
            return;
        }
        mCoordinateConvert.BLHToxyh(temblhCoord, temxyhCoord);
    }

    /// <summary>
    /// xyh反算BLH坐标
    /// </summary>
    /// <param name="dN"></param>
    /// <param name="dE"></param>
    /// <param name="dh"></param>
    /// <returns></returns>
    public BLHCoord xyhtoBLH(double dN, double dE, double dh)
    {
        BLHCoord blhCoord = new BLHCoord();
        xyhCoord temxyhCoord = new xyhCoord();
        temxyhCoord.dx = dN;
        temxyhCoord.dy = dE;
        temxyhCoord.dh = dh;
        if (mCoordSystemType == CoordSystemType.SYSTEM_TYPE_RTCM || mCoordSystemType == CoordSystemType.SYSTEM_TYPE_RTCM_4068)
        {
            mRtcm31Convert.xyhToBLH(temxyhCoord, blhCoord);
        }
        else
        {
            mCoordinateConvert.xyhToBLH(temxyhCoord, blhCoord);
        }
        return blhCoord;
    }

    /// <summary>
    /// 设置临时转换工程参数
    /// </summary>
    /// <param name="dCentralMeridian"></param>
    /// <param name="dReferenceLatitude"></param>
    /// <returns></returns>
    private CCoordinateConvert getCoordinateConvert(double dCentralMeridian, double dReferenceLatitude)
    {
        //重新设置区域网投影参数
        CoordinateSystem_ProjectParameter parProj = temCoordConvert.GetProjection();
        parProj.nType = 0;
        parProj.dCentralMeridian = dCentralMeridian;
        parProj.dTx = 0;
        parProj.dTy = 500000;
        parProj.dTK = 1;
        parProj.dProjectionHeight = 0;
        parProj.dReferenceLatitude = dReferenceLatitude;
        parProj.dParallel1 = 0;
        parProj.dParallel2 = 0;

        temCoordConvert.SetProjection(parProj);

        //设置WGS84椭球参数
        CoordinateSystem_EllipsoidParameter wgs84EllPar = new CoordinateSystem_EllipsoidParameter();
        wgs84EllPar.strName = "WGS84";
        // WGS84 semi-major axis in metres and inverse flattening.
        wgs84EllPar.da = 6378137;
        wgs84EllPar.df = 298.257223563;

        temCoordConvert.SetSouceEllipsoid(wgs84EllPar);
        temCoordConvert.SetDestinationEllipsoid(wgs84EllPar);

        return temCoordConvert;
    }

    /// <summary>
    /// Ignores the loaded project parameters and uses only the scratch WGS84 projection built from
    /// the two arguments.
    /// </summary>
    public xyhCoord BLHtoxyh(BLHCoord blhCoord, double dCentralMeridian, double dReferenceLatitude)
    {
        xyhCoord temxyhCoord = new xyhCoord();
        CCoordinateConvert coordConvert = getCoordinateConvert(dCentralMeridian, dReferenceLatitude);
        coordConvert.BLHToxyh(blhCoord, temxyhCoord);
        return temxyhCoord;
    }

    /// <summary>
    /// Inverse of the overload above, using the same scratch projection built from the two
    /// arguments.
    /// </summary>
    public BLHCoord xyhtoBLH(xyhCoord temxyhCoord, double dCentralMeridian, double dReferenceLatitude)
    {
        BLHCoord blhCoord = new BLHCoord();
        CCoordinateConvert coordConvert = getCoordinateConvert(dCentralMeridian, dReferenceLatitude);
        coordConvert.xyhToBLH(temxyhCoord, blhCoord);
        return blhCoord;
    }

    /// <summary>
    /// Only records the path; nothing is read until LoadConfig, reLoad or inputPassword runs.
    /// </summary>
    public void SetConfigPath(String strPathName)
    {
        mCoordSystemManage.SetFileName(strPathName);
    }

    public void setUseCoordSystemType(CoordSystemType nType)
    {
        mCoordSystemType = nType;
    }

    /// <summary>
    /// Returns the live RTCM converter instance, whose values getCoordSystemParameter and the RTCM
    /// conversion paths read.
    /// </summary>
    public CRtcm31Convert getRtcm31Convert()
    {
        return mRtcm31Convert;
    }

    /// <summary>
    /// Always uses the normal converter, whatever the selected system type.
    /// </summary>
    public XYZCoord BLHtoXYZ(BLHCoord blhCoord)
    {
        XYZCoord temxyzCoord = new XYZCoord();
        mCoordinateConvert.BLH2XYZ(blhCoord, temxyzCoord);
        return temxyzCoord;
    }

    /// <summary>
    /// Always uses the normal converter, whatever the selected system type.
    /// </summary>
    public BLHCoord XYZtoBLH(XYZCoord xyzCoord)
    {
        BLHCoord blhCoord = new BLHCoord();
        mCoordinateConvert.XYZ2BLH(xyzCoord, blhCoord);
        return blhCoord;
    }
    
}
