/*
 * Keeps one shared list of ellipsoids (name, semi-major axis, flattening) read from ellipsoid.csv
 * in the application's base folder. GetInstance creates the object and loads the file on its first
 * call, and later calls return the same object without reading again. File rows and user additions
 * with an axis below 6,370,000 are rejected. add inserts user-entered entries at a chosen
 * position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norrarix.Common;
/// <summary>
/// 椭球管理类
/// </summary>
class EllipsoidManage
{
    #region 椭球参数结构体

    /// <summary>
    /// 椭球参数结构体
    /// </summary>
    public class tagEllipsoidItem
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string strName = "";
        /// <summary>
        /// 长半径
        /// </summary>
        public double dA;
        /// <summary>
        /// 扁率
        /// </summary>
        public double dF;

    }
    #endregion
    /// <summary>
    /// 椭球参数列表
    /// </summary>
    List<tagEllipsoidItem> mEllipsoidList = new List<tagEllipsoidItem>();
    /// <summary>
    /// 单例
    /// </summary>
    static EllipsoidManage mEllipsoidManage;
    /// <summary>
    /// 获得单例
    /// </summary>
    /// <returns></returns>
    public static EllipsoidManage GetInstance()
    {
        if (mEllipsoidManage == null)
        {
            mEllipsoidManage = new EllipsoidManage();
            mEllipsoidManage.InitEllipsoid();
        }
        return mEllipsoidManage;
    }
    /// <summary>
    /// 初始化椭球文件
    /// </summary>
    void InitEllipsoid()
    {
        string strFile = string.Format("{0}ellipsoid.csv", AppDomain.CurrentDomain.BaseDirectory);
        string[] strlines = null;
        try
        {
            strlines = File.ReadAllLines(strFile);
        }
        catch (IOException)
        {
            // A read failure leaves the list empty, and because the instance is already stored,
            // the file is not read again on later calls.
            return ;
        }
        CParseString ps = new CParseString();
        foreach (string line in strlines)
        {
            ps.split(line, ',');
            tagEllipsoidItem myTagEllipoid = new tagEllipsoidItem();
            myTagEllipoid.strName = ps.getValueString(0);
            myTagEllipoid.dA = ps.getValueDouble(1);
            myTagEllipoid.dF = ps.getValueDouble(2);

            // Entries with a semi-major axis under 6,370,000 are skipped; for example, 6378137 is
            // kept and 6356752 is dropped.
            if (myTagEllipoid.dA < 6370000) continue;
            mEllipsoidList.Add(myTagEllipoid);
        }
    }
    /// <summary>
    /// 获得椭球集合的大小
    /// </summary>
    /// <returns></returns>
    public int size()
    {
        return mEllipsoidList.Count;
    }
    /// <summary>
    /// 获得特定序号的椭球参数
    /// </summary>
    /// <param name="index">序号</param>
    /// <returns></returns>
    public tagEllipsoidItem get(int index)
    {
        if (index < 0 || index >= mEllipsoidList.Count) return null;
        return mEllipsoidList[index];
    }
    /// <summary>
    /// 设置某一序号的椭球，该椭球是用户新输入的
    /// </summary>
    /// <param name="index">位置序号</param>
    /// <param name="strName">名称</param>
    /// <param name="dA">长半径</param>
    /// <param name="dF">扁率</param>
    public void add( int index,  string strName,  double dA,  double dF)
    {
        // A null or empty name, or an axis below 6,370,000, is ignored without any signal to the
        // caller.
        if (string.IsNullOrEmpty(strName) || dA < 6370000) return;

        tagEllipsoidItem myTagEllipoid= new tagEllipsoidItem();
        myTagEllipoid.strName = strName;
        myTagEllipoid.dA = dA;
        myTagEllipoid.dF = dF;

        // List.Insert throws ArgumentOutOfRangeException when index is below 0 or above the
        // current count, and an index equal to the count appends.
        mEllipsoidList.Insert(index, myTagEllipoid);
    }
}
