namespace VelvaLin
{
    public class GeoBaseData
    {
		public bool bReceived;					//接收标志
		public string nPower="";				//基站电源(放弃)
		/// <summary>
		/// Stored value is actual plus 5. For example, 17 means 12 satellites.
		/// </summary>
		public int nSatelliteNumber;			//卫星可用数，数值为实际值+5
		public double dPodp;					//基站位置质量因子(PDOP)
		public double dHdop;					//基站位置质量因子(HDOP)
		public string Str_SN = "";              //设备SN号
		public int nBase_Offset;				//延迟时间(正值向过去方向延时，负值向未来方向延时)
		public string Str_DateTime="";			//基站当前日期时间（自定义日期时间格式）
    }
}
