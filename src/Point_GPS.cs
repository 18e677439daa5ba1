/*
 * Groups what is recorded for one point collected by a rover station: its place in the rover's
 * sequence, identifiers, recording mode, antenna measurements, the GPS fix, access account and
 * base correction parameters. The antenna, GPS data and correction objects are created with each
 * instance, while m_TPSAntenna has no initializer and starts null. The class has only fields, so
 * callers read and write them directly.
 */
using System;

public class Point_GPS
{
        public int m_nSub_Index;	//移动站记录顺序号(移动站中的采点顺序)
        public int m_nSub_Total;	//移动站记录总数(移动站中的采点总数)

        public String m_strID = "";	// 电台 ID号 
        public String HostIMEI="";
        public String m_strInstrumentID = ""; // 主机IMEI编码或SN编码
        public int m_nRecordMode=0;//记录方式
        public RoverAntennaPar m_Antenna = new RoverAntennaPar(); //地面天线量测信息
        public GPSPositionData m_GPSData = new GPSPositionData();//移动站 本次采点GPS信息
        public TSTargetAntennaManager m_TPSAntenna;

        public String StrMountPoint="";//接入使用的账号
        public BaseChangeCorrectParameter m_BaseChangeCorrectPar=new BaseChangeCorrectParameter();//基准站动态改正参数
}
