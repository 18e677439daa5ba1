namespace VelvaLin
{
    /// <summary>
    /// Stores a 3x3 covariance matrix as nine separate entries. Nothing here keeps xy equal to yx.
    /// </summary>
    public class CovarainceData
    {
        public bool bReceived;          //接收标志
        public int nTimeoutCount;       //接收超时计数

        public double m_dCovxx;         //x-x方差
        public double m_dCovxy;         //x-y方差
        public double m_dCovxz;         //x-z方差
        public double m_dCovyx;         //y-x方差
        public double m_dCovyy;         //y-y方差
        public double m_dCovyz;         //y-z方差
        public double m_dCovzx;         //z-x方差
        public double m_dCovzy;         //z-y方差
        public double m_dCovzz;         //z-z方差
    }
}
