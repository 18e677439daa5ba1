/*
 * Plain data holders for stakeout: StakeoutData carries one target with its offsets and distances,
 * and Point_Stakeout pairs a GPS ID with a main and a sub record.
 */
namespace VelvaLin
{
    // 主副放样
    public class StakeoutData
    {
		public string strTarget = "";
		public int nWorkMode;	// 任务
		public double dDx;  	// 偏移量
        public double dDy;
        public double dDh;
        public double dMileage; //里程
        public double dOffset;  //横向偏移
        public double dHorizontalDis;//放样水平距离

        public int nSubTarget;
    }

    // 放样用点
    public class Point_Stakeout
    {
        public string m_strGPSID = "";
        /// <summary>
        /// Both records exist from construction, so they stay non-null unless a caller assigns
        /// null.
        /// </summary>
        public StakeoutData m_Stakeout = new StakeoutData();
        public StakeoutData m_Sub_Stakeout = new StakeoutData();
        public string HostIMEI = "";
    }
}
