/*
 * Holds one surveyed point's identity, geodetic and plane coordinates, type codes, deletion flag,
 * total and last distances, elevation mask and time range, exposed both as public fields and
 * through get/set pairs. SetObject overwrites every field of this instance from another point by
 * calling the setters in turn, with no validation. A new point starts with m_nID at -1, the other
 * numeric fields at zero and its strings empty.
 */
using System;

public class Point_General
{
        /// <summary>
        /// Starts at -1, unlike every other numeric field here, which starts at zero.
        /// </summary>
        public int m_nID = (int)-1;
        public string HostIMEI="";
        public string m_strName="";
        public string m_strCode="";
        public BLHCoord m_BLH = new BLHCoord();	//经纬度
        public xyhCoord m_xyh = new xyhCoord();	//平面坐标
        public int m_nCoordinateType=0;	//坐标系统类型
        public int m_nPointType=0;		//点类型
        public bool m_bDeleteSign=false;	//是否被删除
        public String m_strGPSID = "";
        public long m_nEntityID=0;//系统计算串行号ID
        public int m_nPtNetConvertType = 0;

        /// <summary>
        /// These four distances have no initializer and start at 0.0; their accessors spell the
        /// name out, so dTotalxyhDis is read through getTotalxyhDistance and written through
        /// setTotalxyhDistance.
        /// </summary>
        public double dTotalxyhDis;
        public double dLastxyhDis;
        public double dTotalspaceDis;
        public double dLastspaceDis;
        public int nElevMask=0 ;
        public string StartTime="";
        public string EndTime="";
        /// <summary>
        /// Copies all 19 fields from Pt through the matching setters, so any change to a setter
        /// also changes what this method stores. Pt must not be null, or reading Pt.m_nID throws
        /// NullReferenceException. Passing this instance sets every field to its own value.
        /// </summary>
        public void SetObject(Point_General Pt)
        {
            
            setM_nID(Pt.m_nID);
            setM_strName(Pt.m_strName);
            setM_strCode(Pt.m_strCode);
            setM_BLH(Pt.m_BLH);
            setM_xyh(Pt.m_xyh);
            setM_nCoordinateType(Pt.m_nCoordinateType);
            setM_nPointType(Pt.m_nPointType);
            setM_bDeleteSign(Pt.m_bDeleteSign);
            setM_strGPSID(Pt.m_strGPSID);
            setM_nEntityID(Pt.m_nEntityID);
            setM_nPtNetConvertType(Pt.m_nPtNetConvertType);
            setM_HostIMEI(Pt.HostIMEI);
            setLastspaceDistance(Pt.dLastspaceDis);
            setLastxyhDistance(Pt.dLastxyhDis);
            setTotalspaceDistance(Pt.dTotalspaceDis);
            setTotalxyhDistance(Pt.dTotalxyhDis);
            setElevMask(Pt.nElevMask);
            setStartTime(Pt.StartTime);
            setEndTime(Pt.EndTime);

        }
        /// <summary>
        /// The accessors from here to the end each read or write exactly one field with no checks;
        /// for example, setM_nID(5) followed by getM_nID() returns 5.
        /// </summary>
        public int getM_nID()
        {
            return m_nID;
        }
        public void setM_nID(int m_nID)
        {
            this.m_nID = m_nID;
        }
        public string getM_strName()
        {
            return m_strName;
        }
        public void setM_strName(string m_strName)
        {
            this.m_strName = m_strName;
        }
        public string getM_strCode()
        {
            return m_strCode;
        }
        public void setM_strCode(string m_strCode)
        {
            this.m_strCode = m_strCode;
        }
        public BLHCoord getM_BLH()
        {
            return m_BLH;
        }
        public void setM_BLH(BLHCoord m_BLH)
        {
            this.m_BLH = m_BLH;
        }
        public xyhCoord getM_xyh()
        {
            return m_xyh;
        }

        public void setM_xyh(xyhCoord m_xyh)
        {
            this.m_xyh = m_xyh;
        }
        public int getM_nCoordinateType()
        {
            return m_nCoordinateType;
        }
        public void setM_nCoordinateType(int m_nCoordinateType)
        {
            this.m_nCoordinateType = m_nCoordinateType;
        }
        public int getM_nPointType()
        {
            return m_nPointType;
        }
        public void setM_nPointType(int m_nPointType)
        {
            this.m_nPointType = m_nPointType;
        }
        /// <summary>
        /// The deletion flag's getter uses an is prefix instead of get; setting the flag changes
        /// only this field.
        /// </summary>
        public bool isM_bDeleteSign()
        {
            return m_bDeleteSign;
        }
        public void setM_bDeleteSign(bool m_bDeleteSign)
        {
            this.m_bDeleteSign = m_bDeleteSign;
        }
        public string getM_strGPSID()
        {
            return m_strGPSID;
        }
        public void setM_strGPSID(string m_strGPSID)
        {
            this.m_strGPSID = m_strGPSID;
        }
        /// <summary>
        /// These accessors read and write the field HostIMEI; the m_ prefix appears only in their
        /// names.
        /// </summary>
        public string getM_HostIMEI()
        {
            return HostIMEI;
        }
        public void setM_HostIMEI(string m_HostIMEI)
        {
            this.HostIMEI = m_HostIMEI;
        }
        /// <summary>
        /// The entity ID is a long, so it can hold values beyond the int range of m_nID.
        /// </summary>
        public long getM_nEntityID() {
            return m_nEntityID;
        }
        public void setM_nEntityID(long m_nEntityID) {
            this.m_nEntityID = m_nEntityID;
        }
        public int getM_nPtNetConvertType()
        {
            return m_nPtNetConvertType;
        }
        public void setM_nPtNetConvertType(int m_nPtNetConvertType)
        {
            this.m_nPtNetConvertType = m_nPtNetConvertType;
        }
        public double getTotalxyhDistance()
        {
            return dTotalxyhDis;
        }
        public void setTotalxyhDistance(double TotalxyhDistance) {
            dTotalxyhDis = TotalxyhDistance;
        }
        public double getLastxyhDistance()
        {
            return dLastxyhDis;
        }
        public void setLastxyhDistance(double LastxyhDistance)
        {
           dLastxyhDis= LastxyhDistance;
        }
        public double getTotalspaceDistance()
        {
            return dTotalspaceDis;
        }
        public void setTotalspaceDistance(double TotalspaceDistance) {
            dTotalspaceDis = TotalspaceDistance;
        }
        public double getLastspaceDistance()
        {
            return dLastspaceDis;
        }
        public void setLastspaceDistance(double LastspaceDistance)
        {
            dLastspaceDis = LastspaceDistance;
        }
        /// <summary>
        /// The setter's parameter is spelled nEleveMask and is stored in nElevMask.
        /// </summary>
        public int getElevMask() {
            return nElevMask;
        }
        public void setElevMask(int nEleveMask) {
            this.nElevMask = nEleveMask;
        }
        /// <summary>
        /// Start and end times are plain strings; nothing here parses or compares them, so an end
        /// time earlier than the start is stored as given.
        /// </summary>
        public string getStartTime() {
            return StartTime;
        }
        public void setStartTime(string time) {
            this.StartTime = time;
        }
        public string getEndTime()
        {
            return EndTime;
        }
        public void setEndTime(string  time)
        {
             this.EndTime = time;
        }
}
