/*
 * Runs a GNSS baseline network adjustment for the current project and turns its results into a
 * control-point library, an HTML report and export files. netAdjustCalculate collects enabled,
 * solved static baselines and one adjustment point per observed point name. It drives
 * CAdjustCalculate through free, constrained and local 2D passes, fills mControlPointManage and
 * writes Report_Adjust.html. The export methods either read that shared library or copy report
 * files, so they return false until a calculation has filled the library or left a report. The
 * shared instance also acts as the calculator's coordinate-conversion listener and passes each
 * call on to the project coordinate system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelvaLin;
using System.IO;
using Norrarix.Common;
using System.Windows.Forms;

namespace VelvaLin
{
    /// <summary>
    /// Derives from CoordConvertListener and overrides its two conversion methods, which is what
    /// lets netAdjustCalculate register the instance with CAdjustCalculate.regCoordConvertListener.
    /// Each instance owns one control-point library and one completion flag. The calculation fills
    /// both, and the library exports and getControlPointManage read them. Callers that reach the
    /// class through GetInstance therefore share one library, while a separately constructed
    /// instance starts with its own empty one.
    /// </summary>
    class NetAdjustManage : CoordConvertListener
    {
        /// <summary>
        /// Holds the shared instance. It stays null until the first GetInstance call creates it,
        /// and nothing in this class resets it.
        /// </summary>
        private static NetAdjustManage mNetAdjustManage=null;

        /// <summary>
        /// Completion flag read by isAdjustFinish. netAdjustCalculate clears it before any work and
        /// sets it only after the report is written. A run that returns false early or throws
        /// therefore leaves it false, and a finished earlier run stops counting as soon as a new
        /// run starts.
        /// </summary>
        private bool mbAdjustFinish = false;

        /// <summary>
        /// Creates the instance lazily on the first call and returns that same object on every
        /// later call, so its library and flag persist across calculations and exports.
        /// </summary>
        public static NetAdjustManage GetInstance()
        {
            if (mNetAdjustManage == null)
            {
                mNetAdjustManage = new NetAdjustManage();
            }

            return mNetAdjustManage;

        }

        /// <summary>
        /// Listener callback from geodetic to plane coordinates. The ProjectCoordSystem singleton
        /// does the conversion with the project's current coordinate system. The results are copied
        /// field by field into the caller-supplied xyh object instead of being returned, so the
        /// caller must pass an existing object.
        /// </summary>
        public override void BLHtoxyh(tagCoordBLH blh, tagCoordxyh xyh)
        {
            xyhCoord c=ProjectCoordSystem.getInstance().BLHtoxyh(blh.dB, blh.dL, blh.dH);
            xyh.dx = c.dx;
            xyh.dy = c.dy;
            xyh.dh = c.dh;
        }

        /// <summary>
        /// Inverse listener callback. ProjectCoordSystem converts the plane x, y and h back to
        /// geodetic values, and latitude, longitude and altitude are written into dB, dL and dH of
        /// the caller's blh object.
        /// </summary>
        public override void xyhtoBLH(tagCoordxyh xyh, tagCoordBLH blh)
        {
            BLHCoord c = ProjectCoordSystem.getInstance().xyhtoBLH(xyh.dx,xyh.dy,xyh.dh);
            blh.dB = c.dLatitude;
            blh.dL = c.dLongitude;
            blh.dH = c.dAltitude;
        }

        /// <summary>
        /// Thin wrapper over LanguageManage.getString. The report writer mixes this wrapper with
        /// direct LanguageManage calls, and both reach the same lookup by key.
        /// </summary>
        private string getString(string strKey)
        {
            return LanguageManage.getString(strKey);
        }
        //导出CASS
        public bool exportCass(string strFilePath,string strFileName)
        {
            // Nothing is written while the control-point library is empty. The method returns
            // false before creating the directory or touching any file, so calling it before
            // netAdjustCalculate has added points leaves the disk unchanged.
            if (mControlPointManage.ControlCoordinateLibrary_GetSize() <= 0)
            {
                return false;
            }

            //创建路径
            CommonFunction.CreateDirectory(strFilePath);

            //文件名
            string fileName = strFilePath + "\\" + strFileName;

            //如果已经存在，则删除
            if (File.Exists(fileName))
            {
                // Any existing target is removed first. FileMode.Create below would also truncate
                // it, so either way the result is a file holding only this export.
                File.Delete(fileName);
            }

            // The target is the folder and the name joined with a backslash: a folder out and a
            // name pts.dat give out\pts.dat. No exception is caught in this method, so a locked or
            // unwritable target throws to the caller instead of producing false.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            // The text is encoded as GB2312, unlike the UTF-8 HTML report, so point names are
            // written in that code page.
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("GB2312"));

            //循环写入
            ControlCoordinateLibraryData data = new ControlCoordinateLibraryData();
            // One data object is reused for every row. ControlCoordinateLibrary_GetAt fills it on
            // each pass, and its values are formatted into strValue before the next pass
            // overwrites them.
            string strValue = "";
            for (int nIndex = 0; nIndex < mControlPointManage.ControlCoordinateLibrary_GetSize(); nIndex++)
            {
                mControlPointManage.ControlCoordinateLibrary_GetAt(nIndex, data);
                //点号,编码,Y坐标,X坐标,H坐标
                strValue = StringFunction.format("{0},{1},{2},{3},{4}\r\n",
                    data.strKnownName,
                    "",
                    data.dKnowny,
                    data.dKnownx,
                    data.dKnownh);
                // Each row is the name, an empty code field, then dKnowny, dKnownx and dKnownh.
                // The east value therefore comes before the north value, because
                // netAdjustCalculate stores adjusted easting in dKnowny and northing in dKnownx. A
                // point P1 becomes P1,,<east>,<north>,<height> followed by CRLF.
                sw.Write(strValue);

            }

            //关闭
            sw.Close();
            // The writer is closed before the stream so that its buffered text is flushed into the
            // file. The method then reports success for any non-empty library that reached this
            // point.
            fs.Close();

            return true;

        }

        //导出KHD
        public bool exportCot(string strFilePath, string strFileName)
        {
            // Same empty-library guard as exportCass: with no points nothing is created or deleted
            // and the result is false.
            if (mControlPointManage.ControlCoordinateLibrary_GetSize() <= 0)
            {
                return false;
            }

            //创建路径
            CommonFunction.CreateDirectory(strFilePath);

            //文件名
            string fileName = strFilePath + "\\" + strFileName;

            //如果已经存在，则删除
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            // Writing is delegated to SaveCotFile, the same routine netAdjustCalculate uses for
            // ConvertPoint.CP, so this export and that file share one format. Its success flag is
            // returned unchanged.
            return mControlPointManage.SaveCotFile(fileName);

        }

        //导出sp格式坐标转换参数
        public bool exportSp(string strFilePath, string strFileName)
        {
            // The guard tests the library size even though the saved content comes from
            // GetCalculateCoordinateSystem, so no parameter file is written until adjusted points
            // exist.
            if (mControlPointManage.ControlCoordinateLibrary_GetSize() <= 0)
            {
                return false;
            }

            //创建路径
            CommonFunction.CreateDirectory(strFilePath);

            //文件名
            string fileName = strFilePath + "\\" + strFileName;

            //如果已经存在，则删除
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            // A new CCoordinateSystem is pointed at the target file first and then given the
            // calculated parameters. Save uses both, so the file name must be set before Save is
            // called, and Save's result becomes the return value.
            CCoordinateSystem tCoordinateSystem = new CCoordinateSystem();
            tCoordinateSystem.SetFileName(fileName);
            tCoordinateSystem.SetCoordinateSystemPar(mControlPointManage.GetCalculateCoordinateSystem());

            //保存
            return tCoordinateSystem.Save();

        }

        /// <summary>
        /// 导出坐标转换参数二维码
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool exportQRCode(string strFilePath, string strFileName)
        {
            // Same empty-library guard. The image content below is built by getEncodeString from
            // the control-point manager together with the project coordinate system name, then
            // passed to the QR generator on the report form.
            if (mControlPointManage.ControlCoordinateLibrary_GetSize() <= 0)
            {
                return false;
            }

            //创建路径
            CommonFunction.CreateDirectory(strFilePath);

            //文件名
            string fileName = strFilePath + "\\" + strFileName;

            //如果已经存在，则删除
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            // 生成二维码图片保存为文件
            System.Drawing.Bitmap bmp = FormPanelTransformParameterReport.NewQRCodeByThoughtWorks(mControlPointManage.getEncodeString(ProjectCoordSystem.getInstance().strName), 128, 2, true);
            // Written as PNG whatever the extension, through a managed stream: the path keeps the
            // program's '\' separators, which only the managed file calls take on this host.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                bmp.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
            }
            // The bitmap is released only after the using block has closed the file stream, so the
            // PNG is complete on disk before its source image is disposed.
            bmp.Dispose();

            // Success is reported whenever no exception was thrown. A failure in the generator or
            // in Save propagates to the caller.
            return true;
        }

        /// <summary>
        /// 输出平差报表
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool exportAdjustHtml(string strFilePath, string strFileName)
        {
            // The source is the report that netAdjustCalculate writes through
            // exportAjustReportHtml. The file stays in the project data directory after a run, so
            // a report from an earlier calculation can still be copied.
            string strSrcFileName = getAdjustReportPath();
            if (!File.Exists(strSrcFileName))
            {//不存在
                return false;
            }
            //创建路径
            CommonFunction.CreateDirectory(strFilePath);

            //文件名
            string strDstFileName = strFilePath + "\\" + strFileName;

            //如果已经存在，则删除
            if (File.Exists(strDstFileName))
            {
                // The destination is removed and its folder created before copying, so if
                // File.Copy then fails the method returns false with the old destination already
                // gone.
                File.Delete(strDstFileName);
            }

            try
            {
                // Without the overwrite argument File.Copy throws if the destination exists, which
                // the deletion above prevents. Any exception here, such as a locked source,
                // becomes a false result.
                File.Copy(strSrcFileName, strDstFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 导出坐标转换报表
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="strFileName"></param>
        /// <returns></returns>
        public bool exportConvertHtml(string strFilePath, string strFileName)
        {
            // Copies Report_TransformParameter.html from the project data directory. This class
            // never writes that file; it only copies it when it exists and returns false
            // otherwise.
            string strSrcFileName = string.Format("{0}\\Report_TransformParameter.html",ProjectManage.GetInstance().getProjectDataDirectory());
            if (!File.Exists(strSrcFileName))
            {//不存在
                return false;
            }
            //创建路径
            CommonFunction.CreateDirectory(strFilePath);

            //文件名
            string strDstFileName = strFilePath + "\\" + strFileName;

            //如果已经存在，则删除
            if (File.Exists(strDstFileName))
            {
                File.Delete(strDstFileName);
            }

            // Same delete-then-copy order as exportAdjustHtml, so a failed copy likewise leaves no
            // destination file.
            try
            {
                File.Copy(strSrcFileName, strDstFileName);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        //获取平面控制点信息
        public ControlPointManage getControlPointManage()
        {
            // Returns the field mControlPointManage, which netAdjustCalculate clears and refills
            // on each run and which the library exports read.
            return mControlPointManage;
        }
        //平差完成
        public bool isAdjustFinish()
        {
            // True only between the end of a successful netAdjustCalculate and the start of the
            // next one.
            return mbAdjustFinish;
        }

        public string getAdjustReportPath()
        {
            // Builds the report path from the project data directory: a directory proj\data gives
            // proj\data\Report_Adjust.html. netAdjustCalculate writes this path and
            // exportAdjustHtml reads it, and the two stay in step only because both call this
            // method.
            return string.Format("{0}\\Report_Adjust.html", ProjectManage.GetInstance().getProjectDataDirectory());
        }

        /// <summary>
        /// Runs the whole adjustment. It returns false only when CAdjustCalculate.GetData rejects
        /// the first data load, and otherwise returns true, even if the 2D pass used no points. The
        /// steps follow a fixed order. Stale output and state are cleared, and the inputs are
        /// copied out of the observation manager. The calculator then runs free, constrained and 2D
        /// passes, and the library is rebuilt and saved. The report is written last, and only then
        /// is the completion flag set.
        /// </summary>
        public bool netAdjustCalculate()
        {
            // ConvertPoint.CP lives in the project config directory, joined with a forward slash,
            // and it is the library file this run rewrites.
            string strControlPointFile = ProjectManage.GetInstance().getProjectConfigDirectory() + "/ConvertPoint.CP";
            if (File.Exists(strControlPointFile))
            {//已经存在
                // The old file is deleted up front because a new one is saved only when the 2D
                // pass reports used points. A run with none therefore leaves no CP file from a
                // previous calculation.
                File.Delete(strControlPointFile);
            }

            // The library and the flag are reset before anything can fail, so after an early false
            // return the library is empty and isAdjustFinish reports false.
            mControlPointManage.ControlCoordinateLibrary_RemoveAll();
            mbAdjustFinish = false;

            //准备BaseLine数据
            BaseLineManage baseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
            // Copies of qualifying baselines are collected here and passed to every GetData call,
            // including the rescaled rerun.
            VectorStaticResult BSCollection = new VectorStaticResult();
            for (int i = 0; i < baseLineManage.size(); i++)
            {
                BaseLineItem item = baseLineManage.get(i);
                // A baseline is used only if it is enabled, of the static GNSS type and
                // successfully solved. Kinematic, disabled or failed baselines never reach the
                // adjustment.
                if (item.bEnable
                    && item.getBaseLineType() == eGnssDataType.TYPE_GNSS_STATIC
                    && item.isSolutionSucceed())
                {
                    StaticResult newitem = new StaticResult();
                    // The cast relies on the static-type test above. getSloveResult supplies the
                    // point names, times, state, Ratio, Rms, the R values, the Q terms and nError.
                    StaticResult item_1 = ((BaseLineStaticItem)item).getSloveResult();
                    newitem.strBasePointName = item_1.strBasePointName;
                    newitem.strRovePointName = item_1.strRovePointName;
                    newitem.strTime = item_1.strTime;
                    newitem.endTime = item_1.endTime;
                    newitem.state = item_1.state;
                    newitem.Ratio = item_1.Ratio;
                    newitem.Rms = item_1.Rms;
                    // The vector components come from item.getVectorCoord() rather than from the
                    // solve result, while every other field is copied from that result. Building a
                    // fresh StaticResult keeps the baseline's own result object out of
                    // BSCollection.
                    XYZCoord xyzBaseLine = item.getVectorCoord();
                    newitem.DX = xyzBaseLine.dX;
                    newitem.DY = xyzBaseLine.dY;
                    newitem.DZ = xyzBaseLine.dZ;
                    newitem.RX = item_1.RX;
                    newitem.RY = item_1.RY;
                    newitem.RZ = item_1.RZ;
                    newitem.Q11 = item_1.Q11;
                    newitem.Q22 = item_1.Q22;
                    newitem.Q33 = item_1.Q33;
                    newitem.Q12 = item_1.Q12;
                    newitem.Q13 = item_1.Q13;
                    newitem.Q23 = item_1.Q23;
                    newitem.nError = item_1.nError;
                    BSCollection.Add(newitem);
                }
            }

            //准备控制点坐标
            VectorStaticAdjustPoint Points = new VectorStaticAdjustPoint();
            // One adjustment point is created per distinct point name. When several observations
            // share a name, the first one in ObserveDataFileManage order supplies the coordinates
            // and control flags, and the later ones are ignored. For example, two observations
            // named A01 followed by one named B01 give two points, with A01 taken from the first.
            for (int i = 0; i < ObserveDataFileManage.getInstance().size(); i++)
            {
                tagObserveData pos = ObserveDataFileManage.getInstance().get(i);
                bool bExistPoint = false;
                foreach(Static_AdjustPoint pTemp in Points)
                {
                    if(pos.strPointName.Equals(pTemp.PName))
                    {
                        bExistPoint=true;
                        break;
                    }
                }
                if(!bExistPoint)
                {
                    // The point is built from the observation's datumCoord X, Y and Z. newcpPoint
                    // is the control point reached through RelatedCP, and it receives the name and
                    // the three control flags.
                    Static_AdjustPoint newpos = new Static_AdjustPoint(pos.strPointName, pos.datumCoord.dX, pos.datumCoord.dY, pos.datumCoord.dZ);
                    Static_ControlPoint newcpPoint = newpos.RelatedCP;
                    newcpPoint.PointName = pos.strPointName;
                    newcpPoint.bWGS84Controled = pos.bWGS84Controled;
                    newcpPoint.bLocalControled_Plane = pos.bLocalControled_Plane;
                    newcpPoint.bLocalControled_Height = pos.bLocalControled_Height;
                    // WGS84 coordinates are copied only for WGS84-controlled points, and such a
                    // point is marked connected.
                    if (pos.bWGS84Controled)
                    {
                        newpos.bConnected = true;
                        newcpPoint.dWGS84SpaPos_X = pos.dWGS84SpaPos_X;
                        newcpPoint.dWGS84SpaPos_Y = pos.dWGS84SpaPos_Y;
                        newcpPoint.dWGS84SpaPos_Z = pos.dWGS84SpaPos_Z;
                    }
                    // Local N, E and h are copied together when either the plane flag or the
                    // height flag is set, so a height-only point still carries N and E. Either
                    // flag also marks the point connected. A point with neither kind of control
                    // keeps whatever bConnected value its constructor gave it.
                    if (pos.bLocalControled_Plane || pos.bLocalControled_Height)
                    {
                        newpos.bConnected = true;
                        newcpPoint.dLocalPos_N = pos.dLocalPos_N;
                        newcpPoint.dLocalPos_E = pos.dLocalPos_E;
                        newcpPoint.dLocalPos_h = pos.dLocalPos_h;
                    }
                    // Only new names reach this Add, so Points holds unique names in first-seen
                    // order.
                    Points.Add(newpos);
                }                
            }

            //配置进行网平差计算的各参数
            CAdjustCalculate AdCal = new CAdjustCalculate();
            // Registering this instance gives the calculator BLHtoxyh and xyhtoBLH above as its
            // conversion listener.
            AdCal.regCoordConvertListener(this);  

			//配置计算选项进行网平差计算
            Static_NetAdjustConfig staAdjustParame = ConfigNetAdjustOption.getInstance().getProcessOption();
            // BSStdLoef starts each run at 1.0, and only the chi-square branch below changes it.
            staAdjustParame.BSStdLoef = 1.0;
            //读取数据，自由网平差
            if (!AdCal.GetData(BSCollection, Points, staAdjustParame))
                return false;
            // true selects the free adjustment. Its result, read next, supplies the chi-square
            // verdict and FCB. It is also the fallback source of geodetic coordinates below and
            // the source of the 3D line table in the report.
            AdCal.WGS84NetAdjust(true);
            Static_AdjustBaseResult m_freeResult = AdCal.getFreeResult();
			//根据卡方检验的结果，再次进行自由网平差计算
            if (!m_freeResult.IsX2checkEligible)
            {
                // When the chi-square test fails, the baseline factor becomes the square root of
                // FCB, and the data are loaded and the free adjustment run again. An FCB of 4.0
                // gives a factor of 2.0.
                staAdjustParame.BSStdLoef = System.Math.Sqrt(m_freeResult.FCB);
                AdCal.GetData(BSCollection, Points, staAdjustParame);
                AdCal.WGS84NetAdjust(true);
            }

            //约束网平差计算
            AdCal.WGS84NetAdjust(false);
            Static_AdjustBaseResult m_constResult = AdCal.getWGS84ConstResult();
            //获取本地坐标，网平差计算
            AdCal.Local2DNetAdjust();
            Static_Adjust2DResult m_2DResult = AdCal.get2DResult();

            //保存坐标转换参数
            if (m_2DResult.UsedPoints.Count > 0)
            {
                for (int i = 0; i < m_2DResult.UsedPoints.Count; i++)
                {
                    ControlCoordinateLibraryData controlData = new ControlCoordinateLibraryData();
                    Static_AdjustPoint point_0 = m_2DResult.UsedPoints[i];
                    controlData.strKnownName = point_0.PName;

                    // Every entry is marked for plane and height use, with zero residuals and
                    // source type 0. The adjusted northing goes to dKnownx and the easting to
                    // dKnowny.
                    controlData.bUsePlane = true;
                    controlData.bUseHeight = true;
                    controlData.dKnownx = point_0.dLocalPosAjusted_N;
                    controlData.dKnowny = point_0.dLocalPosAjusted_E;
                    controlData.dKnownh = point_0.dLocalPosAjusted_h;
                    controlData.dResidualPlane = 0;
                    controlData.dResidualHeight = 0;
                    controlData.nSourceType = 0;

                    bool bExist = false;
                    // The geodetic source coordinates are taken from the constrained result first,
                    // matched by point name, and the first match wins.
                    for (int j = 0; j < m_constResult.UsedPoints.Count; j++)
                    {
                        Static_AdjustPoint point_1 = m_constResult.UsedPoints[j];
                        if (point_1.PName.Equals(point_0.PName))
                        {
                            bExist = true;
                            // The adjusted WGS84 XYZ is turned into latitude, longitude and height
                            // by CommonFunction.WGS84_XYZtoBLH and stored as dSourceB, dSourceL
                            // and dSourceH.
                            BLHCoord blh = CommonFunction.WGS84_XYZtoBLH(new XYZCoord() { dX = point_1.dWGS84PosAjusted_X, dY = point_1.dWGS84PosAjusted_Y, dZ = point_1.dWGS84PosAjusted_Z });
                            controlData.dSourceB = blh.dLatitude;
                            controlData.dSourceL = blh.dLongitude;
                            controlData.dSourceH = blh.dAltitude;
                            break;
                        }
                    }

                    // The free result is searched only when the constrained result lacks the name.
                    // With 2D points A and B, where A is in the constrained result and B only in
                    // the free one, A gets constrained coordinates and B gets free ones.
                    if(!bExist)
                    {
                        for (int j = 0; j < m_freeResult.UsedPoints.Count; j++)
                        {
                            Static_AdjustPoint point_1 = m_freeResult.UsedPoints[j];
                            if (point_1.PName.Equals(point_0.PName))
                            {
                                bExist = true;
                                BLHCoord blh = CommonFunction.WGS84_XYZtoBLH(new XYZCoord() { dX = point_1.dWGS84PosAjusted_X, dY = point_1.dWGS84PosAjusted_Y, dZ = point_1.dWGS84PosAjusted_Z });
                                controlData.dSourceB = blh.dLatitude;
                                controlData.dSourceL = blh.dLongitude;
                                controlData.dSourceH = blh.dAltitude;
                                break;
                            }
                        }
                    }

                    // A 2D point found in neither result is left out of the library, although it
                    // still appears in the report's fitted-height table.
                    if (bExist)
                    {
                        mControlPointManage.ControlCoordinateLibrary_Add(controlData);
                    }
                }

                //保存
                mControlPointManage.SaveCotFile(strControlPointFile);

            }

            //生成报表
            exportAjustReportHtml(getAdjustReportPath(), m_freeResult, m_constResult, m_2DResult);
            //输出平差完成
            mbAdjustFinish = true;

            // By this point the report has been rewritten from the free, constrained and 2D
            // results and the completion flag has been set. An exception while writing the report
            // escapes before the flag is set.
            return true;

        }

        /// <summary>
        /// Writes the adjustment report as HTML to strFileName, replacing any existing file. The
        /// sections come in this order: project information, chi-square and significance level,
        /// closed-ring statistics and per-ring tables, and 3D baseline results from resultFree.
        /// Then follow coordinate-system parameters when a coordinate system exists, 2D baseline
        /// results and fitting coefficients from result2D, fitted heights, and a control-point
        /// heading row.
        /// </summary>
        private void exportAjustReportHtml(string strFileName, Static_AdjustBaseResult resultFree, Static_AdjustBaseResult resultConst, Static_Adjust2DResult result2D)
        {
            //创建文件
            FileStream fs = new FileStream(strFileName, System.IO.FileMode.Create);
            // UTF-8 matches the charset declared in the meta tag written below, so the localized
            // labels are read with the right encoding.
            StreamWriter sw = new StreamWriter(fs, Encoding.GetEncoding("UTF-8"));

            sw.Write("<head>\r\n");
            sw.Write("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\r\n");
            sw.Write("<title>");
            // The same localized title key is used for the window title and for the centered h1.
            sw.Write(getString("string_net_adjustment_report"));
            sw.Write("</title>\r\n");
            sw.Write("<style type=\"text/css\">\r\n");
            sw.Write("<!--\r\n");
            sw.Write(".STYLE4 {color: #FF0000}\r\n");
            sw.Write(".STYLE5 {color: #225AD9}\r\n");
            sw.Write(".STYLE_CAPTION {font-size:18;color:#225AD9;}\r\n");
            sw.Write("-->\r\n");
            sw.Write("</style>\r\n");
            sw.Write("</head>\r\n\r\n");

            sw.Write("<body>\r\n");

            sw.Write("<h1 align=\"center\" class=\"STYLE5\">");
            sw.Write(getString("string_net_adjustment_report"));
            sw.Write("</h1>\r\n");

            sw.Write("<br />\r\n");
            sw.Write("<h2 class=\"STYLE_CAPTION\">");
            sw.Write(getString("string_menu_project_info_basic"));
            sw.Write("</h2>\r\n");
            sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");
            sw.Write("<tr>\r\n");
            sw.Write("<th >");
            sw.Write(getString("edit_text_project_name"));
            sw.Write("</th>\r\n");
            // The project name is passed through StringFunction.format with a single placeholder.
            string projName = StringFunction.format("{0}", ProjectManage.GetInstance().getProjectName());
            sw.Write("<td>");
            sw.Write(projName);
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            string strOper = ProjectManage.GetInstance().getOperator();
            // An empty operator becomes a single space, so the cell is still written with content.
            if (strOper.Length <= 0)
                strOper = " ";
            sw.Write("<tr>\r\n");
            sw.Write("<th >");
            sw.Write(getString("edit_text_operator"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(strOper);
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<tr>\r\n");
            sw.Write("<th >");
            sw.Write(getString("edit_text_create_time"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(ProjectManage.GetInstance().getCreateTime());
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");


            sw.Write("</table>\r\n");

            sw.Write("<br /><br />\r\n");
            sw.Write("<h2 class=\"STYLE_CAPTION\">");
            sw.Write(getString("string_net_adjustment_statistics"));
            sw.Write("</h2>\r\n");
            sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");

            sw.Write("<th >");
            sw.Write(getString("string_chi_square_check"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            // The chi-square verdict comes from the free result, and a failed test is shown in red
            // through the STYLE4 class.
            if (resultFree.IsX2checkEligible)
                sw.Write(LanguageManage.getString("string_qualified"));
            else
            {
                sw.Write("<span class=\"STYLE4\">");
                sw.Write(LanguageManage.getString("string_unqualified"));
                sw.Write("</span>\r\n");
            }
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<th >");
            sw.Write(getString("string_significace_level"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            // The configured significance level is shown as a percentage: 0.05 becomes 5 followed
            // by %.
            sw.Write(Convert.ToString(ConfigNetAdjustOption.getInstance().getProcessOption().SignificaceLevel * 100) + "%");
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("</tr>\r\n");
            sw.Write("</table>\r\n");

            //闭合环的长度
            sw.Write("<br /><br />\r\n");
            // min and max start at plus and minus 1e10 so that the first baseline replaces both.
            // With no qualifying baseline they keep these values and the average stays 0, and
            // those are the numbers the table shows.
            double avgLen = 0.0;
            double minLen = 10000000000.0;
            double maxLen = -10000000000.0;
            int count = 0;

            //计算闭合环的平均长度
            BaseLineManage baseLineManage = ObserveDataFileManage.getInstance().getBaseLineManage();
            for (int i = 0; i < baseLineManage.size(); i++)
            {
                BaseLineItem item = baseLineManage.get(i);
                // Baselines count here when they are enabled, in STATE_SUCCEED and of type
                // BaseLineStaticItem. This is a different test from the one netAdjustCalculate
                // uses to pick baselines.
                if (item.bEnable && item.baseLineState == eBaseLineState.STATE_SUCCEED && item is BaseLineStaticItem)
                {
                    count++;
                    XYZCoord start = item.getStartCoord();
                    XYZCoord end = item.getEndCoord();
                    // The length is the straight-line distance between the start and end XYZ:
                    // differences of 3, 4 and 12 give 13.
                    double len = Math.Sqrt(Math.Pow(end.dX - start.dX, 2) + Math.Pow(end.dY - start.dY, 2) + Math.Pow(end.dZ - start.dZ, 2));
                    avgLen += len;
                    //最小长度
                    minLen = Math.Min(minLen, len);
                    //最大长度
                    maxLen = Math.Max(maxLen, len);
                }
            }
            if (count > 0)
            {
                // The average is taken only when at least one baseline was counted, which avoids a
                // division by zero.
                avgLen = avgLen / count;
            }
            // dAverageLength from the control-level settings is multiplied by 1000 before the
            // comparison below: 2.5 becomes 2500.
            double errLen = ConfigControlLevel.getInstance().getControlLevelParameter().dAverageLength * 1000;

            //单位
            LengthUnitType lengh = ConfigSystem.getInstance().getLenghtUnitType();
            AngleFormatType angel = ConfigSystem.getInstance().getAngleFormatType();

            sw.Write("<h2 class=\"STYLE_CAPTION\">");
            sw.Write(getString("string_closed_ring_statistics"));
            sw.Write("</h2>\r\n");
            sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");

            // When the average exceeds errLen, a red warning paragraph is written before the
            // statistics rows.
            if (avgLen > errLen)
            {
                sw.Write("<p>");
                sw.Write("<span class=\"STYLE4\">");
                sw.Write(LanguageManage.getString("string_colsed_ring_length_error"));
                sw.Write("</span></p>\r\n");
            }

            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_colsed_ring_average_length"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            // Every length in this block is converted with getLength and suffixed with getUnit, so
            // avgLen, errLen, maxLen and minLen all follow the configured unit.
            sw.Write(string.Format("{0}{1}", StringFunction.valueOf(lengh.getLength(avgLen)), lengh.getUnit()));
            sw.Write("</td>\r\n");

            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_closing_error"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(string.Format("{0}{1}", StringFunction.valueOf(lengh.getLength(errLen)), lengh.getUnit()));
            sw.Write("</td>\r\n");

            sw.Write("</tr>\r\n");
            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_colsed_ring_max_length"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(string.Format("{0}{1}", StringFunction.valueOf(lengh.getLength(maxLen)), lengh.getUnit()));
            sw.Write("</td>\r\n");

            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_colsed_ring_min_length"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(string.Format("{0}{1}", StringFunction.valueOf(lengh.getLength(minLen)), lengh.getUnit()));
            sw.Write("</td>\r\n");

            sw.Write("</tr>\r\n");


            // isSyncRing splits rings into synchronous and asynchronous ones. Only synchronous
            // rings go into syncTatolCount, and the asynchronous total is later derived as the
            // list size minus that count.
            int syncTatolCount = 0;
            int syncFail = 0;
            int asyncFail = 0;
            //统计闭合环
            List<ClosedRingItem> ringCacheVector = baseLineManage.getClosedRingList();
            for (int i = 0; i < ringCacheVector.Count; ++i)
            {
                XYZCoord xyz = ringCacheVector[i].getDXYZ();
                // The closure length is the 3D norm of the ring's DXYZ vector.
                double distance = Math.Sqrt(xyz.dX * xyz.dX + xyz.dY * xyz.dY + xyz.dZ * xyz.dZ);
                double dwXLimit = ringCacheVector[i].getDWXLimit();
                double dwCLimit = ringCacheVector[i].getDWCLimit();

                if (ringCacheVector[i].isSyncRing())
                {
                    syncTatolCount++;
                    // A ring fails if any single component exceeds dwXLimit or the 3D closure
                    // exceeds dwCLimit. With limits of 0.003 and 0.005, components 0.004, 0, 0
                    // fail on X alone. Components 0.002, 0.002, 0.002 pass, and so does their norm
                    // of about 0.0035.
                    if (Math.Abs(xyz.dX) > dwXLimit || Math.Abs(xyz.dY) > dwXLimit || Math.Abs(xyz.dZ) > dwXLimit || distance > dwCLimit)
                    {
                        syncFail++;
                    }
                }
                else
                {
                    if (Math.Abs(xyz.dX) > dwXLimit || Math.Abs(xyz.dY) > dwXLimit || Math.Abs(xyz.dZ) > dwXLimit || distance > dwCLimit)
                    {
                        asyncFail++;
                    }
                }
            }

            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_colsed_ring_sync_count"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(string.Format("{0}", syncTatolCount));
            sw.Write("</td>\r\n");

            sw.Write("<th>");
            sw.Write(LanguageManage.getString("string_colsed_ring_fail_count"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(string.Format("{0}", syncFail));
            sw.Write("</td>\r\n");

            sw.Write("</tr>\r\n");
            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_colsed_ring_async_count"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            // The asynchronous count is derived: 10 rings of which 6 are synchronous give 4.
            sw.Write(string.Format("{0}", ringCacheVector.Count - syncTatolCount));
            sw.Write("</td>\r\n");

            sw.Write("<th>");
            sw.Write(LanguageManage.getString("string_colsed_ring_fail_count"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(string.Format("{0}", asyncFail));
            sw.Write("</td>\r\n");

            sw.Write("</tr>\r\n");

            sw.Write("</table>\r\n");

            //输出各闭合环
            if (syncTatolCount > 0)
            {
                // This table is written only when at least one synchronous ring exists. Its header
                // lists twelve columns, matching the twelve cells written for each ring.
                sw.Write("<br />\r\n");
                sw.Write("<h3>");
                sw.Write(LanguageManage.getString("string_colsed_ring_sync"));
                sw.Write("\r\n");
                sw.Write("<table border=\"1\" WIDTH=\"100%%\" cellspacing=\"0\">\r\n");
                sw.Write("<th >");
                sw.Write(getString("string_serial"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_colsed_ring_constitute"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_colsed_ring_quality"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_observe_time"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_colsed_ring_tatol_length"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closure_error_X"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closure_error_Y"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closure_error_Z"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closure_error"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_relative_error"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_component_tolerance"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closing_tolerance"));
                sw.Write("</th>\r\n");
                sw.Write("</tr>\r\n");
                // count is reused as the running serial number within this table. Serials start at
                // 1 and run without gaps even though asynchronous rings are interleaved in the
                // list.
                count = 0;
                for (int i = 0; i < ringCacheVector.Count; i++)
                {
                    ClosedRingItem ringItem = ringCacheVector[i];
                    if (ringItem.isSyncRing())
                    {
                        count++;
                        double dTatloLen = ringItem.getTatolLength();
                        XYZCoord xyz = ringItem.getDXYZ();
                        double distance = Math.Sqrt(xyz.dX * xyz.dX + xyz.dY * xyz.dY + xyz.dZ * xyz.dZ);
                        double dwXLimit = ringItem.getDWXLimit();
                        double dwCLimit = ringItem.getDWCLimit();

                        sw.Write("<td >");
                        sw.Write(string.Format("{0}", count));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(ringItem.getName());
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        // Same pass/fail test as the counting loop above, so the quality column
                        // agrees with the failure counts.
                        if (Math.Abs(xyz.dX) > dwXLimit || Math.Abs(xyz.dY) > dwXLimit || Math.Abs(xyz.dZ) > dwXLimit || distance > dwCLimit)
                        {
                            sw.Write("<span class=\"STYLE4\">");
                            sw.Write(getString("string_over_limit"));
                            sw.Write("</span>");
                        }
                        else
                        {
                            sw.Write(getString("string_qualified"));
                        }
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        // The observation-time column is written empty.
                        sw.Write("");
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        // The ring length is written as returned, while the closures and limits
                        // below are multiplied by 1000.
                        sw.Write(StringFunction.valueOf(dTatloLen));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(xyz.dX * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(xyz.dY * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(xyz.dZ * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(distance * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        // The relative closure is the closure times one million divided by the
                        // ring length: a closure of 0.02 over 4000 gives 5. Rings of length 0.0001
                        // or less get an empty cell instead of a division by a near-zero value.
                        sw.Write(Math.Abs(dTatloLen) > 0.0001 ? StringFunction.valueOf(distance * 1000000 / dTatloLen) : "");
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        // The component and total limits are scaled by 1000 like the closures, so
                        // values and limits in one row can be compared directly.
                        sw.Write(StringFunction.valueOf(dwXLimit * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(dwCLimit * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("</tr>\r\n");
                    }
                }

                sw.Write("</table>\r\n");
            }

            //非同步
            if (ringCacheVector.Count - syncTatolCount > 0)
            {
                // The asynchronous table is written when the list holds at least one
                // non-synchronous ring. Its columns, checks and scaling match the synchronous
                // table.
                sw.Write("<br />\r\n");
                sw.Write("<h3 >");
                sw.Write(LanguageManage.getString("string_colsed_ring_async"));
                sw.Write("\r\n");
                sw.Write("<table border=\"1\" WIDTH=\"100%%\" cellspacing=\"0\">\r\n");
                sw.Write("<th >");
                sw.Write(getString("string_serial"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_colsed_ring_constitute"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_colsed_ring_quality"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_observe_time"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_colsed_ring_tatol_length"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closure_error_X"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closure_error_Y"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closure_error_Z"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closure_error"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_relative_error"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_component_tolerance"));
                sw.Write("</th>\r\n");
                sw.Write("<th>");
                sw.Write(getString("string_closing_tolerance"));
                sw.Write("</th>\r\n");
                sw.Write("</tr>\r\n");

                // Serial numbering restarts at 1 for the asynchronous rings.
                count = 0;
                for (int i = 0; i < ringCacheVector.Count; i++)
                {
                    ClosedRingItem ringItem = ringCacheVector[i];
                    if (!ringItem.isSyncRing())
                    {
                        count++;
                        double dTatloLen = ringItem.getTatolLength();
                        XYZCoord xyz = ringItem.getDXYZ();
                        double distance = Math.Sqrt(xyz.dX * xyz.dX + xyz.dY * xyz.dY + xyz.dZ * xyz.dZ);
                        double dwXLimit = ringItem.getDWXLimit();
                        double dwCLimit = ringItem.getDWCLimit();

                        sw.Write("<td >");
                        sw.Write(string.Format("{0}", count));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(ringItem.getName());
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        if (Math.Abs(xyz.dX) > dwXLimit || Math.Abs(xyz.dY) > dwXLimit || Math.Abs(xyz.dZ) > dwXLimit || distance > dwCLimit)
                        {
                            sw.Write("<span class=\"STYLE4\">");
                            sw.Write(getString("string_over_limit"));
                            sw.Write("</span>");
                        }
                        else
                        {
                            sw.Write(getString("string_qualified"));
                        }
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write("");
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(dTatloLen));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(xyz.dX * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(xyz.dY * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(xyz.dZ * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(distance * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(Math.Abs(dTatloLen) > 0.0001 ? StringFunction.valueOf(distance * 1000000 / dTatloLen) : "");
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(dwXLimit * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(dwCLimit * 1000));
                        sw.Write("</td>\r\n");

                        sw.Write("</tr>\r\n");
                    }
                }

                sw.Write("</table>\r\n");
            }

            sw.Write("<br /><br />\r\n");
            sw.Write("<h2 class=\"STYLE_CAPTION\">");
            sw.Write(LanguageManage.getString("string_adjustment_results_3d"));
            sw.Write("</h2>\r\n");
            sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");

            //3d平差结果
            sw.Write("<th >");
            // FreeAjustType 0 selects the first label, and any other value shows the second.
            sw.Write(LanguageManage.getString("edit_text_free_ajust_type"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            if (ConfigNetAdjustOption.getInstance().getProcessOption().FreeAjustType == 0)
            {
                sw.Write(LanguageManage.getString("string_free_ajust_type_0"));
            }
            else
            {
                sw.Write(LanguageManage.getString("string_free_ajust_type_1"));
            }
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");


            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_unit_rms"));
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(0));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("</table>\r\n");

            sw.Write("<br />\r\n");
            sw.Write("<h3 >");
            sw.Write(LanguageManage.getString("string_baseline_and_adjustment"));
            sw.Write("\r\n");
            // Each 3D line has ten columns: serial, endpoints, three components, three
            // corrections, relative error and length.
            sw.Write("<table border=\"1\" WIDTH=\"100%%\" cellspacing=\"0\">\r\n");
            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_serial"));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(LanguageManage.getString("string_colsed_ring_constitute"));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△X({0})", lengh.getUnit()));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△Y({0})", lengh.getUnit()));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△Z({0})", lengh.getUnit()));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△X{0}", LanguageManage.getString("string_correct_mm")));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△Y{0}", LanguageManage.getString("string_correct_mm")));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△Z{0}", LanguageManage.getString("string_correct_mm")));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(LanguageManage.getString("string_relative_error"));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("{0}({1})", LanguageManage.getString("string_adjustment_distance"), lengh.getUnit()));
            sw.Write("</th>\r\n");
            sw.Write("</tr>\r\n");

            // The 3D baseline table lists only the lines of the free result, numbered from 1.
            for (int i = 0; i < resultFree.Used3dLines.Count; i++)
            {
                Static_Adjust3DLine Line3d = resultFree.Used3dLines[i];

                sw.Write("<td >");
                sw.Write(Convert.ToString(i + 1));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                // Line endpoints are shown as start-end, for example A01-A02.
                sw.Write(string.Format("{0}-{1}", Line3d.stPoint, Line3d.endPoint));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line3d.DX));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line3d.DY));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line3d.DZ));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                // Corrections are multiplied by 1000 to match the header label keyed
                // string_correct_mm, while DX, DY and DZ are written as stored.
                sw.Write(StringFunction.valueOf(Line3d.dVdX * 1000));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line3d.dVdY * 1000));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line3d.dVdZ * 1000));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                //相对误差
                double distance=Math.Sqrt(Math.Pow(Line3d.DX,2)+Math.Pow(Line3d.DY,2)+Math.Pow(Line3d.DZ,2));
                // The relative error is the square root of the summed QXYZ diagonal terms, times
                // one million, divided by the line length, with 1: in front. A sum of 0.0001 and a
                // length of 2000 give 0.01 times 1000000 divided by 2000, written as 1:5. Lines of
                // length 0.000001 or less show a dash.
                sw.Write(Math.Abs(distance) > 0.000001 ? ("1:" + StringFunction.valueOf(Math.Sqrt(Line3d.QXYZ00 + Line3d.QXYZ11 + Line3d.QXYZ22) * 1000000 / distance)) : "-");
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                // The length column is the same DX, DY, DZ norm used for the relative error,
                // written without unit conversion.
                sw.Write(StringFunction.valueOf(distance));
                sw.Write("</td>\r\n");

                sw.Write("</tr>\r\n");

            }

            sw.Write("</table>\r\n");

            //平面坐标计算
            //几参数表
            sw.Write("<br /><br />\r\n");
            sw.Write("<h2 class=\"STYLE_CAPTION\">");
            sw.Write(LanguageManage.getString("string_adjustment_results_2d"));
            sw.Write("</h2>\r\n");

            CoordinateSystem_Parameter coordSys = ProjectCoordSystem.getInstance().getCoordSystemParameter();
            // The whole parameter table, including its closing tag, is written only when the
            // project has a coordinate system. Otherwise the report goes straight on to the 2D
            // baseline table.
            if (coordSys != null)
            {//存在坐标系
                //坐标系信息
                sw.Write("<h3>");
                sw.Write(getString("edit_text_coord_system"));
                sw.Write("\r\n");
                sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");

                sw.Write("<tr>\r\n");
                sw.Write("<th>");
                sw.Write(getString("edit_text_coord_system_name"));
                sw.Write("</th>\r\n");
                sw.Write("<td colspan=\"2\">");
                sw.Write(coordSys.strName);
                sw.Write("</td>");
                sw.Write("</tr>\r\n");

                //椭球体系
                CoordinateSystem_EllipsoidParameter ellipsoid = coordSys.EllipsoidPar;
                {
                    // The ellipsoid block spans three rows: the name, da and df.
                    sw.Write("<tr>\r\n");
                    sw.Write("<th rowspan=\"3\">");
                    sw.Write(getString("string_menu_coord_system_elipsoid"));
                    sw.Write("</th>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_ellipsoid_name"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(ellipsoid.strName);
                    sw.Write("</td>");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_ellipsoid_a"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    // da and df are written with string.Format's default formatting rather than
                    // StringFunction.valueOf.
                    sw.Write(string.Format("{0}", ellipsoid.da));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_ellipsoid_f"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(string.Format("{0}", ellipsoid.df));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                }

                //投影信息
                CoordinateSystem_ProjectParameter project = coordSys.ProjectPar;
                {
                    // These flags decide which projection rows are written, and count, set
                    // together with them, becomes the rowspan of the projection heading. In every
                    // case, count equals the number of true flags plus one for the projection-type
                    // row.
                    bool bxCenter = false;
                    bool bnNorth = false;
                    bool bEast = false;
                    bool bK = false;
                    bool bHeight = false;
                    bool bMeridian = false;
                    bool bTb = false;
                    bool bP1 = false;
                    bool bP2 = false;
                    bool bAngle = false;
                    bool bGrid = false;

                    // count, last used as a ring serial, is reused here as the rowspan value.
                    count = 1;
                    CoordinateSystem_ProjectType projType = (CoordinateSystem_ProjectType)project.nType;
                    switch (projType)
                    {
                        // Two-parallel Lambert writes the north and east offsets, the reference
                        // longitude and latitude, and both parallels. Six flags plus the type row
                        // give 7.
                        case CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_2SP:
                            {
                                count = 7;
                                bxCenter = false;
                                bnNorth = true;
                                bEast = true;
                                bK = false;
                                bHeight = false;
                                bMeridian = true;
                                bTb = true;
                                bP1 = true;
                                bP2 = true;
                                bAngle = false;
                                bGrid = false;
                            }
                            break;
                        // SOMERC adds the scale factor but no parallels: 5 parameter rows plus the
                        // type row give 6.
                        case CoordinateSystem_ProjectType.PRJ_SOMERC:
                            {
                                count = 6;
                                bxCenter = false;
                                bnNorth = true;
                                bEast = true;
                                bK = true;
                                bHeight = false;
                                bMeridian = true;
                                bTb = true;
                                bP1 = false;
                                bP2 = false;
                                bAngle = false;
                                bGrid = false;
                            }
                            break;
                        // OMERC adds azimuth and grid angle to the SOMERC rows, which gives 8.
                        case CoordinateSystem_ProjectType.PRJ_OMERC:
                            {
                                count = 8;
                                bxCenter = false;
                                bnNorth = true;
                                bEast = true;
                                bK = true;
                                bHeight = false;
                                bMeridian = true;
                                bTb = true;
                                bP1 = false;
                                bP2 = false;
                                bAngle = true;
                                bGrid = true;
                            }
                            break;
                        // These five types share one layout: central meridian, north and east
                        // offsets, scale factor and reference latitude.
                        case CoordinateSystem_ProjectType.PRJ_LAMBERT_CONFORMAL_CONIC_1SP:
                        case CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR:
                        case CoordinateSystem_ProjectType.PRJ_TRANSVERSE_MERCATOR_SOUTH:
                        case CoordinateSystem_ProjectType.PRJ_STERE:
                        case CoordinateSystem_ProjectType.PRJ_STEREA:
                            {
                                count = 6;
                                bxCenter = true;
                                bnNorth = true;
                                bEast = true;
                                bK = true;
                                bHeight = false;
                                bMeridian = false;
                                bTb = true;
                                bP1 = false;
                                bP2 = false;
                                bAngle = false;
                                bGrid = false;
                            }
                            break;
                        // The UTM variants show only the central meridian, so the heading spans 2
                        // rows.
                        case CoordinateSystem_ProjectType.PRJ_UTM:
                        case CoordinateSystem_ProjectType.PRJ_UTM_SOUTH:
                            {
                                count = 2;
                                bxCenter = true;
                                bnNorth = false;
                                bEast = false;
                                bK = false;
                                bHeight = false;
                                bMeridian = false;
                                bTb = false;
                                bP1 = false;
                                bP2 = false;
                                bAngle = false;
                                bGrid = false;
                            }
                            break;
                        // Cassini omits the scale factor: 4 parameter rows plus the type row give
                        // 5.
                        case CoordinateSystem_ProjectType.PRJ_CASSINI:
                            {
                                count = 5;
                                bxCenter = true;
                                bnNorth = true;
                                bEast = true;
                                bK = false;
                                bHeight = false;
                                bMeridian = false;
                                bTb = true;
                                bP1 = false;
                                bP2 = false;
                                bAngle = false;
                                bGrid = false;
                            }
                            break;
                        // Krovak shows an azimuth row in place of the scale factor.
                        case CoordinateSystem_ProjectType.PRJ_KROVAK:
                            {
                                count = 6;
                                bxCenter = true;
                                bnNorth = true;
                                bEast = true;
                                bK = false;
                                bHeight = false;
                                bMeridian = false;
                                bTb = true;
                                bP1 = false;
                                bP2 = false;
                                bAngle = true;
                                bGrid = false;

                            }
                            break;
                        // The two Romania types show the projection-type row alone.
                        case CoordinateSystem_ProjectType.ProjectType_Romania_30:
                        case CoordinateSystem_ProjectType.ProjectType_Romania_70:
                            {
                                count = 1;
                                bxCenter = false;
                                bnNorth = false;
                                bEast = false;
                                bK = false;
                                bHeight = false;
                                bMeridian = false;
                                bTb = false;
                                bP1 = false;
                                bP2 = false;
                                bAngle = false;
                                bGrid = false;
                            }
                            break;
                        // Any other type value shows the rows of the five-type group above plus
                        // the projection height, 7 in all.
                        default:
                            {
                                count = 7;
                                bxCenter = true;
                                bnNorth = true;
                                bEast = true;
                                bK = true;
                                bHeight = true;
                                bMeridian = false;
                                bTb = true;
                                bP1 = false;
                                bP2 = false;
                                bAngle = false;
                                bGrid = false;
                            }
                            break;
                    }

                    sw.Write("<tr>\r\n");
                    // The heading cell spans count rows, so it sits beside the type row and every
                    // flagged parameter row.
                    sw.Write(string.Format("<th rowspan=\"{0}\">", count));
                    sw.Write(getString("string_menu_coord_system_project"));
                    sw.Write("</th>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_projection_type"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    // CoordSystemTemplateManage looks up the type name from the enum value.
                    sw.Write(CoordSystemTemplateManage.getProjectionName((CoordinateSystem_ProjectType)project.nType));
                    sw.Write("</td>");
                    sw.Write("</tr>\r\n");

                    if (bxCenter)
                    {
                        // Angles are formatted by the configured AngleFormatType, with BLMODE_L
                        // for longitudes and BLMODE_B for latitudes.
                        string strValue = angel.toString(project.dCentralMeridian,eBlMode.BLMODE_L);
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_projection_central_meridian"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(strValue);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    if (bnNorth)
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_projection_north"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        // dTx is shown as the north offset and dTy as the east offset.
                        sw.Write(StringFunction.valueOf(project.dTx));
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    if (bEast)
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_projection_east"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(project.dTy));
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    if (bK)
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_projection_k"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(project.dTK,10));
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    if (bHeight)
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_projection_height"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(project.dProjectionHeight,6));
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    if (bMeridian)
                    {
                        // The reference-longitude row shows dCentralMeridian, the same field the
                        // central-meridian row uses. No case sets both bxCenter and bMeridian, so
                        // the value never appears twice.
                        string strValue = angel.toString(project.dCentralMeridian, eBlMode.BLMODE_L);
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_reference_longitude"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(strValue);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    if (bTb)
                    {
                        string strValue = angel.toString(project.dReferenceLatitude, eBlMode.BLMODE_B);
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_reference_latitude"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(strValue);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");

                    }
                    if (bP1)
                    {
                        string strValue = angel.toString(project.dParallel1, eBlMode.BLMODE_B);
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_parallel1"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(strValue);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");

                    }
                    if (bP2)
                    {
                        string strValue = angel.toString(project.dParallel2, eBlMode.BLMODE_B);
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_parallel1"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(strValue);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    if (bAngle)
                    {
                        // Azimuth and grid angle are formatted in BLMODE_B, the latitude mode.
                        string strValue = angel.toString(project.dAzimuth, eBlMode.BLMODE_B);
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_azimuth"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(strValue);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }
                    if (bGrid)
                    {
                        string strValue = angel.toString(project.dGridAngle, eBlMode.BLMODE_B);
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_rrid_angle"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(strValue);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }

                }
                //七参数
                CoordinateSystem_SevenParameter SevenPar = coordSys.SevenPar;
                // Seven-parameter rows appear only when the set is in use, and its mode picks the
                // label and the rowspan.
                if (SevenPar.bUse)
                {
                    count = 0;
                    string strModeValue = "";
                    // Modes 0, 1 and 2 span 8 rows, and mode 3 adds three origin rows for 11. Mode
                    // 4 has 4 rows because it skips the rotations and scale. Any other mode leaves
                    // count at 0 and the label empty.
                    switch (SevenPar.nMode)
                    {
                        case 0:
                            {
                                count = 8;
                                strModeValue = getString("string_seven_parameter_mode_bursa");
                            }
                            break;
                        case 1:
                            {
                                count = 8;
                                strModeValue = getString("string_seven_parameter_mode_bursa_arithmetic");
                            }
                            break;
                        case 2:
                            {
                                count = 8;
                                strModeValue = getString("string_seven_parameter_mode_helmert");
                            }
                            break;
                        case 3:
                            {
                                count = 11;
                                strModeValue = getString("string_seven_parameter_mode_bursa_org");
                            }
                            break;
                        case 4:
                            {
                                count = 4;
                                strModeValue = getString("string_seven_parameter_mode_molodensky");
                            }
                            break;
                    }


                    sw.Write("<tr>\r\n");
                    sw.Write(string.Format("<th rowspan=\"{0}\">", count));
                    sw.Write(getString("string_menu_coord_system_seven"));
                    sw.Write("</th>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_seven_mode"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(strModeValue);
                    sw.Write("</td>");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_seven_dx"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(SevenPar.ddX,10));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_seven_dy"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(SevenPar.ddY, 10));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_seven_dz"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(SevenPar.ddZ, 10));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    if (SevenPar.nMode != 4)
                    {
                        // In mode 0, a rotation whose value times 60 exceeds 1 in magnitude is
                        // shown in red, and the cell always shows the value times 3600. dRX 0.02
                        // gives 1.2, so the cell is red and shows 72.
                        if (SevenPar.nMode == 0 && Math.Abs(SevenPar.dRX * 60) > 1)
                        {
                            sw.Write("<tr>\r\n");
                            sw.Write("<th>");
                            sw.Write(getString("edit_text_seven_rx"));
                            sw.Write("</th>\r\n");
                            sw.Write("<td class=\"STYLE4\">");
                            // The double goes through StreamWriter.Write(double), which formats it
                            // with the current culture rather than through StringFunction.valueOf.
                            sw.Write(SevenPar.dRX * 3600);
                            sw.Write("</td>\r\n");
                            sw.Write("</tr>\r\n");
                        }
                        else
                        {
                            sw.Write("<tr>\r\n");
                            sw.Write("<th>");
                            sw.Write(getString("edit_text_seven_rx"));
                            sw.Write("</th>\r\n");
                            sw.Write("<td>");
                            sw.Write(SevenPar.dRX * 3600);
                            sw.Write("</td>\r\n");
                            sw.Write("</tr>\r\n");
                        }


                        if (SevenPar.nMode == 0 && Math.Abs(SevenPar.dRY * 60) > 1)
                        {
                            sw.Write("<tr>\r\n");
                            sw.Write("<th>");
                            sw.Write(getString("edit_text_seven_ry"));
                            sw.Write("</th>\r\n");
                            sw.Write("<td class=\"STYLE4\">");
                            sw.Write(SevenPar.dRY * 3600);
                            sw.Write("</td>\r\n");
                            sw.Write("</tr>\r\n");
                        }
                        else
                        {
                            sw.Write("<tr>\r\n");
                            sw.Write("<th>");
                            sw.Write(getString("edit_text_seven_ry"));
                            sw.Write("</th>\r\n");
                            sw.Write("<td>");
                            sw.Write(SevenPar.dRY * 3600);
                            sw.Write("</td>\r\n");
                            sw.Write("</tr>\r\n");
                        }

                        if (SevenPar.nMode == 0 && Math.Abs(SevenPar.dRZ * 60) > 1)
                        {
                            sw.Write("<tr>\r\n");
                            sw.Write("<th>");
                            sw.Write(getString("edit_text_seven_rz"));
                            sw.Write("</th>\r\n");
                            sw.Write("<td class=\"STYLE4\">");
                            sw.Write(SevenPar.dRZ * 3600);
                            sw.Write("</td>\r\n");
                            sw.Write("</tr>\r\n");
                        }
                        else
                        {
                            sw.Write("<tr>\r\n");
                            sw.Write("<th>");
                            sw.Write(getString("edit_text_seven_rz"));
                            sw.Write("</th>\r\n");
                            sw.Write("<td>");
                            sw.Write(SevenPar.dRZ * 3600);
                            sw.Write("</td>\r\n");
                            sw.Write("</tr>\r\n");
                        }

                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_k"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        // The scale is written times one million: 0.000003 shows as 3.
                        sw.Write(SevenPar.dK * 1000000);
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");
                    }

                    // Only mode 3 adds the X0, Y0 and Z0 origin rows, which matches its larger
                    // rowspan.
                    if (SevenPar.nMode == 3)
                    {
                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_x0"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(SevenPar.dX0,10));
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");

                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_y0"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(SevenPar.dY0,10));
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");

                        sw.Write("<tr>\r\n");
                        sw.Write("<th>");
                        sw.Write(getString("edit_text_seven_z0"));
                        sw.Write("</th>\r\n");
                        sw.Write("<td>");
                        sw.Write(StringFunction.valueOf(SevenPar.dZ0,10));
                        sw.Write("</td>\r\n");
                        sw.Write("</tr>\r\n");

                    }
                }

                //四参数
                CoordinateSystem_FourParameter FourPar = coordSys.FourPar;
                // The four-parameter block has six rows: north and east shift, angle, scale and
                // the two origin coordinates.
                if (FourPar.bUse)
                {
                    sw.Write("<tr>\r\n");
                    sw.Write("<th rowspan=\"6\">");
                    sw.Write(getString("string_menu_coord_system_four"));
                    sw.Write("</th>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_four_north"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(FourPar.dCx, 6));
                    sw.Write("</td>");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_four_east"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf( FourPar.dCy, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    // The four-parameter angle uses toString without a BL mode.
                    string strValue = angel.toString(FourPar.dCa);
                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_four_a"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(strValue);
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_four_k"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(FourPar.dCk,18));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_four_north_0"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(FourPar.dOrgx, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_four_east_0"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(FourPar.dOrgy, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                }


                //高程拟合
                CoordinateSystem_HeightFittingParameter HeightFittingPar = coordSys.HeightFittingPar;
                // The height-fitting block has eight rows: coefficients a0 to a5, then the origin
                // x0 and y0.
                if (HeightFittingPar.bUse)
                {
                    sw.Write("<tr>\r\n");
                    sw.Write("<th rowspan=\"8\">");
                    sw.Write(getString("string_menu_coord_system_height_fitting"));
                    sw.Write("</th>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_height_fitting_a0"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(HeightFittingPar.a0,8));
                    sw.Write("</td>");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_height_fitting_a1"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(HeightFittingPar.a1,10));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_height_fitting_a2"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(HeightFittingPar.a2,10));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_height_fitting_a3"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(HeightFittingPar.a3, 15));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_height_fitting_a4"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(HeightFittingPar.a4, 15));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_height_fitting_a5"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(HeightFittingPar.a5, 15));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_height_fitting_x0"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(HeightFittingPar.x0, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_height_fitting_y0"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(HeightFittingPar.y0, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                }

                //垂直平面
                CoordinateSystem_VerticalBalancingParameter VerPar = coordSys.VerPar;
                // The vertical-balancing block has five rows: height shift, north and east slope,
                // and the two origin coordinates.
                if (VerPar.bUse)
                {
                    sw.Write("<tr>\r\n");
                    sw.Write("<th rowspan=\"5\">");
                    sw.Write(getString("string_menu_coord_system_vertical_balancing"));
                    sw.Write("</th>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_vertical_blancing_height"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(VerPar.ddH, 6));
                    sw.Write("</td>");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_vertical_blancing_north_slope"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(VerPar.dNorthSlope, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_vertical_blancing_east_slope"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(VerPar.dEastSlope, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_vertical_blancing_north_0"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(VerPar.dOrgx, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_vertical_blancing_east_0"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(VerPar.dOrgy, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");
                }

                //大地水准面
                CoordinateSystem_GeoidPar GeoidPar = coordSys.GeoidPar;
                if (GeoidPar.bUse)
                {
                    sw.Write("<tr>\r\n");
                    sw.Write("<th rowspan=\"2\">");
                    sw.Write(getString("string_menu_coord_system_geoid_par"));
                    sw.Write("</th>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_geoid_mode"));
                    sw.Write("</th>\r\n");
                    string strModeValue="";
                    // Geoid modes 0 to 2 have labels, and any other value leaves the mode cell
                    // empty. The geoid file row follows.
                    switch (GeoidPar.nGeoidMode)
                    {
                        case 0:
                            {
                                strModeValue = getString("string_geoid_mode_0");
                            }
                            break;
                        case 1:
                            {
                                strModeValue = getString("string_geoid_mode_1");
                            }
                            break;
                        case 2:
                            {
                                strModeValue = getString("string_geoid_mode_2");
                            }
                            break;
                    }
                    sw.Write("<td>");
                    sw.Write(strModeValue);
                    sw.Write("</td>");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_geoid_file"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(GeoidPar.szGeoidFile);
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");
                }

                //格网
                CoordinateSystem_GridPar GridPar = coordSys.GridPar;
                // The grid block writes its heading row and a file row, and the file row reuses
                // the geoid-file label key.
                if (GridPar.bUse)
                {
                    sw.Write("<tr>\r\n");
                    sw.Write("<th rowspan=\"1\">");
                    sw.Write(getString("string_menu_coord_system_grid_par"));
                    sw.Write("</th>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("edit_text_geoid_file"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(GridPar.szGridFile);
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");
                }

                //改正数
                CoordinateSystem_CorrectParameter CorrectPar = coordSys.CorrectPar;
                // The correction block has three rows, for the north, east and height shifts.
                if (CorrectPar.bUse)
                {
                    sw.Write("<tr>\r\n");
                    sw.Write("<th rowspan=\"3\">");
                    sw.Write(getString("string_menu_coord_system_correct"));
                    sw.Write("</th>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("string_north"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(CorrectPar.ddx, 6));
                    sw.Write("</td>");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("string_east"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(CorrectPar.ddy, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");

                    sw.Write("<tr>\r\n");
                    sw.Write("<th>");
                    sw.Write(getString("string_height"));
                    sw.Write("</th>\r\n");
                    sw.Write("<td>");
                    sw.Write(StringFunction.valueOf(CorrectPar.ddh, 6));
                    sw.Write("</td>\r\n");
                    sw.Write("</tr>\r\n");
                }

                // The table is closed inside the coordinate-system branch, matching the opening
                // tag written there.
                sw.Write("</table>");


            }

            //平面计算
            sw.Write("<br />\r\n");
            // The 2D section reuses the baseline-and-adjustment heading key of the 3D table and
            // writes eight columns per line.
            sw.Write("<h3 >");
            sw.Write(LanguageManage.getString("string_baseline_and_adjustment"));
            sw.Write("\r\n");
            sw.Write("<table border=\"1\" WIDTH=\"100%%\" cellspacing=\"0\">\r\n");
            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_serial"));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(LanguageManage.getString("string_colsed_ring_constitute"));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△N({0})", lengh.getUnit()));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△E({0})", lengh.getUnit()));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△N{0}", LanguageManage.getString("string_correct_mm")));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("△E{0}", LanguageManage.getString("string_correct_mm")));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(LanguageManage.getString("string_relative_error"));
            sw.Write("</th>\r\n");
            sw.Write("<th>");
            sw.Write(string.Format("{0}({1})", LanguageManage.getString("string_adjustment_distance"), lengh.getUnit()));
            sw.Write("</th>\r\n");
            sw.Write("</tr>\r\n");

            // The 2D table lists result2D.Ajust2DLines in order, numbered from 1. Dx fills the
            // north column and Dy the east column.
            for (int i = 0; i < result2D.Ajust2DLines.Count; i++)
            {
                Static_Adjust2DLine Line2d = result2D.Ajust2DLines[i];

                sw.Write("<td >");
                sw.Write(Convert.ToString(i + 1));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(string.Format("{0}-{1}", Line2d.stPoint, Line2d.endPoint));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line2d.Dx));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line2d.Dy));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line2d.dVdN * 1000));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(Line2d.dVdE * 1000));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                //相对误差
                double distance = Math.Sqrt(Math.Pow(Line2d.Dx, 2) + Math.Pow(Line2d.Dy, 2));
                // Same relative-error scheme as the 3D table, using QNE00 and QNE11 over the plane
                // length. A sum of 0.000004 and a length of 1000 give 0.002 times 1000000 divided
                // by 1000, written as 1:2.
                sw.Write(Math.Abs(distance) > 0.000001 ? ("1:"+StringFunction.valueOf(Math.Sqrt(Line2d.QNE00+Line2d.QNE11) * 1000000 / distance)) : "-");
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(distance));
                sw.Write("</td>\r\n");

                sw.Write("</tr>\r\n");

            }

            sw.Write("</table>\r\n");

            //高程计算
            sw.Write("<br /><br />\r\n");
            // The height section shows the fitting coefficients from result2D.HPs, then a fitted
            // height for each used point.
            sw.Write("<h2 class=\"STYLE_CAPTION\">");
            sw.Write(LanguageManage.getString("string_adjustment_results_height"));
            sw.Write("</h2>\r\n");

            sw.Write("<h3 >");
            sw.Write(LanguageManage.getString("string_menu_coord_system_height_fitting"));
            sw.Write("\r\n");
            sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");

            sw.Write("<th >");
            sw.Write("A0");
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            // Coefficients A to F of result2D.HPs are labelled A0 to A5, followed by the origin
            // values X0 and Y0.
            sw.Write(StringFunction.valueOf(result2D.HPs.A, 10));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<th >");
            sw.Write("A1");
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(result2D.HPs.B, 10));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<th >");
            sw.Write("A2");
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(result2D.HPs.C, 10));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<th >");
            sw.Write("A3");
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(result2D.HPs.D, 10));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<th >");
            sw.Write("A4");
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(result2D.HPs.E, 10));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<th >");
            sw.Write("A5");
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(result2D.HPs.F, 10));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<th >");
            sw.Write("X0");
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(result2D.HPs.X0, 10));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("<th >");
            sw.Write("Y0");
            sw.Write("</th>\r\n");
            sw.Write("<td>");
            sw.Write(StringFunction.valueOf(result2D.HPs.Y0, 10));
            sw.Write("</td>\r\n");
            sw.Write("</tr>\r\n");

            sw.Write("</table>\r\n");

            sw.Write("<br />\r\n");
            sw.Write("<h3 >");
            sw.Write(LanguageManage.getString("string_fitting_height"));
            sw.Write("\r\n");
            sw.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"4\">\r\n");
            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_serial"));
            sw.Write("</th>\r\n");
            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_point_name"));
            sw.Write("</th>\r\n");
            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_height_fitting"));
            sw.Write("</th>\r\n");
            sw.Write("</tr>\r\n");

            // Every point the 2D pass used is listed with its adjusted local height, including any
            // point that netAdjustCalculate left out of the library for lack of a geodetic match.
            for (int i = 0; i < result2D.UsedPoints.Count; i++)
            {
                sw.Write("<td>");
                sw.Write(StringFunction.valueOf(i + 1));
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                sw.Write(result2D.UsedPoints[i].PName);
                sw.Write("</td>\r\n");

                sw.Write("<td>");
                // This is the same value netAdjustCalculate stores as dKnownh in the library
                // entries.
                sw.Write(StringFunction.valueOf(result2D.UsedPoints[i].dLocalPosAjusted_h,10));
                sw.Write("</td>\r\n");

                sw.Write("</tr>\r\n");
            }
            sw.Write("</table>\r\n");

            //控制点坐标统计
            sw.Write("<br /><br />\r\n");
            sw.Write("<h2 class=\"STYLE_CAPTION\">");
            sw.Write(LanguageManage.getString("string_report_control_point_constraint"));
            sw.Write("</h2>\r\n");
            sw.Write("<table border=\"1\" WIDTH=\"100%%\" cellspacing=\"0\" cellpadding=\"4\">\r\n");
            sw.Write("<th >");
            sw.Write(LanguageManage.getString("string_point_name"));
            sw.Write("</th>\r\n");

            sw.Write("<th >");
            // These column headings are literal strings rather than LanguageManage keys, so they
            // do not follow the interface language.
            sw.Write("类型");
            sw.Write("</th>\r\n");

            sw.Write("<th >");
            sw.Write(StringFunction.format("{0}({1})", "北坐标", lengh.getUnit()));
            sw.Write("</th>\r\n");

            sw.Write("<th >");
            sw.Write(StringFunction.format("{0}({1})", "东坐标", lengh.getUnit()));
            sw.Write("</th>\r\n");

            sw.Write("<th >");
            sw.Write(StringFunction.format("{0}({1})", "高程(水准高)", lengh.getUnit()));
            sw.Write("</th>\r\n");

            sw.Write("<th >");
            sw.Write(StringFunction.format("{0}", "纬度"));
            sw.Write("</th>\r\n");

            sw.Write("<th >");
            sw.Write(StringFunction.format("{0}", "经度"));
            sw.Write("</th>\r\n");

            sw.Write("<th >");
            sw.Write(StringFunction.format("{0}({1})", "高度(大地高)", lengh.getUnit()));
            sw.Write("</th>\r\n");

            sw.Write("</tr>\r\n");

            sw.Write("</table>\r\n");


            sw.Write("<br /><br />\r\n");
            sw.Write("<br /><br />\r\n");
            sw.Write("<br /><br />\r\n");
            sw.Write("<br /><br />\r\n");
            sw.Write("<br /><br />\r\n");
            sw.Write("<br /><br />\r\n");

            sw.Write("<p>&nbsp; </p>\r\n");
            sw.Write("</body>\r\n");
            sw.Write("</html>\r\n");
            //关闭
            sw.Close();
            fs.Close();

        }



        /// <summary>
        /// Fills the two caller-supplied collections with a fixed sample: baselines parsed from an
        /// embedded text, and seven adjustment points, three of them tied to local control points.
        /// Both collections are cleared first, so their earlier contents are discarded.
        /// </summary>
        public void getTestData(VectorStaticResult BSCollection, VectorStaticAdjustPoint Points)
        {
            // Each record ends with a semicolon and holds space-separated fields: base name, rover
            // name, three vector components, then six Q values. The spacing between fields varies.
            String strText = "A01 A02    301.855    -271.342  1227.208  0.000006  0.000107  0.000029 -0.000007  0.000012   0.000008;";
            strText += "A01 A03  -1605.255 -309.344 -926.282  0.00003   0.00005   0.000151  0.000007  0.000006   0.000005;";
            strText += "A01 A12   -618.39 -1191.607  2323.088  0.00002   0.000072  0.000068 -0.000004  0.000017 -0.000008;";
            strText += "A01 A14  -2169.682 -1629.67   1390.99   0.000042  0.000006  0.000116 -0.000003  0.000002 -0.000003;";
            strText += "A03 A14   -564.423 -1320.33   2317.279  0.00005   0.000095  0.000037  0.000014 -0.000007   0.000007;";
            strText += "A03 A12    986.861 -882.28   3249.394  0.000046  0.000152  0.000158  0.000006  0.000012   0.000015;";
            strText += "A03 A02   1907.118      38.014  2153.504  0.00006   0.000037  0.000039 -0.000022  0.000024 -0.000013;";
            strText += "A02 A12   -920.26 -920.29   1095.858  0.000144  0.000069  0.000117 -0.000012 -0.000006 -0.000005;";
            strText += "A02 A14  -2471.531 -1358.336   163.761  0.000092  0.000025  0.000062 -0.000001 -0.000009 -0.000002;";
            strText += "A12 A14  -1551.307 -438.056 -932.096  0.000135  0.000006  0.000066 -0.000004 -0.000014 -0.000004;";
            strText += "B01 A01    911.933     830.957 -489.936  0.00021   0.000056  0.000045  0.000004  0.000007 -0.000003;";
            strText += "B01 A02   1213.772     559.618   737.279  0.000061  0.000022  0.000083 -0.000003 -0.00001    0.000017;";
            strText += "B01 A03   -693.342     521.59 -1416.252  0.000038  0.000116  0.000152  0.000002 -0.000013 -0.000008;";
            strText += "B01 A12    293.519 -360.654  1833.132  0.000009  0.000092  0.000093 -0.000004 -0.000012 -0.000003;";
            strText += "B01 A14  -1257.789 -798.732   901.033  0.000146  0.000139  0.000048 -0.000007 -0.000015 -0.00001;";
            strText += "B02 B01     23.472     708.56 -1041.105  0.000022  0.00009   0.000104  0.000005 -0.000014 -0.000007;";
            strText += "B02 A01    934.384    1538.51 -1530.058  0.000018  0.000084  0.000026  0.00001   0.000001 -0.000001;";
            strText += "B02 A02   1236.244    1267.172 -302.841  0.000075  0.000009  0.00003   0.000005  0.000008 -0.000002;";
            strText += "B02 A03   -670.874    1229.164 -2456.354  0.000018  0.000106  0.000021  0.000006 -0.000004   0.000009;";
            strText += "B02 A12    315.995     346.892   793.037  0.000054  0.000037  0.000113  0.000005 -0.000005 -0.000013;";
            strText += "B02 A14  -1235.314 -91.169 -139.091  0.000098  0.000021  0.000143 -0.000019  0.000001   0.000013;";
            BSCollection.Clear();

            Norrarix.Common.CParseString section = new Norrarix.Common.CParseString();
            Norrarix.Common.CParseString record = new Norrarix.Common.CParseString();
            // The text is first split on semicolons into records. A piece that yields fewer than
            // ten fields when split on spaces is skipped.
            int line = section.split(strText, ';');
            for (int i = 0; i < line; i++)
            {
                if (record.split(section.getValueString(i), ' ') >= 10)
                {
                    // clearEmpty runs before any field is read, and the fields are then taken by
                    // position.
                    record.clearEmpty();
                    StaticResult item = new StaticResult();
                    item.strBasePointName = record.getValueString(0);
                    item.strRovePointName = record.getValueString(1);
                    item.state=4;
                    item.DX = record.getValueDouble(2);
                    item.DY = record.getValueDouble(3);
                    item.DZ = record.getValueDouble(4);
                    // Q11, Q22 and Q33 come from positions 5 to 7, and Q12, Q13 and Q23 from
                    // positions 8 to 10.
                    item.Q11 = record.getValueDouble(5);
                    item.Q22 = record.getValueDouble(6);
                    item.Q33 = record.getValueDouble(7);
                    item.Q12 = record.getValueDouble(8);
                    item.Q13 = record.getValueDouble(9);
                    item.Q23 = record.getValueDouble(10);
                    BSCollection.Add(item);
                }
            }

            Points.Clear();
            // Seven adjustment points are created with fixed XYZ positions and are added below
            // with A14 first.
            Static_AdjustPoint A14 = new Static_AdjustPoint("A14", -2780499.2229, 4777612.863, 3172121.0339);
            Static_AdjustPoint A01 = new Static_AdjustPoint("A01", -2778329.541, 4779242.533, 3170730.044);
            Static_AdjustPoint A02 = new Static_AdjustPoint("A02", -2778027.6819, 4778971.2071, 3171957.2590);
            Static_AdjustPoint A03 = new Static_AdjustPoint("A03", -2779934.7999, 4778933.1931, 3169803.7550);
            Static_AdjustPoint A12 = new Static_AdjustPoint("A12", -2778947.9390, 4778050.9129, 3173053.1491);
            Static_AdjustPoint B01 = new Static_AdjustPoint("B01", -2779241.474, 4778411.576, 3171219.9799);
            Static_AdjustPoint B02 = new Static_AdjustPoint("B02", -2779263.946, 4777704.0159, 3172260.0851);
            // A14 and A01 get control points with their own XYZ values, while cpA02 is
            // default-constructed and only named.
            Static_ControlPoint cpA14 = new Static_ControlPoint("A14", -2780499.223, 4777612.863, 3172121.034);
            Static_ControlPoint cpA01 = new Static_ControlPoint("A01", -2778329.5468, 4779242.5237, 3170730.0633);
            Static_ControlPoint cpA02 = new Static_ControlPoint();
            cpA02.PointName= "A02";
            // All three control points are flagged for plane and height use and given local N, E
            // and h.
            cpA14.bLocalControled_Plane = true;
            cpA14.bLocalControled_Height = true;
            cpA01.bLocalControled_Plane = true;
            cpA01.bLocalControled_Height = true;
            cpA02.bLocalControled_Plane = true;
            cpA02.bLocalControled_Height = true;
            cpA14.dLocalPos_N = 3660275.966;
            cpA14.dLocalPos_E = 672138.214;
            cpA14.dLocalPos_h = 127.461;

            cpA01.dLocalPos_N = 3631165.803;
            cpA01.dLocalPos_E = 586917.601;
            cpA01.dLocalPos_h = 127.698;

            cpA02.dLocalPos_N = 3684183.016;
            cpA02.dLocalPos_E = 612038.053;
            cpA02.dLocalPos_h = 476.495;

            // Only A14, A01 and A02 are marked connected and carry control points. A03, A12, B01
            // and B02 keep their constructor defaults.
            A14.bConnected = true;
            A14.RelatedCP = cpA14;
            A01.bConnected = true;
            A01.RelatedCP = cpA01;
            A02.bConnected = true;
            A02.RelatedCP = cpA02;

            Static_NetAdjustConfig staAdjustParame = new Static_NetAdjustConfig();
            staAdjustParame.BSStdLoef=1.0;
            staAdjustParame.FreeAjustType=0;
            CAdjustCalculate AdCal = new CAdjustCalculate();
            textCoordConvert cc = new textCoordConvert();
            AdCal.regCoordConvertListener(cc);            
            
            Points.Add(A14);
            Points.Add(A01);
            Points.Add(A02);
            Points.Add(A03);
            Points.Add(A12);
            Points.Add(B01);
            Points.Add(B02);

        }

        /// <summary>
        /// The library filled by netAdjustCalculate and read by the library exports. It is created
        /// with the instance and cleared, never replaced, at each calculation.
        /// </summary>
        private ControlPointManage mControlPointManage = new ControlPointManage();

        /// <summary>
        /// Public parameterless constructor. Only the field initializers run, so a new instance
        /// starts with an empty library and a false flag.
        /// </summary>
        public NetAdjustManage()
        {
        }
    }
}
